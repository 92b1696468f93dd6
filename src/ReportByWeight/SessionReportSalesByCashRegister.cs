/*
 * One labelled, preformatted value of the per-register sales table, with a Right flag.
 */
namespace Brarovo.UI.PrintTemplates.Reports.PetroleumSessionReport.ReportByWeight {
  public class SessionReportSalesByCashRegister {
    public string CashRegisterNumber { get; set; }

    public string Name { get; set; }

    public string Value { get; set; }

    public bool Right { get; set; }
  }
}
