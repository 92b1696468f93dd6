using System;

namespace Brarovo.UI.PrintTemplates.Common
{
    /// <summary>
    /// Names a print template and the resource key of its title.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PrintTemplateInfoAttribute : Attribute
    {
        public PrintTemplateInfoAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public string ResourceKeyForTitle { get; set; }
    }
}
