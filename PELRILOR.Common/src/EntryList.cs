/*
 * A collection that tracks pending database changes. Every insertion through the Collection hooks
 * is recorded in added, and removing an item not in added records it in removed; edits are found
 * at Update time from each item's Modify flag. Update hands the removes, adds and updates to
 * Write, which calls the command, then resets the states and clears the tracking lists. The
 * two-parameter subclass keeps the same tracking but converts items to a storage type, and writes
 * additions with Save.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace PELRILOR.Common
{
    /// <summary>
    /// 带数据库同步的实体列表：记下增加、删除和修改的项，Update时交给命令写库
    /// </summary>
    [Serializable]
    public class EntryList<T> : Collection<T>, IEntryList<T> where T : class, IDbState
    {
        private readonly IDoubleCommand<T> _command;
        /// <summary>
        /// Holds items inserted since the last Update. An item removed while still in this list is
        /// just dropped, so it never reaches the database.
        /// </summary>
        protected readonly List<T> added = new List<T>();
        protected readonly List<T> removed = new List<T>();

        public EntryList(IDoubleCommand<T> command)
        {
            _command = command;
            // When Syncdatabase is false, Update returns early and added and removed are kept for
            // a later Update.
            Syncdatabase = true;
        }

        /// <summary>
        /// 由已有数据建立列表；isNew为true时这些数据作为新增项，Update时写入
        /// </summary>
        public static EntryList<T> Parse(IEnumerable<T> data, IDoubleCommand<T> command, bool isNew)
        {
            return Fill(new EntryList<T>(command), data, isNew);
        }

        protected static TList Fill<TList>(TList list, IEnumerable<T> data, bool isNew) where TList : EntryList<T>
        {
            // A null data sequence gives an empty list.
            foreach (T item in data ?? new T[0])
            {
                // Add goes through InsertItem and is tracked, while Items.Add writes straight to
                // the inner list. That way rows that already exist are not inserted again.
                if (isNew) list.Add(item);
                else list.Items.Add(item);
            }
            return list;
        }

        public bool Syncdatabase { get; set; }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            added.Add(item);
        }

        /// <summary>
        /// 未写库的新增项直接去掉，已有的项记为删除
        /// </summary>
        protected override void RemoveItem(int index)
        {
            T item = this[index];
            base.RemoveItem(index);
            // For example, adding X and then removing it takes X out of added and leaves removed
            // empty. Removing an existing Y puts Y into removed.
            if (!added.Remove(item)) removed.Add(item);
        }

        protected override void SetItem(int index, T item)
        {
            // A replacement is handled as a remove plus an insert. Even replacing an item with the
            // same existing instance puts it in both removed and added.
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            while (Count > 0) RemoveItem(Count - 1);
        }

        /// <summary>
        /// 写库：删除、增加、修改（状态含Modify的已有项），然后这些项回到正常状态
        /// </summary>
        public void Update()
        {
            if (!Syncdatabase) return;
            // Items in added are left out of the updates because their insert already writes them.
            List<T> updates = this.Where(a => (a.DataState & DataState.Modify) > 0 && !added.Contains(a)).ToList();
            Write(removed.ToList(), added.ToList(), updates);
            // The reset only happens after Write returns. If a command throws, the item states and
            // the tracking lists stay as they were.
            foreach (T item in added.Concat(updates)) item.DataState = DataState.Normal;
            removed.Clear();
            added.Clear();
        }

        protected virtual void Write(IList<T> removes, IList<T> adds, IList<T> updates)
        {
            if (removes.Count > 0) _command.Remove(removes);
            if (adds.Count > 0) _command.Add(adds);
            if (updates.Count > 0) _command.Update(updates);
        }

        /// <summary>
        /// 换成新列表的内容：不在新列表中的删除，新的增加；updateSame为true时相同的项也删除后重新增加
        /// </summary>
        public void ReplaceWith(IEnumerable<T> newlist, bool updateSame)
        {
            List<T> items = newlist.ToList();
            foreach (T item in this.ToList())
                if (updateSame || !items.Contains(item)) Remove(item);
            foreach (T item in items)
                if (!Contains(item)) Add(item);
        }

        public List<T> ToList()
        {
            return new List<T>(this);
        }
    }

    /// <summary>
    /// 以另一种实体保存的列表（如人员的岗位保存为人员岗位关系）：写库前用转换器转换；增加的项保存（已有的行更新，如调入部门的人员）
    /// </summary>
    [Serializable]
    public class EntryList<T, TStore> : EntryList<T> where T : class, IDbState
    {
        private readonly IDoubleCommand<TStore> _storeCommand;
        private readonly IConvertor<T, TStore> _convertor;

        public EntryList(IDoubleCommand<TStore> command, IConvertor<T, TStore> convertor)
            : base(null)
        {
            _storeCommand = command;
            _convertor = convertor;
        }

        public static EntryList<T, TStore> Parse(IEnumerable<T> data, IDoubleCommand<TStore> command, IConvertor<T, TStore> convertor)
        {
            return Parse(data, command, convertor, false);
        }

        public static EntryList<T, TStore> Parse(IEnumerable<T> data, IDoubleCommand<TStore> command, IConvertor<T, TStore> convertor, bool isNew)
        {
            return Fill(new EntryList<T, TStore>(command, convertor), data, isNew);
        }

        protected override void Write(IList<T> removes, IList<T> adds, IList<T> updates)
        {
            if (removes.Count > 0) _storeCommand.Remove(_convertor.Convert(removes));
            // Each batch is converted as a whole, then passed to a single store command call.
            if (adds.Count > 0) _storeCommand.Save(_convertor.Convert(adds));
            if (updates.Count > 0) _storeCommand.Update(_convertor.Convert(updates));
        }
    }
}
