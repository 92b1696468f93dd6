/*
 * Checks the list extension that pads print-form rows: added rows continue numbering after the
 * highest existing number and take the given technology and appearance, while a null list is left
 * alone.
 */
using System.Collections.Generic;
using System.Linq;
using Brarovo.UI.PrintTemplates.Reports.ACPrintForm;
using Xunit;

namespace Brarovo.UI.PrintTemplates.Tests
{
    public class ACTemplateItemListExtentionTests
    {
        [Fact]
        public void FillRecordList_PadsFromHighestNumberAndLeavesNullAlone()
        {
            var items = new List<ACTemplateItem> { new ACTemplateItem(2, "t", "a"), new ACTemplateItem(7, "t", "a") };
            items.FillRecordList(4, "tech", "look");
            // Padding numbers 2 and 7 to four rows adds 8 and 9, not 3 and 4.
            Assert.Equal(new[] { 2, 7, 8, 9 }, items.Select(i => i.Number));
            Assert.Equal("tech", items[3].Technology);
            Assert.Equal("look", items[3].Appearance);

            List<ACTemplateItem> none = null;
            none.FillRecordList(3, "tech", "look");
            Assert.Null(none);
        }
    }
}
