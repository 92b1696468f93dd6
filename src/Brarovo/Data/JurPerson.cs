using Brarovo.Framework.Data;

namespace Brarovo.Data
{
    /// <summary>
    /// Юридическое лицо: the owner of a department, or the partner of a document.
    /// </summary>
    public class JurPerson : Entity
    {
        public string NameLocal { get; set; }
    }
}
