/*
 * Pads a list of AC template items up to a minimum count with filler records carrying the given
 * technology and appearance text.
 */
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.UI.PrintTemplates.Reports.ACPrintForm
{
    public static class ACTemplateItemListExtention
    {
        public static void FillRecordList(this List<ACTemplateItem> items, int minCount, string technologyString, string appearanceString)
        {
            // Null lists and lists already at or above minCount are left unchanged.
            if (!(items == null || items.Count > minCount))
            {
                for (var i = items.Count; i < minCount; i++)
                {
                    var number = 0;
                    if (items.Count != 0)
                    {
                        // Each filler gets the current highest Number plus one: items numbered 1
                        // and 5, padded to four, get 6 and 7, and an empty list starts at 1.
                        number = items.Max(item => item.Number);
                    }
                    items.Add(new ACTemplateItem(number + 1, technologyString, appearanceString));
                }
            }
        }
    }
}
