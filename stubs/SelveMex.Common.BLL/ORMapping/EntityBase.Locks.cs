// Stand-in for the framework's entity base: the lock type of an entity, marking it changed, and the transaction a reload reads in.
using System;
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.Locking;
using SelveMex.Common.Shared.Enums;

namespace SelveMex.Common.BLL.ORMapping
{
    public abstract partial class EntityBase : ILockable
    {
        /// <summary>The lock type that names this entity's records (LockTypes), the one ILogicalLockService locks.</summary>
        public LockType? DefaultLockType => LockTypes.Of(GetType());

        /// <summary>The transaction in which the next reload of child collections reads, so it sees what was written in it.</summary>
        public TransBLL LoadTrans { get; set; }

        private bool markedModified;

        /// <summary>Makes the next save write the record even when no value changed.</summary>
        public void MarkModified()
        {
            markedModified = true;
        }

        /// <summary>Reads the record again; with refreshIfHasChanges false, an entity with unsaved changes keeps them.</summary>
        public void Refresh(bool refreshChildCollections = false, bool refreshIfHasChanges = true)
        {
            if (!refreshIfHasChanges && Dirty)
                return;
            Refresh(refreshChildCollections);
        }

        /// <summary>Drops the loaded child collection and loads it again, in trans when it is given.</summary>
        protected void ReloadChildCollection(string collection, TransBLL trans)
        {
            children.Remove(collection);
            loadingTrans = trans;
            try
            {
                Map.ChildCollections.FirstOrDefault(p => p.Name == collection)?.GetValue(this);
            }
            finally
            {
                loadingTrans = null;
            }
        }

        /// <summary>Runs at the start of each save, in its transaction, before the entity is validated.</summary>
        protected virtual void OnSaving(TransBLL trans)
        {
        }

        /// <summary>Runs at the end of each save, in its transaction, after the child collections are saved.</summary>
        protected virtual void OnSaved(TransBLL trans)
        {
        }

        internal bool IsMarkedModified
        {
            get => markedModified;
            set => markedModified = value;
        }
    }

    /// <summary>
    /// The LockType of each entity class: the member named as the class (less "BLL"), or for a class no
    /// member names, a number of its own above the enum's members.
    /// </summary>
    public static class LockTypes
    {
        private static readonly Dictionary<LockType, Type> types = new Dictionary<LockType, Type>();
        private static readonly Dictionary<Type, LockType> ofType = new Dictionary<Type, LockType>();

        public static LockType Of(Type entityType)
        {
            lock (types)
            {
                if (!ofType.TryGetValue(entityType, out LockType lockType))
                {
                    string name = entityType.Name.EndsWith("BLL") ? entityType.Name.Substring(0, entityType.Name.Length - 3) : entityType.Name;
                    if (!Enum.TryParse(name, false, out lockType) || types.ContainsKey(lockType))
                        lockType = (LockType)(100000 + ofType.Count);
                    ofType[entityType] = lockType;
                    types[lockType] = entityType;
                }
                return lockType;
            }
        }

        public static Type EntityType(LockType lockType)
        {
            lock (types)
            {
                if (types.TryGetValue(lockType, out Type type))
                    return type;
            }
            Type found = typeof(EntityBase).Assembly.GetTypes()
                .FirstOrDefault(t => t.IsSubclassOf(typeof(EntityBase)) && !t.IsAbstract && Of(t) == lockType);
            if (found == null)
                throw new ArgumentException("No entity has the lock type " + lockType + ".");
            return found;
        }
    }
}
