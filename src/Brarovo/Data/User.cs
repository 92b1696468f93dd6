/*
 * A person on a report, known only by name.
 */
namespace Brarovo.Data
{
    public class User
    {
        public string NameLocal { get; set; }
    }
}
