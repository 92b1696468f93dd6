namespace Brarovo.UI.PrintTemplates.Reports.ACPrintForm
{
    /// <summary>
    /// A numbered row of the AC print form.
    /// </summary>
    public class ACTemplateItem
    {
        public ACTemplateItem(int number, string technology, string appearance)
        {
            Number = number;
            Technology = technology;
            Appearance = appearance;
        }

        public int Number { get; }

        public string Technology { get; }

        public string Appearance { get; }
    }
}
