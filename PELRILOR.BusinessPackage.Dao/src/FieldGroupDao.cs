using System;
using System.Collections.Generic;
using System.Xml;
using NHibernate.Criterion;
using PELRILOR.DataAccess;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary>
    /// 字段组DAO:组内各项(FieldGroupSetInfo)以XML存于 ExpValue,与固定参照(ReferDao)的存法相同
    /// </summary>
    public class FieldGroupDao : DataAccess<FieldGroupInfo>
    {
        public static readonly FieldGroupDao Instance = new FieldGroupDao();
        private FieldGroupDao()
        {
        }

        public IList<FieldGroupSetInfo> GetListFieldGroupSet(Guid fieldGroupId)
        {
            FieldGroupInfo fg = Get(fieldGroupId);
            if (fg == null) return new List<FieldGroupSetInfo>();
            return GetListFieldGroupSet(fg);
        }

        public IList<FieldGroupSetInfo> GetListFieldGroupSet(FieldGroupInfo fieldGroup)
        {
            IList<FieldGroupSetInfo> list = new List<FieldGroupSetInfo>();
            if (string.IsNullOrEmpty(fieldGroup.ExpValue)) return list;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(fieldGroup.ExpValue);
            foreach (XmlNode node in xmlDoc.SelectNodes("document/multnode[@id='" + fieldGroup.Id + "']/row"))
            {
                FieldGroupSetInfo fgs = new FieldGroupSetInfo();
                fgs.Id = fieldGroup.Id;
                fgs.Name = node.Attributes["Name"].Value;
                fgs.GroupType = short.Parse(node.Attributes["GroupType"].Value);
                fgs.OperSign = short.Parse(node.Attributes["OperSign"].Value);
                fgs.Value1 = node.Attributes["Value1"].Value;
                fgs.Value2 = node.Attributes["Value2"].Value;
                list.Add(fgs);
            }
            return list;
        }

        private string GetFieldGroupSetXML(FieldGroupInfo fieldGroup, IList<FieldGroupSetInfo> fieldGroupSetList)
        {
            string ret = "<?xml version=\"1.0\" encoding=\"UTF-16\" ?>\r\n<document>\r\n";
            ret += "<multnode id=\"" + fieldGroup.Id + "\" name=\"" + System.Security.SecurityElement.Escape(fieldGroup.Name) + "\">\r\n";
            foreach (FieldGroupSetInfo fgs in fieldGroupSetList)
            {
                ret += "<row Name=\"" + System.Security.SecurityElement.Escape(fgs.Name) + "\" GroupType=\"" + fgs.GroupType + "\" OperSign=\"" + fgs.OperSign
                    + "\" Value1=\"" + System.Security.SecurityElement.Escape(fgs.Value1 ?? "") + "\" Value2=\"" + System.Security.SecurityElement.Escape(fgs.Value2 ?? "") + "\"></row>\r\n";
            }
            return ret + "</multnode>\r\n</document>";
        }

        /// <summary>
        /// fieldIds为逗号分隔、带单引号的字段ID列表
        /// </summary>
        public IList<FieldGroupInfo> GetListByField(string fieldIds)
        {
            List<object> ids = new List<object>();
            foreach (string part in (fieldIds ?? "").Split(','))
            {
                string value = part.Trim().Trim('\'');
                if (value.Length > 0) ids.Add(new Guid(value));
            }
            IList<ICriterion> list = new List<ICriterion>();
            list.Add(Expression.In("Fieldid", ids.ToArray()));
            return GetListByCustom(list, null);
        }

        public void Save(FieldGroupInfo item, IList<FieldGroupSetInfo> fieldGroupSetList)
        {
            item.ExpValue = GetFieldGroupSetXML(item, fieldGroupSetList);
            FieldGroupInfo fg = Get(item.Id);
            if (fg == null)
            {
                AddItem(item);
            }
            else
            {
                base.Update(UpdateChange(fg, item));
            }
        }

        public FieldGroupInfo UpdateChange(FieldGroupInfo sourceItem, FieldGroupInfo changeItem)
        {
            sourceItem.Name = changeItem.Name;
            sourceItem.Fieldid = changeItem.Fieldid;
            sourceItem.Oid = changeItem.Oid;
            sourceItem.IdType = changeItem.IdType;
            sourceItem.GroupType = changeItem.GroupType;
            sourceItem.ExpValue = changeItem.ExpValue;
            return sourceItem;
        }
    }
}
