using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;

namespace Brarovo.Framework.Data
{
    /// <summary>
    /// The program's in-memory store of entities, filled by its host and read by id or by type.
    /// </summary>
    public class EntityManager
    {
        public static readonly EntityManager INSTANCE = new EntityManager();

        private readonly Dictionary<Guid, Entity> entities = new Dictionary<Guid, Entity>();

        /// <summary>
        /// Stores the entity, replacing the one held under the same id.
        /// </summary>
        public void Put([NotNull] Entity entity)
        {
            entities[entity.Id] = entity;
        }

        /// <summary>
        /// The entity of type T with the id, or null when none is held.
        /// </summary>
        [CanBeNull]
        public T Get<T>(Guid id) where T : Entity
        {
            Entity entity;
            return entities.TryGetValue(id, out entity) ? entity as T : null;
        }

        [NotNull]
        public IEnumerable<T> GetAllNotDeleted<T>() where T : Entity
        {
            return entities.Values.OfType<T>().Where(e => !e.Deleted);
        }
    }
}
