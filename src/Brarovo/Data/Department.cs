using System;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
    /// <summary>
    /// A fuel station.
    /// </summary>
    public class Department : Entity
    {
        public string NameLocal { get; set; }

        public string Address { get; set; }

        public Guid JurPersonId { get; set; }

        /// <summary>
        /// The legal person that owns the station, from the entity store.
        /// </summary>
        public JurPerson GetJurPerson()
        {
            return EntityManager.INSTANCE.Get<JurPerson>(JurPersonId);
        }
    }
}
