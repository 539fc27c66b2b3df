/*
 * Declares a late-bound COM interface whose members take JSON text as strings and report back
 * either as a success flag or as returned text. Callers reach the implementing class through
 * IDispatch, invoking members by name or dispatch id.
 */
using System.Runtime.InteropServices;
using System;
using System.Windows.Forms;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Linq;
using Microsoft.Win32;

namespace EWayBill
{
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("65A5B3BB-60A8-492D-9ED7-0842F9FFCC8B")]
  public interface I_EWayBill
  {
    /// <summary>
    /// Only this member has a fixed dispatch id; the runtime assigns ids to the others.
    /// </summary>
    [DispId(1)]
    void Initilize(string JsonHeader, string JsonError);
    bool ValidateJsonData(string JsonHeader);
    bool ValidateHeader(string JsonData);
    bool GetEWayBillNo(string JsonHeader, string JsonData, int FormId);
    string GetEWayBillNo_tally(string JsonHeader, string JsonData, bool IsPath, string JsonError, int FormId);
    bool CancelEWayBill(string JsonHeader, string JsonData, int FormId);
    string GetGSTNDetail(string JsonData, bool IsDebugMode, bool IsShowDetail);
  }
}
