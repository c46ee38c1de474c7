using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using NHibernate.Criterion;
using PELRILOR.Model;
using PELRILOR.DataAccess;
using PELRILOR.Common.Exceptions;

using PELRILOR.SysManager.Model;
using PELRILOR.SysManager.DataContext;


namespace PELRILOR.BusinessPackage.Dao
{
    public class FormRecordDao : DataAccess<FormRecordInfo>
    {
        static log4net.ILog log = log4net.LogManager.GetLogger(typeof(FormRecordDao));

        #region	Static instance
        public static readonly FormRecordDao Instance = new FormRecordDao();
        private FormRecordDao()
        {
        }
        #endregion
        
        public string GetFieldSort(FormParentFieldInfo item)
        {
            string whereStr = "";
            switch (item.Id.ToString())
            {
                case "10000000-0000-0000-0000-000000000001": //登记日期
                    whereStr = "FormRecord.CreateDate";
                    break;
                case "10000000-0000-0000-0000-000000000002": //登记人
                    whereStr = "FormRecord.CreUserName";
                    break;
                case "10000000-0000-0000-0000-000000000003": //修改日期
                    whereStr = "FormRecord.UpdateDate";
                    break;
                case "10000000-0000-0000-0000-000000000004": //修改人
                    whereStr = "FormRecord.UpdateUserName";
                    break;
            }

            if (string.IsNullOrEmpty(whereStr))
            {
                return whereStr;
            }

            //排序方式
            switch (item.SortType)
            {
                case 0: whereStr += " ASC"; break;
                case 1: whereStr += " DESC"; break;
            }

            return whereStr;
        }

        public string GetField(FormParentFieldInfo item)
        {
            string whereStr = "";
            switch (item.Id.ToString())
            {
                case "10000000-0000-0000-0000-000000000001": //登记日期
                    whereStr = MakeQuery.CreateMakeQuery(PELRILOR.Model.DataBaseType.MSSQL).MakeCondition((PELRILOR.Model.OpSignType)(int)item.OperSign, item.Value, item.Value2, "FormRecord", "CreateDate", "datetime");
                    break;
                case "10000000-0000-0000-0000-000000000002": //登记人
                    whereStr = MakeQuery.CreateMakeQuery(PELRILOR.Model.DataBaseType.MSSQL).MakeCondition((PELRILOR.Model.OpSignType)(int)item.OperSign, item.Value, item.Value2, "FormRecord", "CreUserName", "nvarchar");
                    break;
                case "10000000-0000-0000-0000-000000000003": //修改日期
                    whereStr = MakeQuery.CreateMakeQuery(PELRILOR.Model.DataBaseType.MSSQL).MakeCondition((PELRILOR.Model.OpSignType)(int)item.OperSign, item.Value, item.Value2, "FormRecord", "UpdateDate", "datetime");
                    break;
                case "10000000-0000-0000-0000-000000000004": //修改人
                    whereStr = MakeQuery.CreateMakeQuery(PELRILOR.Model.DataBaseType.MSSQL).MakeCondition((PELRILOR.Model.OpSignType)(int)item.OperSign, item.Value, item.Value2, "FormRecord", "UpdateUserName", "nvarchar");
                    break;
            }
            return whereStr;
        }

        public void GetFormRecordField(ref IList<FormParentFieldInfo> formParentFieldList)
        {
            formParentFieldList.Add(new FormParentFieldInfo(new Guid("10000000-0000-0000-0000-000000000001"), "登记日期", "", 0, "datetime"));
            formParentFieldList.Add(new FormParentFieldInfo(new Guid("10000000-0000-0000-0000-000000000002"), "登记人", "", 0, "nvarchar(50)"));
            formParentFieldList.Add(new FormParentFieldInfo(new Guid("10000000-0000-0000-0000-000000000003"), "修改日期", "", 0, "datetime"));
            formParentFieldList.Add(new FormParentFieldInfo(new Guid("10000000-0000-0000-0000-000000000004"), "修改人", "", 0, "nvarchar(50)"));
        }

        public string GetTrueNameByName(string name)
        {
            string trueName = "";
            switch (name)
            {
                case "登记日期":
                    trueName = "FormRecord.[CreateDate]";
                    break;
                case "登记人":
                    trueName = "FormRecord.[CreateUser]";
                    break;
                case "修改日期":
                    trueName = "FormRecord.[UpdateDate]";
                    break;
                case "修改人":
                    trueName = "FormRecord.[UpdateUser]";
                    break;
                case "状态":
                    trueName = "FormRecord.[LockState]";
                    break;
            }
            return trueName;
        }

