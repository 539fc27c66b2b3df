// A COM host's calls, with stubs/server.py on port 5080.
using System;
using Microsoft.Win32;
using EWayBill;

/// <summary>
/// Exercises the library against the local stub server. Each check counts as passed or failed.
/// </summary>
class Jobs
{
  static int passed, failed;

  static void Check(bool ok)
  {
    if (ok) passed++; else failed++;
  }

  static int Main()
  {
    I_EWayBill bill = new EWayBill.EWayBill();
    var header = "{\"url\":\"http://127.0.0.1:5080\",\"gstin\":\"G\",\"username\":\"U\",\"password\":\"P\"}";
    var data = "{\"docNo\":\"1\",\"docDate\":\"D\",\"fromGstin\":\"F\",\"toGstin\":\"T\"}";
    Check(bill.ValidateHeader(header) && bill.ValidateJsonData(data) && !bill.ValidateHeader("{}") && !bill.ValidateJsonData("{}"));
    // The number is read back from where save stored it for FormId 1.
    var number = bill.GetEWayBillNo(header, data, 1) ? Registry.GetValue(@"HKEY_CURRENT_USER\Software\EWayBill\1", "ewayBillNo", null) : null;
    Check(number != null);
    // Expects the stub to answer data without docNo with error code 100, which the supplied map
    // turns into the returned message.
    Check(bill.GetEWayBillNo_tally(header, "{}", false, "{\"100\":\"No docNo\"}", 2) == "No docNo");
    var cancel = "{\"ewbNo\":" + number + "}";
    // The first cancel of the number should succeed and the repeat should fail.
    Check(bill.CancelEWayBill(header, cancel, 1) && !bill.CancelEWayBill(header, cancel, 1));
    Console.WriteLine(passed + " passed, " + failed + " failed");
    // The exit code equals the failure count, so 0 means every check passed.
    return failed;
  }
}
