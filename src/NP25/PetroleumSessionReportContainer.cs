/*
 * Print template for the NP25 session report. The parameterless constructor builds the designer
 * components, and the data constructor then puts real data into the four binding sources in place
 * of their design-time item types.
 */
using System.Collections.Generic;
using Brarovo.UI.Common;
using Brarovo.UI.PrintTemplates.Common;
using Stimulsoft.Report;
using Brarovo.UI.Common.Reports.ReportPatch;

namespace Brarovo.UI.PrintTemplates.Reports.PetroleumSessionReport.NP25 {
    [PrintTemplateInfo("PetroleumSessionReportContainer", ResourceKeyForTitle = "PetroleumSessionReportTitle")]
    public partial class PetroleumSessionReportContainer : PrintTemplateContainer {
        public PetroleumSessionReportContainer() {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to this() so the binding sources exist before their DataSource is replaced. The
        /// single properties object becomes a one-item source, and each list gives one row per
        /// element.
        /// </summary>
        public PetroleumSessionReportContainer(PetroleumSessionReportProperties properties,
                                                      System.Collections.Generic.List<PetroleumSessionReportPetrolRemainsItem> remains,
                                                      System.Collections.Generic.List<PetroleumSessionReportSalesItem> sales,
                                                      System.Collections.Generic.List<PetroleumSessionReportIncomeExpenceItem> incomeExpenceItems)
            : this() {
            bindingSourceProperties.DataSource = properties;
            bindingSourceRemains.DataSource = remains;
            bindingSourceIncomeExpence.DataSource = incomeExpenceItems;
            bindingSourceSales.DataSource = sales;

            // Called last, after all data is bound.
            this.SetupEngineVersionV2();
        }
    }
}
