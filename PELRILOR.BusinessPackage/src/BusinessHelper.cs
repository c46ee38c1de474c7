/*
 * Static helpers for form and table-mapping metadata. They look up a form's name through
 * FormListDao, fill a MenuInfo through a new FormList, and copy edited values onto loaded
 * entities. They also map spreadsheet-style cell type labels to database type names such as
 * nvarchar, decimal, datetime and image, and screen field names for forbidden characters. The
 * UpdateChange overloads mutate and return their first argument, so a caller applies an edited
 * copy onto the entity it already holds. CompareDataType and CellTypeToDataType each carry the
 * same label-to-type table.
 */
using System;
using PELRILOR.SysManager.Model;
using PELRILOR.BusinessPackage.Dao;
using PELRILOR.DataAccess;
using PELRILOR.Model;
using PELRILOR.BusinessPackage.Imp;
using PELRILOR.SysManager;

namespace PELRILOR.BusinessPackage
{
    public class BusinessHelper
    {
        public static MenuInfo FillMenuInfo(MenuInfo info)
        {
            // A fresh FormList is built on every call, and the result is whatever its
            // GetFormBPName returns for this info with the fixed argument 1.
            return new FormList().GetFormBPName(info, 1);
        }

        public static string GetFormName(Guid formId)
        {  
            // When no form matches the id, the method returns string.Empty, so callers cannot tell
            // a missing form from a form whose name is empty.
            FormListInfo info = FormListDao.Instance.Get(formId);
            if(info==null)
            {
               return string.Empty;
            }
            return info.FormName;            
        }

