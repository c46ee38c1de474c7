/*
 * Holds a serializable set of rights targets: either everything, or chosen table ids and field
 * ids. TableRight and DataItemRight answer membership, with SelectAll overriding both lists.
 * ToDataRestrictInfo expands the set into one cloned rights record per target and appends them to
 * a list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using PELRILOR.SysManager;

namespace ECellDesigner
{
    /// <summary>
    /// 权限涉及的数据项集合：全部，或若干数据表和字段
    /// </summary>
    [Serializable]
    public class DataItemSet
    {
        protected int _version = 1;
        private bool _selectAll = false;
        private List<Guid> _tableMapIds = new List<Guid>();
        private List<Guid> _fieldMapIds = new List<Guid>();

        public bool SelectAll
        {
            get { return _selectAll; }
            set { _selectAll = value; }
        }

        public List<Guid> TableMapIds { get { return _tableMapIds; } }
        public List<Guid> FieldMapIds { get { return _fieldMapIds; } }

        /// <summary>
        /// 数据表在集合中（或选了全部）
        /// </summary>
        public bool TableRight(Guid tableId)
        {
            // SelectAll makes every table match, whatever the lists hold.
            return _selectAll || _tableMapIds.Contains(tableId);
        }

        public bool DataItemRight(Guid dataitemId)
        {
            return _selectAll || _fieldMapIds.Contains(dataitemId);
        }

        /// <summary>
        /// 每个数据表、字段生成一条权限（全部时一条，Controlid为空），权限码为der的码加上right
        /// </summary>
        public void ToDataRestrictInfo(IList<DBExchangeRightInfo> derlist, DBExchangeRightInfo der, Rights right, bool flag)
        {
            List<Guid?> ids = new List<Guid?>();
            // A null id stands for "all" and becomes a null Controlid.
            if (_selectAll)
                ids.Add(null);
            else
            {
                // Tables come first, then fields, and all are mixed in one list of targets.
                foreach (Guid id in _tableMapIds) ids.Add(id);
                foreach (Guid id in _fieldMapIds) ids.Add(id);
            }
            foreach (Guid? id in ids)
            {
                // Each target gets its own clone of der. A clone with DRI gets the code suffix,
                // the control id and the flags; a clone with only ARI gets the suffix and the
                // flag; a clone with neither is not added.
                DBExchangeRightInfo erid = RightSet.CloneDataRestrictInfo(der);
                if (erid.DRI != null)
                {
                    // right.ToString() is appended to the existing code, so each right yields a
                    // distinct code.
                    erid.DRI.Code = erid.DRI.Code + right.ToString();
                    erid.DRI.Controlid = id;
                    erid.DRI.Flags = flag;
                    derlist.Add(erid);
                }
                else if (erid.ARI != null)
                {
                    erid.ARI.RightCode = erid.ARI.RightCode + right.ToString();
                    erid.ARI.Flag = flag;
                    derlist.Add(erid);
                }
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Lists SelectAll and then one line per table id and per field id.
            sb.AppendFormat("SelectAll:{0}", _selectAll).AppendLine();
            foreach (Guid id in _tableMapIds) sb.AppendLine("table:" + id);
            foreach (Guid id in _fieldMapIds) sb.AppendLine("field:" + id);
            return sb.ToString();
        }
    }
}
