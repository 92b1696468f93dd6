using Brarovo.UI.PrintTemplates;

namespace Brarovo.UI.Common.Reports.ReportPatch
{
    public static class ReportPatchExtensions
    {
        /// <summary>
        /// Has the container's report built by the second version of the report engine.
        /// </summary>
        public static void SetupEngineVersionV2(this PrintTemplateContainer container)
        {
            container.Report.EngineVersion = 2;
        }
    }
}