        /// <summary>
        /// 将所有的需要动态更新的数据赋值到原始数据
        /// </summary>
        /// <param name="sourceItem">原始数据</param>
        /// <param name="changeItem">改动之后的数据</param>
        /// <returns>改动之后的实体</returns>
        public static TableMapInfo UpdateChange(TableMapInfo sourceItem, TableMapInfo changeItem)
        {
            // Each listed value is copied onto sourceItem, and that same object is returned, so
            // the caller's original reference changes too. Anything not assigned here keeps
            // sourceItem's value, and a null argument throws NullReferenceException.
            sourceItem.IdType = changeItem.IdType;
            sourceItem.DefineType = changeItem.DefineType;
            sourceItem.Name = changeItem.Name;
            sourceItem.Oid = changeItem.Oid;
            sourceItem.AllowExtend = changeItem.AllowExtend;
            sourceItem.OtherType = changeItem.OtherType;
            sourceItem.State = changeItem.State;
            sourceItem.TableType = changeItem.TableType;
            sourceItem.TrueName = changeItem.TrueName;
            sourceItem.Formid = changeItem.Formid;
            return sourceItem;
        }
        /// <summary>
        /// 将所有的需要动态更新的数据赋值到原始数据
        /// </summary>
        /// <param name="sourceItem">原始数据</param>
        /// <param name="changeItem">改动之后的数据</param>
        /// <returns>改动之后的实体</returns>
        public static FieldMapInfo UpdateChange(FieldMapInfo sourceItem, FieldMapInfo changeItem)
        {
            // Same in-place copy for field mappings. Tableid and ParentId are taken from
            // changeItem too, so an edit can move a field to another table or parent.
            sourceItem.Tableid = changeItem.Tableid;
            sourceItem.Name = changeItem.Name;
            sourceItem.TrueName = changeItem.TrueName;
            sourceItem.DataType = changeItem.DataType;
            sourceItem.IsNull = changeItem.IsNull;
            sourceItem.IsPk = changeItem.IsPk;
            sourceItem.DefaultValue = changeItem.DefaultValue;
            sourceItem.IsCalculate = changeItem.IsCalculate;
            sourceItem.ParentId = changeItem.ParentId;
            sourceItem.State = changeItem.State;
            return sourceItem;
        }
        /// <summary>
        /// 将所有的需要动态更新的数据赋值到原始数据
        /// </summary>
        /// <param name="sourceItem">原始数据</param>
        /// <param name="changeItem">改动之后的数据</param>
        /// <returns>改动之后的实体</returns>
        public static FormListInfo UpdateChange(FormListInfo sourceItem, FormListInfo changeItem)
        {
            // UpdTime and UpdUserid are copied from changeItem rather than set here, so the caller
            // must fill them before calling.
            sourceItem.Bpid = changeItem.Bpid;
            sourceItem.CreaterUserid = changeItem.CreaterUserid;
            sourceItem.Depth = changeItem.Depth;
            sourceItem.FormDesc = changeItem.FormDesc;
            sourceItem.FormName = changeItem.FormName;
            sourceItem.FormType = changeItem.FormType;
            sourceItem.State = changeItem.State;
            sourceItem.UpdTime = changeItem.UpdTime;
            sourceItem.UpdUserid = changeItem.UpdUserid;
            return sourceItem;
        }
        /// <summary>
        /// 将所有的需要动态更新的数据赋值到原始数据
        /// </summary>
        /// <param name="sourceItem">原始数据</param>
        /// <param name="changeItem">改动之后的数据</param>
        /// <returns>改动之后的实体</returns>
        public static FormItemInfo UpdateChange(FormItemInfo sourceItem, FormItemInfo changeItem)
        {
            // Position (X, Y), Length and CellType are copied together with the form, table and
            // field ids, so the edited item fully replaces the stored placement.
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
        /// 验证表格类型
        /// </summary>
        /// <param name="cellType"></param>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public static bool CompareDataType(string cellType, string dataType)
        {
            // Unknown labels fall through the switch and keep the nvarchar default. Example:
            // cellType 数字 gives decimal, so dataType "decimal(18,2)" passes while "nvarchar(50)"
            // fails. This table must stay in step with CellTypeToDataType, and a null dataType
            // throws.
            string result = "nvarchar";
            switch (cellType)                
            { 
                case "常规":
                case "文本":
                case "条形码框":
                    result = "nvarchar";
                    break;
                case "数字":
                case "货币":
                case "百分比":
                case "科学计数":
                case "检查框":
                case "单选框":
                    result = "decimal";
                    break;
                case "短日期":
                case "长日期":
                case "时间":
                    result = "datetime";
                    break;
                case "自动编号":
                    result = "nvarchar";
                    break;
                case "图片":
                case "附件":
                    result = "image";
                    break;
            }
            //只判断包含关系
            if (dataType.IndexOf(result) >= 0)
            {
                //判断成功
                return true;
            }
            return false;
        }

        /// <summary>
        /// 表格类型转DB中数据类型
        /// </summary>
        /// <param name="cellType"></param>
        /// <returns></returns>
        public static string CellTypeToDataType(string cellType)
        {
            // Any label not listed, including null or empty, yields nvarchar.
            string result = "nvarchar";
            switch (cellType)
            {
                case "常规":
                case "文本":
                case "条形码框":
                    result = "nvarchar";
                    break;
                case "数字":
                case "货币":
                case "百分比":
                case "科学计数":
                case "检查框":
                case "单选框":
                    result = "decimal";
                    break;
                case "短日期":
                case "长日期":
                case "时间":
                    result = "datetime";
                    break;
                case "自动编号":
                    result = "nvarchar";
                    break;
                case "图片":
                case "附件":
                    result = "image";
                    break;
            }
            return result;
        }

        /// <summary>
        /// 特殊字符检查（不允许字段名称包含 ' [ ] 字符）
        /// </summary>
        /// <param name="source"></param>
        /// <returns>成功，true;失败，false</returns>
        public bool SpecialCharCheck(string source)
        {
            // These are the three characters a field name may not contain.
            string str = "'[]";  //屏蔽字符
            char[] sources = str.ToCharArray();
            for (int i = 0; i < sources.Length; i++)
            {
                // The method stops at the first forbidden character found. For example, "a[b"
                // returns false on the '[' check.
                if (source.IndexOf(sources[i]) >= 0)
                {
                    return false;
                }
            }

            // An empty source has no forbidden character and passes; a null source throws before
            // reaching here.
            return true;
        }
    }
}
