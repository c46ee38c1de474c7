/*
 * Keeps the DataState flags of database-backed items up to date and turns those flags into batched
 * command calls. Replace decides whether a new value is an edit of the old one or a delete plus an
 * insert, by comparing IDs read through Component<T>.IdPicker. The DoUpdate overloads first put
 * each command's items in the tree's ToList order, then call remove, add and update with the
 * matching subsets.
 */
using System.Collections.Generic;
using System.Linq;

namespace PELRILOR.Common
{
    /// <summary>
    /// 数据库树节点的执行助手：替换数据项时设置状态，按数据状态把待更新数据交给各自的命令
    /// </summary>
    public static class DbExecuteHelper
    {
        /// <summary>
        /// 用value替换data，返回带新状态的value：ID不变时为修改（未入库的仍为新增）；
        /// ID改变时新值为新增，已入库的旧值标记删除
        /// </summary>
        public static T Replace<T>(ref T data, T value) where T : class, IDbState
        {
            // An item counts as stored when its New flag is clear: Modify alone is stored, but
            // New|Modify is not.
            bool stored = (data.DataState & DataState.New) == 0;
            if (!ReferenceEquals(data, value) && !Equals(Component<T>.IdPicker.GetValue(data), Component<T>.IdPicker.GetValue(value)))
            {
                // The old item keeps its other flags and gains Delete, so a later DoUpdate removes
                // its row. An old item that was never stored gets no Delete flag.
                if (stored) data.DataState |= DataState.Delete;
                value.DataState = DataState.New;
            }
            else
            {
                // An item that is not yet stored stays New, so it is inserted rather than updated.
                value.DataState = stored ? DataState.Modify : DataState.New;
            }
            return value;
        }

        /// <summary>
        /// 按命令执行更新；新增按树的先序（父项先于子项）
        /// </summary>
        public static void DoUpdate<T>(IComponent<T> root, Dictionary<IDoubleCommand<T>, List<T>> updates) where T : class, IDbState
        {
            IList<T> order = root == null ? new List<T>() : root.ToList();
            foreach (KeyValuePair<IDoubleCommand<T>, List<T>> pair in updates)
            {
                // Items missing from the tree get int.MaxValue and sort to the end. OrderBy is
                // stable, so those items keep their original order among themselves.
                DoUpdate(pair.Value.OrderBy(a => order.IndexOf(a) < 0 ? int.MaxValue : order.IndexOf(a)).ToList(), pair.Key);
            }
        }

        public static void DoUpdate<T>(IComponent<T> root, Dictionary<ILinqCommand<T>, List<T>> updates) where T : class, IDbState
        {
            // This converts the dictionary to IDoubleCommand keys so both overloads share one
            // ordering path.
            DoUpdate(root, updates.ToDictionary(a => (IDoubleCommand<T>)a.Key, a => a.Value));
        }

        /// <summary>
        /// 删除（未入库的跳过；按入队的逆序，子项先于父项）、新增、修改；正常状态的不动
        /// </summary>
        public static void DoUpdate<T>(IEnumerable<T> data, IDoubleCommand<T> command) where T : class, IDbState
        {
            List<T> dels = new List<T>(), adds = new List<T>(), updates = new List<T>();
            foreach (T item in data)
            {
                if ((item.DataState & DataState.Delete) > 0)
                {
                    // Insert(0) reverses the input order, so with parent-first input the children
                    // are deleted before their parents. An item flagged both New and Delete never
                    // reached the database and is skipped.
                    if ((item.DataState & DataState.New) == 0) dels.Insert(0, item);
                }
                else if ((item.DataState & DataState.New) > 0) adds.Add(item);
                else if ((item.DataState & DataState.Modify) > 0) updates.Add(item);
            }
            // Deletes run first, then adds, then updates, and each command call receives its whole
            // batch at once.
            if (dels.Count > 0) command.Remove(dels);
            if (adds.Count > 0) command.Add(adds);
            if (updates.Count > 0) command.Update(updates);
        }
    }
}
