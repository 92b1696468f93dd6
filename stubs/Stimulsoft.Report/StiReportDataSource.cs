// Stand-in for a registered data source of the commercial Stimulsoft renderer, which no registry
// serves: a name and the object that holds the rows.
namespace Stimulsoft.Report.Design
{
    public class StiReportDataSource
    {
        public StiReportDataSource(string name, object item)
        {
            Name = name;
            Item = item;
        }

        public string Name { get; set; }

        public object Item { get; set; }
    }
}
