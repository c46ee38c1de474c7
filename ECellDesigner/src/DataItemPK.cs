/*
 * Tracks which data items of a bill table are unique keys and which two items bound a uniqueness
 * range. UpdateSingle fills this state from each item's PK marker text. Giving an id a range role
 * removes it from the key list, and AddPk removes it from the range. SingleValidity requires both
 * range ends to be set or both to be empty. The SingleCheckSameType overloads confirm that the two
 * range items share a data type, read from the table's field maps or from the designer grid, and
 * show a message box when they differ.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using AxCELL50Lib_ECELL;
using PELRILOR.BusinessPackage;

using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;


namespace ECellDesigner
{
    /// <summary>
    /// Cancelable event arguments that carry a key string together with the column and row it
    /// belongs to.
    /// </summary>
    public class PkEventArgs : CancelEventArgs
    {
        public string PK;
        public int col;
        public int row;
        public PkEventArgs(string pk,int c,int r)
        {
            PK = pk;
            col = c;
            row = r;
        }
    }
    public class DataItemPK
    {
        /// <summary>
        /// 重置
        /// </summary>
        public void Reset()
        {
            // Assigns the fields directly rather than through the setters, since the key list is
            // cleared on the next line anyway.
            _nRangeBegin = Guid.Empty;
            _nRangeEnd = Guid.Empty;
            _pks.Clear();
        }
        private List<Guid> _pks = new List<Guid>(); // 关键字
        /// <summary>
        /// Returns the live list, so changes made by callers change this object's state.
        /// </summary>
        public List<Guid> Pks
        {
            get { return _pks; }
        }
        private Guid _nRangeBegin = Guid.Empty; // 范围开始
        public Guid RangeBegin
        {
            get { return _nRangeBegin; }
            set
            {
                // A non-empty id becomes the range start only: it leaves the key list, and if it
                // was also the range end, the end is cleared. Assigning Empty just clears the
                // start.
                _nRangeBegin = value;
                if (value != Guid.Empty)
                {
                    RemovePk(value);
                    if (_nRangeEnd == value) _nRangeEnd = Guid.Empty;
                }
            }
        }
        private Guid _nRangeEnd = Guid.Empty;       // 范围截至
        public Guid RangeEnd
        {
            get { return _nRangeEnd; }
            set
            {
                // Mirrors RangeBegin: a non-empty id leaves the key list and clears the start if
                // it held the same id.
                _nRangeEnd = value;
                if (value != Guid.Empty)
                {
                    RemovePk(value);
                    if (_nRangeBegin == value) _nRangeBegin = Guid.Empty;
                }
            }
        }
        /// <summary>
        /// 更新数据项关键字
        /// </summary>
        /// <param name="dt"></param>
        public void UpdateSingle(BillDataTable dt)
        {
            // Nothing is cleared first, so the items' markers are added on top of whatever state
            // already exists.
            foreach (DataItem item in dt.DataItems)
            {
                UpdateSingle(item.Id, item.PK);
            }
        }
        /// <summary>
        /// 更新数据项关键字
        /// </summary>
        /// <param name="dataitemid"></param>
        /// <param name="strPK"></param>
        public void UpdateSingle(Guid dataitemid, string strPK)
        {
            // Compares the PK text with three fixed markers: key-unique, range start and range
            // end. Any other text, including null, is ignored. If two items both mark the range
            // start, the later one wins because the setter overwrites.
            if (strPK == "关键字唯一") // 关键字
                _pks.Add(dataitemid);
            else if (strPK == "范围唯一开始")       // 开始
            {
                RangeBegin = dataitemid;
            }
            else if (strPK == "范围唯一结束")       // 结束
            {
                RangeEnd = dataitemid;
            }

        }
        /// <summary>
        /// 范围是否完整
        /// </summary>
        /// <returns></returns>
        public bool SingleValidity()
        {
            // For example, a start that is set with an empty end falls through both checks and
            // returns false.
            if (RangeBegin != Guid.Empty &&
                RangeEnd != Guid.Empty)
                return true;
            if (RangeBegin == Guid.Empty &&
                RangeEnd == Guid.Empty)
                return true;
            return false;
        }
        /// <summary>
        /// 唯一形数据项类型是否一致
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool SingleCheckSameType(BillDataTable dt)
        {
            // An incomplete range passes this check, because completeness is SingleValidity's job.
            if (RangeBegin == Guid.Empty ||
                RangeEnd == Guid.Empty) return true;
            FieldMapInfo fmiBegin = null;
            FieldMapInfo fmiEnd = null;
            // Scans every item, so if an id appeared twice the later item's field map would be
            // used.
            foreach (DataItem item in dt.DataItems)
            {
                if (item.Id == RangeBegin)
                {
                    fmiBegin = item.FieldMapStruct;
                }
                if (item.Id == RangeEnd)
                {
                    fmiEnd = item.FieldMapStruct;
                }
            }
            if (fmiBegin.DataType == fmiEnd.DataType) return true;

            string strMsg = string.Format("定义范围唯一的数据项“{0}”“{1}”类型不一致，不能在范围内使用！",
                fmiBegin.Name, fmiEnd.Name);
            RadUIUtility.S_ShowMessageBox(strMsg);
            return false;
        }
        /// <summary>
        /// 唯一形数据项类型是否一致
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        public bool SingleCheckSameType(AxCell cell)
        {
            if (RangeBegin == Guid.Empty ||
                RangeEnd == Guid.Empty) return true;
            string strBegin = string.Empty;
            string strEnd = string.Empty;
            string strBeginName = string.Empty;
            string strEndName = string.Empty;
            string strguidBegin = RangeBegin.ToString();
            string strguidEnd = RangeEnd.ToString();
            string strGuid;
            // Rows from 2 onward on sheet 0 are scanned. Column 1's note holds the item id, column
            // 2 holds its name, and column 3 holds a cell type that is converted to a data type.
            for (int iRow = 2; iRow < cell.GetRows(0); ++iRow)
            {
                strGuid = cell.GetCellNote(1, iRow, 0);
                if (strguidBegin == strGuid)
                {
                    strBegin = BusinessHelper.CellTypeToDataType(cell.GetCellString(3, iRow, 0));
                    strBeginName = cell.GetCellString(2, iRow, 0);
                }
                if (strguidEnd == strGuid)
                {
                    strEnd = BusinessHelper.CellTypeToDataType(cell.GetCellString(3, iRow, 0));
                    strEndName = cell.GetCellString(2, iRow, 0);
                }
            }
            // If neither id is found, both strings stay empty, compare equal, and the check
            // passes.
            if (strBegin == strEnd) return true;

            string strMsg = string.Format("定义范围唯一的数据项“{0}”“{1}”类型不一致，不能在范围内使用！",
                strBeginName, strEndName);
            RadUIUtility.S_ShowMessageBox(strMsg);
            return false;
        }
        /// <summary>
        /// 移出唯一范围形
        /// </summary>
        /// <param name="id"></param>
        internal void RemoveRange(Guid id)
        {
            // Clearing through the setters with Empty leaves the key list untouched.
            if (RangeBegin == id) RangeBegin = Guid.Empty;
            if (RangeEnd == id) RangeEnd = Guid.Empty;
        }
        /// <summary>
        /// 移除关键字
        /// </summary>
        /// <param name="id"></param>
        internal void RemovePk(Guid id)
        {
            _pks.Remove(id);
        }
        /// <summary>
        /// 添加关键字
        /// </summary>
        /// <param name="id"></param>
        internal void AddPk(Guid id)
        {
            // Example: if the id is the current RangeBegin, the start is cleared and the id is
            // added to the keys. A second call finds it already present and adds nothing.
            RemoveRange(id);
            if (_pks.Where(p => p == id).Count() == 0)
                _pks.Add(id);
        }
    }
}
