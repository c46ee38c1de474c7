/*
 * Holds the state of a custom reference definition while it is edited: its display type and two
 * field pools, one for the list part and one for the tree part. Each Append call adds a table's
 * fields, calculated ones included, to its pool and skips fields already present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.Model;

namespace ECellDesigner
{
    /// <summary>
    /// 自定义数据规范（引用）编辑中的数据：显示方式，以及列表和层次两部分可选的字段
    /// </summary>
    public class RefData
    {
        public enum RefDisplayType
        {
            列表型,
            层次型,
            组合型
        }

        private List<FieldMapInfo> _listSrc = new List<FieldMapInfo>();
        private List<FieldMapInfo> _treeSrc = new List<FieldMapInfo>();

        public RefDisplayType RefType { get; set; }

        /// <summary>
        /// 列表部分的字段
        /// </summary>
        public List<FieldMapInfo> ListSrc
        {
            get { return _listSrc; }
        }

        /// <summary>
        /// 层次部分的字段
        /// </summary>
        public List<FieldMapInfo> TreeSrc
        {
            get { return _treeSrc; }
        }

        public void AppendSrcList(Guid tableId)
        {
            append(_listSrc, tableId);
        }

        public void AppendSrcTree(Guid tableId)
        {
            append(_treeSrc, tableId);
        }

        /// <summary>
        /// 加入数据表（含计算列）中还没有的字段
        /// </summary>
        private static void append(List<FieldMapInfo> src, Guid tableId)
        {
            // Guid.Empty means no table and returns before any server call.
            if (tableId == Guid.Empty)
                return;
            // Fields are matched by Id: if the pool holds A and B and the table returns B and C,
            // only C is added. Appending the same table twice adds nothing the second time.
            foreach (FieldMapInfo f in ServerHelper.Instance.BillServer.GetListWithCalculate(tableId))
                if (!src.Any(p => p.Id == f.Id))
                    src.Add(f);
        }
    }
}
