// Stand-in for the framework's child collection: a list of an entity's children that remembers the ones taken out, to delete them on save.
using System.Collections.Generic;
using System.Linq;

namespace SelveMex.Common.BLL.ORMapping
{
    internal interface IChildCollection
    {
        void Save(TransBLL trans);
    }

    public class BindingListCachedDelete<T> : List<T>, IChildCollection where T : EntityBase
    {
        private readonly EntityBase owner;
        private readonly string foreignKeyField;
        private readonly List<T> deleted = new List<T>();

        internal BindingListCachedDelete(IEnumerable<T> items, EntityBase owner, string foreignKeyField) : base(items)
        {
            this.owner = owner;
            this.foreignKeyField = foreignKeyField;
        }

        /// <summary>The saved children taken out since the last save, which the next save deletes.</summary>
        public IReadOnlyList<T> DeletedItems => deleted;

        public new bool Remove(T item)
        {
            if (!base.Remove(item))
                return false;
            if (!item.IsNew)
                deleted.Add(item);
            return true;
        }

        public new void RemoveAt(int index)
        {
            Remove(this[index]);
        }

        public new int RemoveAll(System.Predicate<T> match)
        {
            var items = this.Where(i => match(i)).ToList();
            items.ForEach(i => Remove(i));
            return items.Count;
        }

        public new void Clear()
        {
            this.ToList().ForEach(i => Remove(i));
        }

        /// <summary>Takes out every child, as Clear.</summary>
        public void RemoveAll()
        {
            Clear();
        }

        /// <summary>Deletes the children taken out (or marked for deletion), then saves the new and changed ones (and the children of the others) under the owner.</summary>
        public void Save(TransBLL trans)
        {
            this.Where(c => c.IsMarkedForDeletion).ToList().ForEach(c => Remove(c));
            deleted.ForEach(d =>
            {
                d.CommonFieldsSetter = owner.CommonFieldsSetter;
                d.Delete(trans);
            });
            deleted.Clear();
            foreach (T child in this)
            {
                child.Map.Field(foreignKeyField).Property.SetValue(child, owner.UniqueNumber);
                child.CommonFieldsSetter = owner.CommonFieldsSetter;
                if (child.Dirty)
                    child.Save(trans);
                else
                    child.SaveChildren(trans);
            }
        }

        /// <summary>Forgets the children taken out: they are no longer deleted.</summary>
        public void AcceptChanges()
        {
            deleted.Clear();
        }
    }
}
