using System;
using System.Collections.Generic;
using PELRILOR.DataAccess;
using PELRILOR.Model;
using PELRILOR.Common;
using System.Xml;
using NHibernate.Criterion;

namespace PELRILOR.BusinessPackage.Dao
{
    public class ReferDao : DataAccess<ReferInfo>
    {
        public static readonly ReferDao Instance = new ReferDao();
        private ReferDao()
        {
        }
        public ReferInfo UpdateChange(ReferInfo sourceItem, ReferInfo changeItem)
        {
            sourceItem.Name = changeItem.Name;
            sourceItem.DefineType = changeItem.DefineType;
            sourceItem.SourceType  = changeItem.SourceType;
            sourceItem.IsDefine = changeItem.IsDefine;
            sourceItem.Expression = changeItem.Expression;
            sourceItem.IdType = changeItem.IdType;
            sourceItem.Oid = changeItem.Oid;
            sourceItem.Formid = changeItem.Formid;
            sourceItem.State = changeItem.State;
            return sourceItem;
        }
       /// <summary>
       /// 取得参照在同表中关联下的所有字段【除了虚字段】
       /// </summary>
       /// <param name="ReferId"></param>
       /// <returns></returns>
        public IList<FieldMapInfo> GetListRefer(Guid ReferId)
        {
            IList<FieldMapInfo> list = new List<FieldMapInfo>();
            IList<ReferTableInfo> listReferTable = ReferTableDao.Instance.GetListByPropertyValue("Referid", ReferId);
            foreach (ReferTableInfo referTable in listReferTable)
            {
                IList<FieldMapInfo> listFieldMap = FieldMapDao.Instance.GetListByTableId2(referTable.Tableid);
                foreach (FieldMapInfo fieldMap in listFieldMap)
                {
                    list.Add(fieldMap);
                }
            }
            return list;
        }
        /// <summary>
        /// 取得参照下的所有字段【除了虚字段】
        /// </summary>
        /// <param name="ReferId"></param>
        /// <returns></returns>
        public IList<FieldMapInfo> GetListReferField(Guid ReferId)
        {
            IList<FieldMapInfo> list = new List<FieldMapInfo>();
            ReferInfo r = this.Get(ReferId);
            if (r==null)
            {
                return list; 
            }
            if (r.SourceType == 0) //固定值取得
            {
                list.Add(new FieldMapInfo(new Guid("20000000-0000-0000-0000-000000000001"), new Guid("00000000-0000-0000-0000-000000000000"),
                                "默认固定参照", "truename", "datatype", 0, 0, "default", 0, 0));
            }
            else
            {
                IList<ReferTableInfo> listReferTable = ReferTableDao.Instance.GetListByPropertyValue("Referid", ReferId);
                foreach (ReferTableInfo referTable in listReferTable)
                {
                    IList<FieldMapInfo> listFieldMap = FieldMapDao.Instance.GetListByTableId2(referTable.Tableid);
                    foreach (FieldMapInfo fieldMap in listFieldMap)
                    {
                        list.Add(fieldMap);
                    }
                }
            }
            return list;
        }
        public void Delete(Guid referId)
        {
            ReferFilterDao.Instance.DeleteGetObject("Referid", referId);
            ReferDataSchemaDao.Instance.DeleteGetObject("Referid", referId);
            ReferSortDao.Instance.DeleteGetObject("Referid", referId);
            ReferTableDao.Instance.DeleteGetObject("Referid", referId);
            this.DeleteGetObject("Id", referId);
        }
        /// <summary>
        /// //0:错误  1:系统参照 2:单位参照
        /// </summary>
        public int GetReferShowType(Guid ReferSourceid,short ReferSource)
        {
            if (ReferSource==1) //Refer
            {
                ReferInfo info = Get(ReferSourceid);
                if (info == null) return 0;
                if (info.DefineType != 0) return 2;
                return 1;
            }
            else //TableMap
            {
                TableMapInfo info = TableMapDao.Instance.Get(ReferSourceid);
                if (info == null) return 0;
                if (info.DefineType != 0) return 2;
                return 1;
            }
        }
        public IList<ReferInfo> GetListByBusinessPackage(Guid businessPackageId)
        {
            return GetListByPropertyValue("IdType", short.Parse("1"), "Oid", businessPackageId);
        }
        public IList<ReferInfo> GetListByDataSource(Guid dataSourceId)
        {
            return GetListByPropertyValue("IdType", short.Parse("2"), "Oid", dataSourceId);
        }

