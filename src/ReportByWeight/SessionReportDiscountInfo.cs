/*
 * Carries six settable values, all strings except the decimal Amount, with no logic of its own.
 */
namespace Brarovo.UI.PrintTemplates.Reports.PetroleumSessionReport.ReportByWeight
{
  public class SessionReportDiscountInfo
  {
    public string ColumnName { get; set; }

    public string ColumnDiscriprion { get; set; }

    public string Discount { get; set; }

    public string DiscountItem { get; set; }

    public decimal Amount { get; set; }

    public string DiscountOrder { get; set; }
  }

}
