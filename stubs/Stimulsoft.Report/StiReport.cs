// Stand-in for the report class of the commercial Stimulsoft renderer, which no registry serves.
// It renders nothing: it keeps what the print templates give it, so that a host can read each data
// source of a report by its name.
using System.Collections.Generic;
using Stimulsoft.Report.Design;

namespace Stimulsoft.Report
{
    public class StiReport
    {
        public string[] ReferencedAssemblies { get; set; }

        public string ReportAlias { get; set; }

        public string ReportName { get; set; }

        public string ReportGuid { get; set; }

        /// <summary>
        /// The report layout, kept as the template's resources hold it.
        /// </summary>
        public string ReportSource { get; set; }

        public int EngineVersion { get; set; }

        /// <summary>
        /// The data the report prints, each source under the name that the layout looks it up by.
        /// </summary>
        public List<StiReportDataSource> ReportDataSources { get; } = new List<StiReportDataSource>();
    }
}
