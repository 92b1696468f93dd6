using Brarovo.Framework.Data;

namespace Brarovo.Data
{
    /// <summary>
    /// A product; a fuel is one too.
    /// </summary>
    public class Product : Entity
    {
        public string NameLocal { get; set; }
    }
}
