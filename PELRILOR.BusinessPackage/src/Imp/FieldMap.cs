using System;
using System.Text;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using Microsoft.CSharp;
using PELRILOR.Model;
using PELRILOR.BusinessPackage.Dao;
using PELRILOR.BusinessPackage;
using PELRILOR.Common.Exceptions;

namespace PELRILOR.BusinessPackage.Imp
{
    [System.EnterpriseServices.Transaction(System.EnterpriseServices.TransactionOption.Required)]
    public class FieldMap : MarshalByRefObject, IFieldMap
    {
        private static FieldMapDao Dal = FieldMapDao.Instance;
        #region IFieldMap Members

        public IList<FieldMapInfo> GetList(string propertyName, object propertyValue)
        {
            return Dal.GetListByPropertyValue(propertyName, propertyValue);
        }

        public FieldMapInfo GetInfo(string propertyName, object propertyValue)
        {
            return Dal.Get(propertyName, propertyValue);
        }

        public bool ExistFieldName(Guid tableId, Guid fieldId, string name)
        {
            return Dal.ExistFieldName(name, tableId, fieldId);
        }

        public string Get(Guid fieldId)
        {
            // Goes through getInstance, so the loaded field also becomes CurrentInstanceInfo.
            FieldMapInfo s = this.getInstance(fieldId);

            return s.Name;
        }

        public string Get(Guid businessId, string filedName,Guid tableId)
        {
           // Matches on business, table and field name together and returns that record's Name.
           return Dal.Get("BusinessId", businessId, "TableId", tableId, "FieldName", filedName).Name;
        }

        #endregion

        #region IBaseFieldMap Members

