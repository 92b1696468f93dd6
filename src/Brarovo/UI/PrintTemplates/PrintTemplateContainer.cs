using System.Windows.Forms;
using Stimulsoft.Report;

namespace Brarovo.UI.PrintTemplates
{
    /// <summary>
    /// Base of the print templates: a control holding the report, which each template's designer
    /// code fills and the host prints.
    /// </summary>
    public class PrintTemplateContainer : UserControl
    {
        protected readonly StiReport stiReport = new StiReport();

        public StiReport Report => stiReport;
    }
}
