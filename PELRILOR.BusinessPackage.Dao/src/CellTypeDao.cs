/*
 * Provides data access for form cell types. A base class lists cell types by form, and subclasses
 * for radio, drop-down, image and auto-code cells each send their queries to their own entity
 * type. Each class declares its own static Instance, which hides the base one. The subclass
 * overrides of GetListByPropertyValue call a three-argument overload that takes an entity type, so
 * they don't call themselves. FormDropDao also builds the text a drop-down cell offers, either
 * tab-separated value lines or an XML tree, chosen by the reference settings on the FormDropInfo.
 */
using System;
using PELRILOR.DataAccess;
using PELRILOR.Model;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Type;
using NHibernate.Criterion;
using System.Collections.Generic;
using System.Data;
using PELRILOR.Common.Exceptions;

namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary> 
    /// CellTypeDao 
    /// </summary> 
    public class CellTypeDao : DataAccess<CellTypeInfo>
    {
        /// <summary>
        /// Callers reach the base behaviour through this field. Each subclass declares its own
        /// Instance, which hides this one.
        /// </summary>
        public static readonly CellTypeDao Instance = new CellTypeDao();
        /// <summary>
        /// Protected, unlike the subclass constructors, so that the subclasses below can derive
        /// from it.
        /// </summary>
        protected CellTypeDao()
        {
        }

        /// <summary>
        /// 根据FormId获取CellTypeList
        /// </summary>
        /// <param name="formId"></param>
        /// <returns></returns>
        public IList<CellTypeInfo> GetListCellType(Guid formId)
        {
            // Calls through CellTypeDao.Instance rather than this. Calling GetListCellType on a
            // subclass object therefore still runs the base GetListByPropertyValue and not the
            // subclass override.
            IList<CellTypeInfo> cellTypeList = Instance.GetListByPropertyValue( "Formid", formId);
            return cellTypeList;
        } 
    }

    /// <summary> 
    /// FormRadioDao 
    /// </summary> 
    public class FormRadioDao : CellTypeDao
    {
        public static readonly FormRadioDao Instance = new FormRadioDao();
        private FormRadioDao()
        {
        }

        /// <summary>
        /// 获取单选列表
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        /// <returns></returns>
        public override IList<CellTypeInfo> GetListByPropertyValue(string propertyName, object propertyValue)
        {
            // Instance here is FormRadioDao.Instance. The call picks the overload that takes a
            // Type, which limits the query to FormRadioInfo records while still returning them as
            // CellTypeInfo.
            return Instance.GetListByPropertyValue(typeof(FormRadioInfo), propertyName, propertyValue);
        }
    }


    /// <summary> 
    /// FormDropDao 
    /// </summary> 
    public class FormDropDao : CellTypeDao
    {
        public static readonly FormDropDao Instance = new FormDropDao();
        private FormDropDao()
        {
        }
        /// <summary>
        /// 获取下拉框列表
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        /// <returns></returns>
        public override IList<CellTypeInfo> GetListByPropertyValue(string propertyName, object propertyValue)
        {
            // Same pattern as the radio class, limited to FormDropInfo records.
            return Instance.GetListByPropertyValue(typeof(FormDropInfo), propertyName, propertyValue);
        }

        /// <summary>
        /// 获取下拉的内容
        /// </summary>
        /// <param name="referValueSetList"></param>
        /// <param name="parentValue"></param>
        /// <returns></returns>
        protected string GetTreeChild(IList<ReferValueSetInfo> referValueSetList,string parentValue)
        {
            // Numbering restarts at 1 for each parent, so siblings become subtree1, subtree2 and
            // so on. The number in the tag name gives the position among siblings, not the depth.
            int intChildIndex = 1;
            string strXml="";
            // Scans the whole list once for each parent, so n values cost about n scans of n
            // items. The parent links must form no cycle, because every match recurses on the
            // child's own value.
            for (int i = 0; i < referValueSetList.Count; i++)
            {
                // Matches by exact string equality, so a value whose parent text differs in case
                // or spacing is never placed.
                if (referValueSetList[i].ParentReferValue == parentValue)
                {
                    // Escape turns XML special characters such as < and & into entities so the
                    // value can sit inside an attribute. The same escaped text fills the display,
                    // return and change attributes.
                    string strChildValue = System.Security.SecurityElement.Escape(referValueSetList[i].ReferValue);
                    strXml += "<subtree" + intChildIndex.ToString() + " dsp=\"" + strChildValue + "\" rtn=\"" + strChildValue + "\" chg=\"" + strChildValue + "\">" + "\r\n";
                    // With children B and C under parent A, the call for A yields a subtree1
                    // element for B that wraps B's own children, then a subtree2 element for C.
                    strXml += GetTreeChild(referValueSetList, referValueSetList[i].ReferValue);
                    strXml += "</subtree" + intChildIndex.ToString() + ">" + "\r\n";
                    intChildIndex++;
                }
            }
            return strXml;
        }
        /// <summary>
        /// 获取下拉框所用的内容
        /// </summary>
        /// <param name="formDrop"></param>
        /// <returns></returns>
        public string GetDropList(FormDropInfo formDrop)
        {
            string strXml = "";
            // ReferSource 0 takes its values from a reference definition. Any other value reads a
            // column of a mapped table directly.
            if (formDrop.ReferSource == 0)
            {
                ReferInfo refer = ReferDao.Instance.Get(formDrop.ReferSourceid);
                // Only SourceType 0 produces output. SourceType 1 and any other value leave the
                // result empty.
                if (refer.SourceType == 0)
                {
                    if (refer.DefineType == 0)
                    {
                        IList<ReferValueSetInfo> groupList = ReferDao.Instance.GetListFieldGroupSet(refer);
                        for (int i = 0; i < groupList.Count; i++)
                        {
                            // List form: one line per value, with the same text before and after
                            // the tab as the display value and the return value.
                            strXml += groupList[i].ReferValue + "\t" + groupList[i].ReferValue + "\r\n";
                        }
                    }
                    else if (refer.DefineType == 1)//参照类型为树形参照
                    {
                        // Tree form: the header maps the CHANGE, DISPLAY and RETURN names to the
                        // chg, dsp and rtn attributes written on each node below.
                        strXml = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + "\r\n";
                        strXml += "<XML>  <CONFIG><name name=\"CHANGE\" value=\"chg\"/> " + "\r\n";
                        strXml += "<name name =\"DISPLAY\" value=\"dsp\"/>    <name name=\"RETURN\" value=\"rtn\"/>  " + "\r\n";
                        strXml += "<name name=\"DEFAULTHEIGHT\" value=\"0\"/>   " + "\r\n";
                        strXml += "<name name=\"DEFAULTWIDHT\" value=\"0\"/> </CONFIG> " + "\r\n";
                        strXml += "<VALUE>" + "\r\n";
                        IList<ReferValueSetInfo> referValueSetList = ReferDao.Instance.GetListFieldGroupSet(refer);
                        int intIndex = 1;
                        for (int i = 0; i < referValueSetList.Count; i++)
                        {
                            // Values with a null or empty parent become the numbered top-level
                            // tree elements. GetTreeChild then nests their descendants inside
                            // them.
                            if (string.IsNullOrEmpty(referValueSetList[i].ParentReferValue))//顶级节点
                            {
                                string strTreeValue = System.Security.SecurityElement.Escape(referValueSetList[i].ReferValue);
                                strXml += "<tree" + intIndex.ToString() + " dsp=\"" + strTreeValue + "\" rtn=\"" + strTreeValue + "\" chg=\"" + strTreeValue + "\">" + "\r\n";
                                strXml += GetTreeChild(referValueSetList, referValueSetList[i].ReferValue);
                                strXml+="</tree"+intIndex.ToString()+">"+"\r\n";
                                intIndex++;
                            }
                        }
                        strXml += "</VALUE></XML>" + "\r\n";
                    }
                }
                else if (refer.SourceType == 1)
                {
                    //外部参照类型
                    if (refer.DefineType == 0)
                    {
                        //描述类型为列表形式的参照
                    }
                    else if (refer.DefineType == 1)
                    {
                        //描述类型为树形的参照
                    }
                }
            }
            else
            {
                //列名
                string strTableName="",strColumnName="";
                // ReferColumn holds the id of the field map whose column supplies the displayed
                // text.
                FieldMapInfo field = FieldMapDao.Instance.Get(formDrop.ReferColumn);
                if (field == null)
                {
                    throw new WarningException("数据错误，列不存在，或找不到！");
                }
                else
                {
                    strColumnName = field.TrueName;
                    // ReferSourceid is tried first as a table map id. If no table is found, the
                    // field's own table is used instead.
                    TableMapInfo table = TableMapDao.Instance.Get(formDrop.ReferSourceid);
                    if (table == null)
                    {
                        table = TableMapDao.Instance.Get(field.Tableid);
                    }
                    strTableName = table.TrueName;
                    // Reads every row of the table. The result must contain an Id column as well
                    // as the mapped column.
                    DataTable dt = TableMapDao.Instance.GetSqlQueryData("Select Id," + strColumnName + " From " + strTableName);
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Each line is the column text, a tab, then the row id. Here the shown
                        // text differs from the returned value, unlike in the list form above.
                        strXml +=  dr[strColumnName].ToString() + "\t" + dr["id"].ToString() + "\r\n";
                    }
                }
            }
            // Empty when no branch wrote anything, for example for an external reference or a
            // DefineType other than 0 or 1.
            return strXml;
        }
    }
    /// <summary> 
    /// FormImageDao 
    /// </summary> 
    public class FormImageDao : CellTypeDao
    {
        public static readonly FormImageDao Instance = new FormImageDao();
        private FormImageDao() {
        }
        /// <summary>
        /// 获取图片
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        /// <returns></returns>
        public override IList<CellTypeInfo> GetListByPropertyValue(string propertyName, object propertyValue)
        {
            return Instance.GetListByPropertyValue(typeof(FormImageInfo), propertyName, propertyValue);
        }

        /// <summary>
        /// 更改修改，用于编辑界面数据修改到原始对象
        /// </summary>
        /// <param name="sourceItem"></param>
        /// <param name="changeItem"></param>
        /// <returns></returns>
        public FormImageInfo UpdateChange(FormImageInfo sourceItem, FormImageInfo changeItem)
        {
            // Copies Formid together with position, size and picture settings. Every other
            // property of sourceItem keeps its current value.
            sourceItem.Formid = changeItem.Formid;
            sourceItem.X = changeItem.X;
            sourceItem.Y = changeItem.Y;
            sourceItem.Size = changeItem.Size;
            sourceItem.ImageType = changeItem.ImageType;
            sourceItem.IsPicture = changeItem.IsPicture;
            return sourceItem;
        }
    }

    /// <summary> 
    /// FormCodeDao 
    /// </summary> 
    public class FormCodeDao : CellTypeDao
    {
        public static readonly FormCodeDao Instance = new FormCodeDao();
        private FormCodeDao()
        {
        }

        /// <summary>
        /// 更改修改，用于编辑界面数据修改到原始对象
        /// </summary>
        /// <param name="sourceItem"></param>
        /// <param name="changeItem"></param>
        /// <returns></returns>
        public FormCodeInfo UpdateChange(FormCodeInfo sourceItem, FormCodeInfo changeItem)
        {
            // Copies the form, the rule and the cell position only.
            sourceItem.Formid = changeItem.Formid;
            sourceItem.Ruleid = changeItem.Ruleid;
            sourceItem.X = changeItem.X;
            sourceItem.Y = changeItem.Y;
            return sourceItem;
        }
        /// <summary>
        /// 根据规则ID获取编码列表
        /// </summary>
        /// <param name="ruleId"></param>
        /// <returns></returns>
        public IList<CellTypeInfo> GetListByRuleId(Guid ruleId)
        {
            // Limits the query to FormCodeInfo records whose Ruleid matches.
            return Instance.GetListByPropertyValue(typeof(FormCodeInfo), "Ruleid", ruleId);
        }

        public override IList<CellTypeInfo> GetListByPropertyValue(string propertyName, object propertyValue)
        {
            return Instance.GetListByPropertyValue(typeof(FormCodeInfo), propertyName, propertyValue);
        }
        /// <summary>
        /// Sends the deletion to the overload that takes FormCodeInfo's type, so only auto-code
        /// records are targeted.
        /// </summary>
        public override void DeleteGetObject(string propertyName, object propertyValue)
        {
            Instance.DeleteGetObject(typeof(FormCodeInfo), propertyName, propertyValue);
        }
    }
}
