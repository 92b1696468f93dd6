/*
 * Wires the NP25 report's data. Four binding sources, each typed to an item class at design time,
 * are wrapped in named Stimulsoft data sources and added to stiReport, whose layout text comes
 * from the class resources.
 */
namespace Brarovo.UI.PrintTemplates.Reports.PetroleumSessionReport.NP25 {
    partial class PetroleumSessionReportContainer {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSourceRemains;
        private System.Windows.Forms.BindingSource bindingSourceProperties;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource bindingSourceIncomeExpence;
        private System.Windows.Forms.BindingSource bindingSourceSales;
        /// <summary>
        /// Each of the four data sources is named after the binding source it wraps, and the report
        /// reaches its data by these names.
        /// </summary>
        private Stimulsoft.Report.Design.StiReportDataSource stiReportDataSource1;
        private Stimulsoft.Report.Design.StiReportDataSource stiReportDataSource2;
        private Stimulsoft.Report.Design.StiReportDataSource stiReportDataSource3;
        private Stimulsoft.Report.Design.StiReportDataSource stiReportDataSource4;

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PetroleumSessionReportContainer));
            this.bindingSourceRemains = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceProperties = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceIncomeExpence = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceSales = new System.Windows.Forms.BindingSource(this.components);
            this.stiReportDataSource1 = new Stimulsoft.Report.Design.StiReportDataSource("bindingSourceRemains", bindingSourceRemains);
            this.stiReportDataSource2 = new Stimulsoft.Report.Design.StiReportDataSource("bindingSourceProperties", bindingSourceProperties);
            this.stiReportDataSource3 = new Stimulsoft.Report.Design.StiReportDataSource("bindingSourceIncomeExpence", bindingSourceIncomeExpence);
            this.stiReportDataSource4 = new Stimulsoft.Report.Design.StiReportDataSource("bindingSourceSales", bindingSourceSales);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceRemains)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceIncomeExpence)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSales)).BeginInit();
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
            this.stiReport.ReportGuid = "953404200bbf43bd8389b22240e30fbb";
            this.stiReport.ReportName = "Отчет";
            this.stiReport.ReportSource = resources.GetString("stiReport.ReportSource");
            // 
            // stiReportDataSource1
            // 
            this.stiReportDataSource1.Item = this.bindingSourceRemains;
            this.stiReportDataSource1.Name = "bindingSourceRemains";
            // 
            // bindingSourceRemains
            // 
            this.bindingSourceRemains.DataSource = typeof(Brarovo.UI.PrintTemplates.Reports.PetroleumSessionReport.NP25.PetroleumSessionReportPetrolRemainsItem);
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
            // PetroleumSessionReportContainer
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "PetroleumSessionReportContainer";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceRemains)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceIncomeExpence)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSales)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
