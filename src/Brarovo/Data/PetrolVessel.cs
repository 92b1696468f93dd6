/*
 * A numbered tank holding one fuel, stored as an entity.
 */
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
    /// <summary>
    /// Резервуар
    /// </summary>
    public class PetrolVessel : Entity
    {
        public int Number { get; set; }

        public Product PetrolType { get; set; }
    }
}
