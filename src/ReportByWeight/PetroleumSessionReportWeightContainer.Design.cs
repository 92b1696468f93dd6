/*
 * Wires the weight report's data. Six binding sources, each typed to an item class at design time,
 * are wrapped in named Stimulsoft data sources and added to stiReport, whose layout text comes
 * from the class resources.
 */
namespace Brarovo.UI.PrintTemplates.Reports.PetroleumSessionReport.ReportByWeight {
    partial class PetroleumSessionReportWeightContainer {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSourceVesselInfo;
        private System.Windows.Forms.BindingSource bindingSourceProperties;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource bindingSourceIncomeExpence;
        private System.Windows.Forms.BindingSource bindingSourceSales;
        /// <summary>
        /// The data source name string repeats this spelling.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSourceSalseByCashRegister;
        private System.Windows.Forms.BindingSource bindingSourceDiscount;
        /// <summary>
        /// stiReportDataSource1 wraps bindingSourceVesselInfo but is named bindingSourceRemains,
        /// the name the NP25 report uses for remains rows, so the layout finds vessel point rows
        /// under that name.
        /// </summary>
        private Stimulsoft.Report.Design.StiReportDataSource stiReportDataSource1;
        private Stimulsoft.Report.Design.StiReportDataSource stiReportDataSource2;
        private Stimulsoft.Report.Design.StiReportDataSource stiReportDataSource3;
        private Stimulsoft.Report.Design.StiReportDataSource stiReportDataSource4;
        private Stimulsoft.Report.Design.StiReportDataSource stiReportDataSource5;
        private Stimulsoft.Report.Design.StiReportDataSource stiReportDataSource6;

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PetroleumSessionReportWeightContainer));
            this.bindingSourceVesselInfo = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceProperties = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceIncomeExpence = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceSales = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceSalseByCashRegister = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceDiscount = new System.Windows.Forms.BindingSource(this.components);
            this.stiReportDataSource1 = new Stimulsoft.Report.Design.StiReportDataSource("bindingSourceRemains", bindingSourceVesselInfo);
            this.stiReportDataSource2 = new Stimulsoft.Report.Design.StiReportDataSource("bindingSourceProperties", bindingSourceProperties);
            this.stiReportDataSource3 = new Stimulsoft.Report.Design.StiReportDataSource("bindingSourceIncomeExpence", bindingSourceIncomeExpence);
            this.stiReportDataSource4 = new Stimulsoft.Report.Design.StiReportDataSource("bindingSourceSales", bindingSourceSales);
            this.stiReportDataSource5 = new Stimulsoft.Report.Design.StiReportDataSource("bindingSourceSalseByCashRegister", bindingSourceSalseByCashRegister);
            this.stiReportDataSource6 = new Stimulsoft.Report.Design.StiReportDataSource("bindingSourceDiscount", bindingSourceDiscount);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceVesselInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceIncomeExpence)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSalseByCashRegister)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDiscount)).BeginInit();
            this.SuspendLayout();
            // 
            // stiReport
            // 
            this.stiReport.ReferencedAssemblies = new string[] {
        "System.Dll",
        "System.Drawing.Dll",
        "System.Windows.Forms.Dll",
        "System.Data.Dll",
        "System.Xml.Dll",
        "Stimulsoft.Controls.Dll",
        "Stimulsoft.Base.Dll",
        "Stimulsoft.Report.Dll"};
            this.stiReport.ReportAlias = "Отчет";
            this.stiReport.ReportDataSources.Add(this.stiReportDataSource1);
            this.stiReport.ReportDataSources.Add(this.stiReportDataSource2);
            this.stiReport.ReportDataSources.Add(this.stiReportDataSource3);
            this.stiReport.ReportDataSources.Add(this.stiReportDataSource4);
            this.stiReport.ReportDataSources.Add(this.stiReportDataSource5);
            this.stiReport.ReportDataSources.Add(this.stiReportDataSource6);
            this.stiReport.ReportGuid = "3a4259cf8ae2467a96ad4984c73a2c2e";
            this.stiReport.ReportName = "Отчет";
            this.stiReport.ReportSource = resources.GetString("stiReport.ReportSource");
            // 
            // bindingSourceVesselInfo
            // 
            this.bindingSourceVesselInfo.DataSource = typeof(SessionReportWeightVesselPointItem);
            // 
            // bindingSourceProperties
            // 
            this.bindingSourceProperties.DataSource = typeof(Brarovo.UI.PrintTemplates.Reports.PetroleumSessionReport.PetroleumSessionReportProperties);
            // 
            // bindingSourceIncomeExpence
            // 
            this.bindingSourceIncomeExpence.DataSource = typeof(Brarovo.UI.PrintTemplates.Reports.PetroleumSessionReport.PetroleumSessionReportIncomeExpenceItem);
            // 
            // bindingSourceSales
            // 
            this.bindingSourceSales.DataSource = typeof(Brarovo.UI.PrintTemplates.Reports.PetroleumSessionReport.PetroleumSessionReportSalesItem);
            // 
            // bindingSourceSalseByCashRegister
            // 
            this.bindingSourceSalseByCashRegister.DataSource = typeof(SessionReportSalesByCashRegister);
            // 
            // bindingSourceDiscount
            // 
            this.bindingSourceDiscount.DataSource = typeof(SessionReportDiscountInfo);
            // 
            // stiReportDataSource1
            // 
            this.stiReportDataSource1.Item = this.bindingSourceVesselInfo;
            this.stiReportDataSource1.Name = "bindingSourceRemains";
            // 
            // stiReportDataSource2
            // 
            this.stiReportDataSource2.Item = this.bindingSourceProperties;
            this.stiReportDataSource2.Name = "bindingSourceProperties";
            // 
            // stiReportDataSource3
            // 
            this.stiReportDataSource3.Item = this.bindingSourceIncomeExpence;
            this.stiReportDataSource3.Name = "bindingSourceIncomeExpence";
            // 
            // stiReportDataSource4
            // 
            this.stiReportDataSource4.Item = this.bindingSourceSales;
            this.stiReportDataSource4.Name = "bindingSourceSales";
            // 
            // stiReportDataSource5
            // 
            this.stiReportDataSource5.Item = this.bindingSourceSalseByCashRegister;
            this.stiReportDataSource5.Name = "bindingSourceSalseByCashRegister";
            // 
            // stiReportDataSource6
            // 
            this.stiReportDataSource6.Item = this.bindingSourceDiscount;
            this.stiReportDataSource6.Name = "bindingSourceDiscount";
            // 
            // PetroleumSessionReportWeightContainer
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "PetroleumSessionReportWeightContainer";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceVesselInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceIncomeExpence)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSalseByCashRegister)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDiscount)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
