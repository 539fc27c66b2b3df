/*
 * Declares a second late-bound COM interface for producing QR code output. Each generator takes a
 * bill number string, a path, a size and an output format name, and returns a string.
 */
using System.Runtime.InteropServices;
using System;
using System.IO;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Linq;
using Microsoft.Win32;

namespace EWayBill
{
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("2387D373-512B-496F-B612-95BDB4F2BD12")]
  public interface I_QRCode
  {
    string GenerateQRCode(string EWBNo, string Path, int Size, string OutputFormat);
    string GenerateQRCode2(string EWBNo, string Path, int Size, string OutputFormat);
    /// <summary>
    /// Depth is an extra integer input that only this method and GenerateQRCode4 accept.
    /// </summary>
    string GenerateQRCode3(string EWBNo, string Path, int Size, string OutputFormat, int Depth);
    string GenerateQRCode4(string EWBNo, string Path, int Size, string OutputFormat, int Depth);
    string GenerateQRCode5(string EWBNo, string Path, int Size, string OutputFormat);
    string GenerateQRCode6(string EWBNo, string Path, int Size, string OutputFormat);
    string testfunction(string parm1, int parm2);
  }
}
