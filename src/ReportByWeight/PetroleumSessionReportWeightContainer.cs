/*
 * Print template for the session report by weight. The parameterless constructor builds the
 * designer components, and the data constructor then binds six sources, one header object and five
 * lists, before the engine setup call.
 */
using Brarovo.UI.Common;
using Brarovo.UI.PrintTemplates.Common;
using Stimulsoft.Report;
using Brarovo.UI.Common.Reports.ReportPatch;

namespace Brarovo.UI.PrintTemplates.Reports.PetroleumSessionReport.ReportByWeight {
    [PrintTemplateInfo("PetroleumSessionReportWeightContainer", ResourceKeyForTitle = "PetroleumSessionReportWeightTitle")]
    public partial class PetroleumSessionReportWeightContainer : PrintTemplateContainer {
        public PetroleumSessionReportWeightContainer() {
            InitializeComponent();
        }

        /// <summary>
        /// The argument order (properties, vessel points, sales, income/expense, sales by cash
        /// register, discounts) differs from the assignment order below. Each list has a distinct
        /// element type, so swapping two lists fails to compile.
        /// </summary>
        public PetroleumSessionReportWeightContainer(PetroleumSessionReportProperties properties,
                                                      System.Collections.Generic.List<SessionReportWeightVesselPointItem> vesselPointInfo,
                                                      System.Collections.Generic.List<PetroleumSessionReportSalesItem> sales,
                                                      System.Collections.Generic.List<PetroleumSessionReportIncomeExpenceItem> incomeExpenceItems,
                                                      System.Collections.Generic.List<SessionReportSalesByCashRegister> salesByCashRegisters,
                                                      System.Collections.Generic.List<SessionReportDiscountInfo> discountInfo)
            : this() {
            bindingSourceProperties.DataSource = properties;
            // Vessel point rows reach the layout under the name bindingSourceRemains, which is set
            // in InitializeComponent.
            bindingSourceVesselInfo.DataSource = vesselPointInfo;
            bindingSourceIncomeExpence.DataSource = incomeExpenceItems;
            bindingSourceSales.DataSource = sales;
            bindingSourceSalseByCashRegister.DataSource = salesByCashRegisters;
            bindingSourceDiscount.DataSource = discountInfo;

            this.SetupEngineVersionV2();
        }
    }
}
