// Stand-in for the application server's fuel service, which is not part of this library: it holds
// the shift reports that its host gives it and answers the client's calls from them.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.UI.Common;

namespace ApplicationServer
{
    public class PetroleumServiceStub : IPetroleumService
    {
        private readonly List<PetroleumSessionReportFull> reports = new List<PetroleumSessionReportFull>();

        public void Add(PetroleumSessionReportFull report)
        {
            reports.Add(report);
        }

        /// <summary>
        /// The report whose sessions include the session, or null; without reportByWeight, the
        /// sections of the report by weight are left out.
        /// </summary>
        public PetroleumSessionReportFull GetPetroleumSessionReportBySessionId(Guid sessionId, bool reportByWeight)
        {
            var report = reports.FirstOrDefault(r => r.Sessions.Any(s => s.Id == sessionId));
            if (report == null || reportByWeight)
            {
                return report;
            }
            return new PetroleumSessionReportFull
            {
                Sessions = report.Sessions,
                Users = report.Users,
                CurrentReport = report.CurrentReport,
                PreviousReport = report.PreviousReport,
                DepartmentId = report.DepartmentId,
                IncomesAndExpences = report.IncomesAndExpences,
                Sales = report.Sales
            };
        }
    }
}
