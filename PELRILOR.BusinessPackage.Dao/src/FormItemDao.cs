/*
 * Reads and edits form items: records that place a database field in a form cell at X and Y,
 * together with a display type. Lookups go by field, by form or by cell position.
 * GeCellTypetByFieldId turns the item's stored type text into a CellDataType. When no item exists,
 * it derives a type from the field's mapped data type through FieldMapDao. UpdateChange copies
 * edited values onto a stored item before it is saved.
 */
using System;
using PELRILOR.DataAccess;
using PELRILOR.Model;
using System.Collections.Generic;
using System.Linq;

namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary> 
    /// FormItemDao 
    /// </summary> 
    public class FormItemDao : DataAccess<FormItemInfo>
    {
        public static readonly FormItemDao Instance = new FormItemDao();
        private FormItemDao()
        {
        }

        /// <summary>
        /// 根据字段获取FormItem
        /// </summary>
        /// <param name="fieldId"></param>
        /// <returns></returns>
        public FormItemInfo GetByFieldId(Guid fieldId)
        {
            // When several items use the field, only the first one returned is used.
            IList<FormItemInfo> list = this.GetListByPropertyValue("Fieldid", fieldId);
            if (list.Count > 0)
            {
                return list[0];
            }
            else
            {
                // Never returns null. A missing item yields a new, unsaved FormItemInfo, so
                // callers can't detect absence with a null check.
                return new FormItemInfo();
            }
        }

        public CellDataType GeCellTypetByFieldId(Guid fieldId)
        {
            IList<FormItemInfo> list = this.GetListByPropertyValue("Fieldid", fieldId);
            // The result when nothing below matches: an unknown type text, a missing field and an
            // Enum field all end as 常规.
            CellDataType celltype = CellDataType.常规;
            if (list.Count > 0)
            {
                // Each stored text maps to the enum member with the same name, so "下拉框" gives
                // CellDataType.下拉框.
                switch (list[0].CellType)
                {
                    case "常规":
                        celltype = CellDataType.常规;
                        break;
                    case "文本":
                        celltype = CellDataType.文本;
                        break;
                    case "条形码框":
                        celltype = CellDataType.条形码框;
                        break;
                    case "数字":
                        celltype = CellDataType.数字;
                        break;
                    case "货币":
                        celltype = CellDataType.货币;
                        break;
                    case "百分比":
                        celltype = CellDataType.百分比;
                        break;
                    case "科学计数":
                        celltype = CellDataType.科学计数;
                        break;
                    case "短日期":
                        celltype = CellDataType.短日期;
                        break;
                    case "长日期":
                        celltype = CellDataType.长日期;
                        break;
                    case "时间":
                        celltype = CellDataType.时间;
                        break;
                    case "单选框":
                        celltype = CellDataType.单选框;
                        break;
                    case "检查框":
                        celltype = CellDataType.检查框;
                        break;
                    case "下拉框":
                        celltype = CellDataType.下拉框;
                        break;
                    case "自动编号":
                        celltype = CellDataType.自动编号;
                        break;
                    case "图片":
                        celltype = CellDataType.图片;
                        break;
                    case "附件":
                        celltype = CellDataType.附件;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // No form item uses the field, so the type is derived from the field map instead.
                FieldMapInfo field = FieldMapDao.Instance.Get(fieldId);
                if (field != null)
                {
                    FieldDataType dataType = FieldMapDao.Instance.GetDataType(field.DataType);
                    switch (dataType)
                    {
                        case FieldDataType.Enum:
                            break;
                        case FieldDataType.Datetime:
                            celltype = CellDataType.短日期;
                            break;
                        case FieldDataType.Int:
                        case FieldDataType.Decimal:
                            celltype = CellDataType.数字;
                            break;
                        case FieldDataType.Image:
                            celltype = CellDataType.附件;
                            break;
                        // Boolean shares the default branch, so boolean fields and any unlisted
                        // data type are shown as text.
                        case FieldDataType.Boolean:
                        default:
                            celltype = CellDataType.文本;
                            break;
                    }
                }

            }
            return celltype;
        }

        /// <summary>
        /// 更改修改，用于编辑界面数据修改到原始对象
        /// </summary>
        /// <param name="sourceItem"></param>
        /// <param name="changeItem"></param>
        /// <returns></returns>
        public FormItemInfo UpdateChange(FormItemInfo sourceItem, FormItemInfo changeItem)
        {
            // Copies the binding, placement, length and cell type. Every other property of
            // sourceItem keeps its current value.
            sourceItem.Formid = changeItem.Formid;
            sourceItem.Tableid = changeItem.Tableid;
            sourceItem.Fieldid = changeItem.Fieldid;
            sourceItem.Extend = changeItem.Extend;
            sourceItem.X = changeItem.X;
            sourceItem.Y = changeItem.Y;
            sourceItem.Length = changeItem.Length;
            sourceItem.CellType = changeItem.CellType;
            return sourceItem;
        }

        /// <summary>
        /// 根据 formid 获取数据库表
        /// </summary>
        /// <param name="formId"></param>
        public IEnumerable<Guid> GetDistinctTableId(Guid formId)
        {
            IList<FormItemInfo> list= Instance.GetListByPropertyValue("Formid", formId);
            // The projection and Distinct run lazily when the result is enumerated, but the list
            // itself is already loaded at this point.
            IEnumerable<Guid> tableIdList = from fm in list
                                            select fm.Tableid;

            // Returns each table id once. For example, items on tables T1, T1 and T2 give T1 and
            // T2.
            return tableIdList.Distinct();
        }
        /// <summary>
        /// 根据XY获取FieldId
        /// </summary>
        /// <param name="formId"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public Guid GetFieldIdByXY(Guid formId,int x,int y)
        {
            // Matches the three property-value pairs Formid, X and Y together.
            IList<FormItemInfo> list = Instance.GetListByPropertyValue("Formid", formId,"X",x,"Y",y);
            if (list.Count > 0)
            {
                return list[0].Fieldid;
            }
            // Guid.Empty means that no item sits in that cell.
            return Guid.Empty;
        }
        /// <summary>
        /// 根据formId获取FormItemList
        /// </summary>
        /// <param name="formId"></param>
        /// <returns></returns>
        public IList<FormItemInfo> GetListByForm(Guid formId)
        {
            return Instance.GetListByPropertyValue("Formid", formId);
        }
    }
}
