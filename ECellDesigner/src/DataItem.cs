/*
 * Wraps a table field (FieldMapInfo) and its place on the form (FormItemInfo). Every property
 * reads and writes straight through to these two objects, so edits change the objects passed in.
 * Bind1 and UnBind only move or clear the item's position.
 */
using System;
using PELRILOR.Model;

namespace ECellDesigner
{
    /// <summary>
    /// 表单上的一个数据项：数据表字段（FieldMapStruct）和它在Cell上的位置
    /// </summary>
    [Serializable]
    public class DataItem
    {
        private FieldMapInfo _field;
        private FormItemInfo _item;

        public DataItem(FieldMapInfo field, FormItemInfo item)
        {
            _field = field;
            _item = item;
        }

        public FieldMapInfo FieldMapStruct { get { return _field; } }
        public FormItemInfo FormItemStruct { get { return _item; } }
        /// <summary>
        /// The id comes from the field, not from the form item.
        /// </summary>
        public Guid Id { get { return _field.Id; } }

        public string Name
        {
            get { return _field.Name; }
            set { _field.Name = value; }
        }

        public int Col
        {
            // Col is stored as X and Row as Y on the form item.
            get { return _item.X; }
            set { _item.X = value; }
        }

        public int Row
        {
            get { return _item.Y; }
            set { _item.Y = value; }
        }
        public int Length { get { return _item.Length; } }

        /// <summary>
        /// 单元格类型名
        /// </summary>
        public string Type { get { return _item.CellType; } }

        /// <summary>
        /// 所在单元格，如“B3”
        /// </summary>
        public string RefStr
        {
            // Both absolute flags are false, so the reference is relative.
            get { return PickerHelp.S_Instance.ColRowToRefStr(Col, Row, false, false); }
        }

        /// <summary>
        /// 必填：字段不允许空
        /// </summary>
        public bool MustFill
        {
            // IsNull 0 means required; setting false stores 1.
            get { return _field.IsNull == 0; }
            set { _field.IsNull = (short)(value ? 0 : 1); }
        }

        /// <summary>
        /// 唯一性：关键字唯一、范围唯一开始、范围唯一结束，或空
        /// </summary>
        public string PK
        {
            get
            {
                // IsPk takes precedence, so a field with both IsPk 1 and IsRange 1 reads as the
                // key kind.
                if (_field.IsPk == 1) return "关键字唯一";
                if (_field.IsRange == 1) return "范围唯一开始";
                if (_field.IsRange == 2) return "范围唯一结束";
                return string.Empty;
            }
            set
            {
                // Any other string clears both flags. Example: "范围唯一结束" sets IsPk 0 and IsRange 2.
                _field.IsPk = (short)(value == "关键字唯一" ? 1 : 0);
                _field.IsRange = (short)(value == "范围唯一开始" ? 1 : value == "范围唯一结束" ? 2 : 0);
            }
        }

        /// <summary>
        /// 绑定到refStr所指的单元格
        /// </summary>
        public void Bind1(CellWrap cw, string refStr)
        {
            int col, row;
            bool absCol, absRow;
            // Only the column and row are kept; the absolute flags are discarded.
            PickerHelp.S_Instance.RefStrToColRow(refStr, out col, out row, out absCol, out absRow);
            _item.X = col;
            _item.Y = row;
        }

        /// <summary>
        /// 解除与单元格的绑定（位置清零）
        /// </summary>
        public void UnBind(CellWrap cw)
        {
            _item.X = 0;
            _item.Y = 0;
        }
    }
}
