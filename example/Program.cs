/*
 * Wires the stub server into ServiceClientFactory and asks PetroleumSessionReportFactory for the
 * shift's report, first without and then with the weight sections. Each returned template's title
 * and data-source rows are dumped to the console. Print reads the title through the template's
 * PrintTemplateInfoAttribute and the resources, then lists every property of every row.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using ApplicationServer;
using Brarovo.UI.Common;
using Brarovo.UI.PrintTemplates;
using Brarovo.UI.PrintTemplates.Common;
using Brarovo.UI.PrintTemplates.Properties;
using Brarovo.UI.PrintTemplates.Reports.PetroleumSessionReport;

namespace Example
{
    /// <summary>
    /// Does the host's part: connects the client to a server holding one shift, asks for both
    /// reports of it and prints their data, then asks for a session that the server does not hold.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var shift = ExampleShift.Create();
            var server = new PetroleumServiceStub();
            server.Add(shift);
            // ServiceClientFactory.PetroleumService wraps whatever this property holds at the
            // moment it is read, so it is set before any report is asked for.
            ServiceClientFactory.PetroleumServer = server;

            // With false, the stub returns a copy lacking ReportWeightInfo, SalesByCashRegister
            // and DiscountInfo; with true, it returns the stored object itself.
            foreach (var reportByWeight in new[] { false, true })
            {
                Print(PetroleumSessionReportFactory.GetReport(shift.Sessions[0].Id, reportByWeight));
            }

            var unknownSession = Guid.NewGuid();
            // A fresh Guid matches no session the stub holds, so the stub answers null for it.
            if (PetroleumSessionReportFactory.GetReport(unknownSession, false) == null)
            {
                Console.WriteLine("No report came back for session " + unknownSession);
            }
        }

        private static void Print(PrintTemplateContainer container)
        {
            var info = (PrintTemplateInfoAttribute)Attribute.GetCustomAttribute(container.GetType(), typeof(PrintTemplateInfoAttribute));
            Console.WriteLine("== " + Resources.ResourceManager.GetString(info.ResourceKeyForTitle));
            foreach (var dataSource in container.Report.ReportDataSources)
            {
                Console.WriteLine("-- " + dataSource.Name);
                foreach (var row in (IEnumerable)dataSource.Item)
                {
                    // Null property values print as nothing after "=", since string concatenation
                    // treats null as empty.
                    var values = TypeDescriptor.GetProperties(row).Cast<PropertyDescriptor>().Select(p => p.Name + "=" + p.GetValue(row));
                    Console.WriteLine("   " + string.Join("; ", values));
                }
            }
            Console.WriteLine();
        }
    }
}