        public IList<ReferInfo> GetList(string sqlWhere)
        {
            IList<ICriterion> list = new List<ICriterion>();
            list.Add(Expression.Sql(sqlWhere));
            return Instance.GetListByCustom(list, null);
        }
        /************************固定参照操作*************************/
        public IList<ReferValueSetInfo> GetListFieldGroupSet(ReferInfo refer)
        {
            IList<ReferValueSetInfo> list = new List<ReferValueSetInfo>();
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(refer.Expression);
            XmlNodeList nodeList = xmlDoc.SelectNodes("document/multnode[@id='" + refer.Id + "']/row");
            foreach (XmlNode node in nodeList)
            {
                if (node.Attributes.Count == 3)
                {
                    ReferValueSetInfo fg = new ReferValueSetInfo();
                    fg.ReferId = refer.Id;
                    fg.ReferValue = node.Attributes[0].Value;
                    fg.ParentReferValue = node.Attributes[1].Value;
                    fg.OrderNo = short.Parse(node.Attributes[2].Value);
                    list.Add(fg);
                }
            }
            return list;
        }
        /// <summary>
        /// 取得固定参照的 XML 存储结构
        /// </summary>
        /// <returns></returns>
        private string GetReferValueSetXML(ReferInfo refer,IList<ReferValueSetInfo> referValueSetList)
        {
            string ret = "<?xml version=\"1.0\" encoding=\"UTF-16\" ?>\r\n";
            ret += "<document>\r\n";
            ret += "<multnode id=\"" + refer.Id + "\" name=\"" + System.Security.SecurityElement.Escape(refer.Name) + "\">\r\n";
            foreach (ReferValueSetInfo fg in referValueSetList)
            {
                ret += "<row ReferValue=\"" + System.Security.SecurityElement.Escape(fg.ReferValue) + "\" ParentReferValue=\"" + System.Security.SecurityElement.Escape(fg.ParentReferValue) + "\" OrderNo=\"" +
                       fg.OrderNo + "\">";
                ret += "</row>\r\n";
            }
            ret += "</multnode>\r\n";
            ret += "</document>";
            return ret;
        }
        /// <summary>
        /// 保存主表信息
        /// </summary>
        /// <param name="item"></param>
        public override void Save(ReferInfo item)
        {
            ReferInfo rf = Get(item.Id);
            if (rf == null)
            {
                AddItem(item);
            }
            else
            {
                rf = UpdateChange(rf, item);
                base.Update(rf);
            }
        }
        public void Save(ReferInfo item, IList<ReferValueSetInfo> referValueSetList)
        {
            item.Expression = GetReferValueSetXML(item, referValueSetList);
            ReferInfo rf = Instance.Get(item.Id);
            if (rf == null)
            {
                Add(item);
            }
            else
            {
                rf.Formid = item.Formid;
                rf.IdType = item.IdType;
                rf.IsDefine = item.IsDefine;
                rf.Name = item.Name;
                rf.Oid = item.Oid;
                rf.DefineType = item.DefineType;
                rf.SourceType = item.SourceType;
                rf.State = item.State;
                rf.Expression = item.Expression;
                Update(rf);
            }
        }
        /***************CellView调用*************/
        /// <summary>
        /// 取得XML文本格式的固定参照数据
        /// </summary>
        /// <returns></returns>
        public string GetReferFixedDataList(ReferInfo refer)
        {
            string ret = "";
            IList<ReferValueSetInfo> list = Instance.GetListFieldGroupSet(refer);
            for (int i = 0; i < list.Count; i++)
            {
                ret += list[i].ReferValue + "\t" + list[i].ReferValue + "\r\n";
            }
            return ret;
        }
        /// <summary>
        /// 取得XML格式的固定参照数据  Tree
        /// </summary>
        /// <returns></returns>
        public string GetReferFixedDataTree(ReferInfo refer)
        {
            string ret = "";
            ret = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n";
            ret += "<XML>  <CONFIG><name name=\"CHANGE\" value=\"chg\"/> \r\n";
            ret += "<name name =\"DISPLAY\" value=\"dsp\"/>    <name name=\"RETURN\" value=\"rtn\"/>  \r\n";
            ret += "<name name=\"DEFAULTHEIGHT\" value=\"0\"/>   \r\n";
            ret += "<name name=\"DEFAULTWIDHT\" value=\"0\"/> </CONFIG> \r\n";
            ret += "<VALUE>\r\n";
            IList<ReferValueSetInfo> list = Instance.GetListFieldGroupSet(refer);
            int tree = 1;
            for (int i = 0; i < list.Count; i++)
            {
                if (string.IsNullOrEmpty(list[i].ParentReferValue))
                {
                    string value = System.Security.SecurityElement.Escape(list[i].ReferValue);
                    ret += "<tree" + tree.ToString() + " dsp=\"" + value + "\" rtn=\"" + value + "\" chg=\"" + value + "\">\r\n";
                    ret += GetTreeChild(list,list[i].ReferValue);
                    ret += "</tree" + tree.ToString() + ">\r\n";
                    tree++;
                }
            }
            ret += "</VALUE></XML>\r\n";
            return ret;
        }
        private string GetTreeChild(IList<ReferValueSetInfo> referValueSetList,string parentValue)
        {
            int tree = 1;
            string ret="";
            for (int i = 0; i < referValueSetList.Count; i++)
            {
                if (referValueSetList[i].ParentReferValue == parentValue)
                {
                    string value = System.Security.SecurityElement.Escape(referValueSetList[i].ReferValue);
                    ret += "<subtree" + tree.ToString() + " dsp=\"" + value + "\" rtn=\"" + value + "\" chg=\"" + value + "\">\r\n";
                    ret += GetTreeChild(referValueSetList, referValueSetList[i].ReferValue);
                    ret += "</subtree" + tree.ToString() + ">\r\n";
                    tree++;
                }
            }
            return ret;
        }
        public bool ExistReferName(string referName, Guid referId) //已存在参照的名称
        {
            IList<ICriterion> list = new List<ICriterion>();
            list.Add(Expression.Sql("Id <>'" + referId + "'"));
            list.Add(Expression.Eq("Name", referName));
            return GetListByCustom(list, null).Count != 0;
        }
        public bool DeleteTableCheck(Guid tableId)
        {
            return ReferTableDao.Instance.GetListByPropertyValue("Tableid", tableId).Count>0;
        }
        public bool ExistFieldChild(Guid fieldId)
        {
            if (ReferDataSchemaDao.Instance.ExistFieldChild(fieldId)) return true;
            if (ReferFilterDao.Instance.ExistFieldChild(fieldId)) return true;
            if (ReferSortDao.Instance.ExistFieldChild(fieldId)) return true;
            return false;
        }
        public bool CheckTableIsUse(Guid formId,Guid tableId)
        {
            IList<ReferTableInfo> list = ReferTableDao.Instance.GetListByPropertyValue("Tableid", tableId);
            return list.Count > 1;
        }
    }
}