        public void Save(Guid parentId, PersonInfo user, Guid formId, string cellXML, string sign)
        {
            FormRecordInfo formRecord = Instance.Get(parentId);
            OrganizationInfo orgInfo =null;
            try
            {
                orgInfo = DaoHelper.Context.PersonInfo.Single(a => a.Userid == parentId).OrganizationInfo;
            }
            catch (InvalidOperationException)
            {               
            }
            catch (Exception e)
            { throw e; }           
            
            if (formRecord == null)
            {
                if (orgInfo == null)
                {
                    formRecord = new FormRecordInfo(parentId, formId, user.Deptid, user.Userid, DateTime.Now, "bumen", user.RealName, "index", cellXML, user.Userid, user.RealName, 0, Guid.Empty, "openuser", 0, DateTime.Now, 0);
                }
                else
                {
                    formRecord = new FormRecordInfo(parentId, formId, user.Deptid, user.Userid, DateTime.Now, orgInfo.Name, user.RealName, "index", cellXML, user.Userid, user.RealName, 0, Guid.Empty, "openuser", 0, DateTime.Now, 0);
                }
                
                formRecord.Signature = sign;
                Instance.AddItem(formRecord);
            }
            else
            {
                if (cellXML != "<?xml version=\"1.0\" encoding=\"UTF-8\" ?><document></document>")
                {
                    formRecord.CellXml = cellXML;
                }
                else
                {
                    log.Info("CellXml中无数据，未更改数据库xml的值!" + cellXML);
                }

                formRecord.FrIndex = "index";
                formRecord.UpdateDate = DateTime.Now;
                formRecord.UpdateUser = user.Userid;
                formRecord.UpdateUserName = user.RealName;

                if (formRecord.State == 2)//归档状态
                {
                    formRecord.State = 0;
                    formRecord.Signature = sign;
                }
                Instance.Update(formRecord);
            }
        }
        /// <summary>
        /// 删除表单填写记录
        /// </summary>
        /// <param name="frId"></param>
        public void Delete(Guid frId)
        {
            Instance.DeleteGetObject("Id", frId);
        }

        /// <summary>
        /// 反作废表单
        /// </summary>
        /// <param name="frId"></param>
        public void UnInvalidRecord(Guid frId)
        {
            FormRecordInfo formRecord = Get(frId);
            if (formRecord != null && formRecord.LockState == 1)
            {
                DataSet userFunSaveQuery = UserFunctionsDao.Instance.GetUserFunSaveQuery(formRecord.FormId, Guid.Empty, null, 0);
                DataSet userFunSaveResultQuery = UserFunctionsDao.Instance.GetUserFunSaveQuery(formRecord.FormId, frId, null, 0);
                SaveFunctions saveFun = new SaveFunctions();
                saveFun.UserFunctionSave(userFunSaveQuery, userFunSaveResultQuery, formRecord.FormId, 0, "");
                IList<TableMapInfo> tableList = TableMapDao.Instance.GetFormTable(formRecord.FormId);
                foreach (TableMapInfo item in tableList)
                {
                    TableMapDao.Instance.ExecuteSql(@"Update " + item.TrueName + @" Set State = 0 Where FrId='" + frId + "'");
                }
                formRecord.LockState = 0;
                formRecord.UpdateDate = DateTime.Now;
                base.Update(formRecord);
            }
        }
        /// <summary>
        /// 作废表单
        /// </summary>
        /// <param name="frId"></param>
        public void InvalidRecord(Guid frId)
        {
            FormRecordInfo formRecord = Get(frId);
            if (formRecord != null && formRecord.LockState != 1)
            {
                try
                {
                    DataSet userFunSaveQuery = UserFunctionsDao.Instance.GetUserFunSaveQuery(formRecord.FormId, frId, null, 0);
                    DataSet userFunSaveResultQuery = UserFunctionsDao.Instance.GetUserFunSaveQuery(formRecord.FormId, Guid.Empty, null, 0);
                    SaveFunctions saveFun = new SaveFunctions();
                    saveFun.UserFunctionSave(userFunSaveQuery, userFunSaveResultQuery, formRecord.FormId, 0, "");
                    IList<TableMapInfo> tableList = TableMapDao.Instance.GetFormTable(formRecord.FormId);
                    foreach (TableMapInfo item in tableList)
                    {
                        TableMapDao.Instance.ExecuteSql(@"Update " + item.TrueName + @" Set State = 1 Where FrId='" + frId + "'");
                    }
                    formRecord.LockState = 1;
                    formRecord.UpdateDate = DateTime.Now;
                    base.Update(formRecord);
                }
                catch (Exception ex)
                {
                    throw new WarningException("作废失败！", ex);
                }
            }
        }
        
        public FormRecordInfo UpdateChange(FormRecordInfo sourceItem, FormRecordInfo changeItem)
        {
            sourceItem.CreateDept = changeItem.CreateDept;
            sourceItem.CreateUser = changeItem.CreateUser;
            sourceItem.CreateDate = changeItem.CreateDate;
            sourceItem.CreDeptName = changeItem.CreDeptName;
            sourceItem.CreUserName = changeItem.CreUserName;
            sourceItem.FrIndex = changeItem.FrIndex;
            sourceItem.FormId = changeItem.FormId;
            sourceItem.CellXml = changeItem.CellXml;
            sourceItem.UpdateUser = changeItem.UpdateUser;
            sourceItem.UpdateUserName = changeItem.UpdateUserName;
            sourceItem.OpenState = changeItem.OpenState;
            sourceItem.OpenUser = changeItem.OpenUser;
            sourceItem.OpenUserName = changeItem.OpenUserName;
            sourceItem.LockState = changeItem.LockState;
            sourceItem.UpdateDate = changeItem.UpdateDate;
            sourceItem.State = changeItem.State;
            return sourceItem;

        }
    }
}
