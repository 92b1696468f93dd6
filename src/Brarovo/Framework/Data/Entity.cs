using System;

namespace Brarovo.Framework.Data
{
    /// <summary>
    /// Base of the stored entities: an id to find it by, and a deleted mark that keeps it out of
    /// GetAllNotDeleted.
    /// </summary>
    public abstract class Entity
    {
        public Guid Id { get; set; }

        public bool Deleted { get; set; }
    }
}
