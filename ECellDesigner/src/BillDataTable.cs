/*
 * Wraps one TableMapInfo together with the list of DataItems that belong to it. Id and Name pass
 * straight through to the wrapped table, so renaming here changes the table that is saved. Empty
 * is a single shared instance, and callers compare against it by reference to mean "no table yet".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.Model;

namespace ECellDesigner
{
    /// <summary>
    /// 表单的一张数据表（表头的单表或明细的多表）和它的数据项
    /// </summary>
    [Serializable]
    public class BillDataTable
    {
        /// <summary>
        /// 没有单表时的占位
        /// </summary>
        public static readonly BillDataTable Empty = new BillDataTable(new TableMapInfo());

        private TableMapInfo _table;
        private List<DataItem> _dataItems = new List<DataItem>();

        public BillDataTable(TableMapInfo table)
        {
            _table = table;
        }

        public TableMapInfo MainStruct { get { return _table; } }
        public Guid Id { get { return _table.Id; } }

        public string Name
        {
            get { return _table.Name; }
            set { _table.Name = value; }
        }

        public List<DataItem> DataItems { get { return _dataItems; } }

        public DataItem FindDataItemByID(Guid id)
        {
            // The result is null when no data item has this id.
            return _dataItems.FirstOrDefault(p => p.Id == id);
        }

        /// <summary>
        /// 解除所有数据项与单元格的绑定
        /// </summary>
        public void UnBindDataTable(CellWrap cw)
        {
            // Calls UnBind with the same CellWrap on every data item in this table, one after
            // another.
            foreach (DataItem item in _dataItems)
                item.UnBind(cw);
        }
    }
}
