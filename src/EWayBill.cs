/*
 * Implements I_EWayBill, keeping each server reply in the registry.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;

namespace EWayBill
{
  public class EWayBill : I_EWayBill
  {
    /// <summary>
    /// Maps server error codes to messages. It stays empty until Initilize runs, so earlier replies
    /// keep their raw codes.
    /// </summary>
    JObject errors = new JObject();

    /// <summary>
    /// JsonHeader is ignored here. Each call replaces the whole error map, and a JsonError that is
    /// not a JSON object makes the parse throw.
    /// </summary>
    public void Initilize(string JsonHeader, string JsonError) => errors = JObject.Parse(JsonError);

    public bool ValidateJsonData(string JsonHeader) => has(JsonHeader, "docNo", "docDate", "fromGstin", "toGstin");

    public bool ValidateHeader(string JsonData) => has(JsonData, "url", "gstin", "username", "password");

    /// <summary>
    /// A name counts only if its value is a non-empty string. A missing property casts to null, so
    /// it fails the check.
    /// </summary>
    bool has(string json, params string[] names)
    {
      var o = JObject.Parse(json);
      return names.All(name => !string.IsNullOrEmpty((string)o[name]));
    }

    JObject send(string header, string action, string data)
    {
      var h = JObject.Parse(header);
      var web = new WebClient();
      foreach (var p in h.Properties())
        web.Headers[p.Name] = (string)p.Value;
      var reply = JObject.Parse(web.UploadString(h["url"] + "/" + action, data));
      // A missing error code is looked up as "". Codes absent from the map stay unchanged.
      var message = errors[(string)reply["error"] ?? ""];
      if (message != null) reply["error"] = message;
      return reply;
    }

    /// <summary>
    /// Top-level reply properties overwrite same-named values under HKCU\Software\EWayBill\FormId.
    /// Success requires status to be exactly "1".
    /// </summary>
    bool save(JObject reply, int FormId)
    {
      using (var key = Registry.CurrentUser.CreateSubKey(@"Software\EWayBill\" + FormId))
        foreach (var p in reply.Properties())
          key.SetValue(p.Name, (string)p.Value);
      return (string)reply["status"] == "1";
    }

    public bool GetEWayBillNo(string JsonHeader, string JsonData, int FormId) => save(send(JsonHeader, "GENEWAYBILL", JsonData), FormId);

    public string GetEWayBillNo_tally(string JsonHeader, string JsonData, bool IsPath, string JsonError, int FormId)
    {
      Initilize(JsonHeader, JsonError);
      var reply = send(JsonHeader, "GENEWAYBILL", IsPath ? File.ReadAllText(JsonData) : JsonData);
      return (string)reply[save(reply, FormId) ? "ewayBillNo" : "error"];
    }

    /// <summary>
    /// Cancelling with the FormId used for generation overwrites that reply's same-named registry
    /// values.
    /// </summary>
    public bool CancelEWayBill(string JsonHeader, string JsonData, int FormId) => save(send(JsonHeader, "CANEWB", JsonData), FormId);

    public string GetGSTNDetail(string JsonData, bool IsDebugMode, bool IsShowDetail) => throw new NotImplementedException();
  }
}