        public bool SqlFilter(String inText)
        {
            // A word counts only when a space sits on one side of it: '1 or 2' matches through '
            // or', while 'order' alone does not. Matching ignores case because the input is
            // lowercased, and null returns false.
            String notAllow = "and|exec|insert|select|delete|update|chr|mid|master|or|truncate|char|declare|join";
            if (inText == null)
                return false;
            else
            {
                foreach (String i in notAllow.Split('|'))
                {
                    if (inText.ToLower().IndexOf(i + " ") > -1 || inText.ToLower().IndexOf(" " + i) > -1)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public bool ExpressionValid(string expr)
        {
            StringBuilder ErrInfo = new StringBuilder();
            // Turns single = into C# ==, then repairs what the doubling broke: a>=1 becomes a>==1
            // and back to a>=1, and a==1 becomes a====1 and back to a==1.
            expr = expr.Replace("=","==").Replace("<==","<=").Replace(">==",">=").Replace("!==","!=").Replace("====","==");
            // Wraps the expression in a method that returns its value as a string, so only text
            // that is valid as a C# expression compiles.
            string exp = "using System;\r\n" +
                         "class MyClass{\r\n" +
                         "   public string GetResult(){\r\n" +
                         "      // 对bool变量计算\r\n" +
                         "      return (" + expr + ").ToString();\r\n" +
                         "   }\r\n" +
                         "}\r\n";
            CodeCompiler.Compile(new string[0],exp, "");
            // Every compiler message is collected, and any message at all raises a
            // WarningException with the joined text instead of returning a result.
            foreach (string s in CodeCompiler.ErrorMessage)
            {
                ErrInfo.Append(s + "\r\n");
            }
            if (ErrInfo.Length > 0)
            {
                throw new WarningException(ErrInfo.ToString());
            }
            return Convert.ToBoolean(CodeCompiler.Message);
        }

        public ArrayList ExpressionSplit(string expr)
        {
            // The separator set starts with | at index 0, and the > 0 test below excludes that
            // index, so | itself never splits text and stays inside tokens.
            string pt = "|+|-|*|/|^|(|)|=|>|<| |";
            string wd = "|并且|或者|形如|属于|介于|不满足|";
            ArrayList ret = new ArrayList();
            StringBuilder sb = new StringBuilder();
            for (int n = 0; n < expr.Length; n++)
            {
                // An operator or parenthesis flushes the pending word and becomes a token of its
                // own, while a space flushes and is dropped. Example: (a+b) yields (, a, +, b, ).
                if (pt.IndexOf(expr[n]) > 0)
                {
                    if (sb.Length > 0)
                    {
                        ret.Add(sb.ToString());
                        sb.Remove(0, sb.Length);
                    }
                    if (expr[n] != ' ')
                        ret.Add(expr[n].ToString());
                }
                else sb.Append(expr[n]);

                // Emits the pending text as soon as it plus | occurs in wd. For example, after a
                // space, 并且 is emitted once both characters are read, and a lone 且 also qualifies
                // because it ends a listed word. The > 0 test keeps an empty buffer from matching
                // the leading | at index 0.
                if (wd.IndexOf(sb.ToString() + "|") > 0)//存在联合词
                {
                    ret.Add(sb.ToString());
                    sb.Remove(0, sb.Length);
                }
            }
            return ret;
        }

        public bool ConditionValid(string expr)
        {
            return true;
        }
        #endregion

        #region IFieldMap Members


        public string Translate(string field)
        {
            return "";
        }

        #endregion

        #region ISingleCommand<FieldMapInfo> Members

        FieldMapInfo _FieldMap;

        public FieldMapInfo CurrentInstanceInfo
        {
            set
            {
                _FieldMap = value;
            }
            get
            {
                return _FieldMap;
            }
        }

        public FieldMapInfo getInstance(object Id)
        {
            _FieldMap = Dal.Get(Id);
            return _FieldMap;
        }

        public void Add(FieldMapInfo item)
        {
            Dal.AddItem(item);
        }

        public void Save(FieldMapInfo item)
        {
            // Works as an upsert by ID: an unknown ID is inserted as given, while an existing row
            // is merged with the incoming values through UpdateChange and then updated.
            FieldMapInfo obj = Dal.Get(item.Id);
            if (obj == null)
            {
                Dal.AddItem(item);
            }
            else
            {
                obj = Dal.UpdateChange(obj, item);
                Dal.Update(obj);
            }
        }

        public void Remove(FieldMapInfo item)
        {
            Dal.Delete(item);
        }
        #endregion

        #region IDoubleCommand<FieldMapInfo> Members

        public void Add(IEnumerable<FieldMapInfo> items)
        {
            Dal.AddItem(items);
        }

        public void Save(IEnumerable<FieldMapInfo> items)
        {
            // Unlike the single-item Save, the collection overload hands the items straight to the
            // DAO without the lookup and merge.
            Dal.Save(items);
        }

        public void Remove(IEnumerable<FieldMapInfo> items)
        {
            Dal.Delete(items);
        }

        #endregion

        #region ICommand<FieldMapInfo> Members

        public IList<FieldMapInfo> GetAll()
        {
            return Dal.GetAll();
        }

        #endregion

        #region ISingleEdit<FieldMapInfo> Members

        public void Delete(Guid fieldId)
        {
            // Deletes by matching the Id property rather than by passing an entity.
            Dal.DeleteGetObject("Id", fieldId);
        }

        public void Update(FieldMapInfo item)
        {
            Dal.Update(item);
        }

        public void Update(IEnumerable<FieldMapInfo> data)
        {
            Dal.Update(data);
        }

        #endregion

        #region IFieldMap Members

        public string GetCellDataType(string cellType)
        {
            return FieldMapDao.Instance.GetCellDataType(cellType);
        }

        public IList<FieldMapInfo> GetListWithCalculate(Guid tableId)
        {
            return Dal.GetListByTableId23(tableId);
        }

        #endregion

        #region IFieldMap Members


        public IList<FieldMapInfo> GetDataListByTableId(Guid tableId)
        {
            return Dal.GetDataListByTableId(tableId);
        }

        #endregion
        

        #region IFieldMap Members


        public IList<FieldMapInfo> GetListByTableId(Guid tableId)
        {
            // Returns the same list as GetDataListByTableId.
            return GetDataListByTableId(tableId);
        }

        public IList<FieldMapInfo> GetCalculateListByTableId(Guid tableId)
        {
            return Dal.GetCalculateListByTableId(tableId);
        }

        public IList<FieldMapInfo> GetListByTableId2(Guid tableId)
        {
           return Dal.GetListByTableId2(tableId);
        }

        public IList<FieldMapInfo> GetListByTableId3(Guid tableId)
        {
            return Dal.GetListByTableId3(tableId);
        }

        public IList<FieldMapInfo> GetListByTableId23(Guid tableId)
        {
            return Dal.GetListByTableId23(tableId);
        }
        #endregion

        #region IFieldMap Members
        public bool DelFieldCheck(Guid fieldId, Guid tableId)
        {
            // With no form given, Guid.Empty is passed as the form ID.
            return Dal.DelFieldCheck(fieldId, tableId, Guid.Empty);
        }
        public bool DelFieldCheck(Guid fieldId, Guid tableId, Guid formId)
        {
            return Dal.DelFieldCheck(fieldId, tableId, formId);
        }
        #endregion

        #region IFieldMap Members


        public string GetFieldLength()
        {
            // Read from FormCellDao rather than the field DAO.
            return FormCellDao.Instance.GetFieldLength();
        }

        #endregion
    }
}
