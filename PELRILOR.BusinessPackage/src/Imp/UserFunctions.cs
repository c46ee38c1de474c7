/*
 * Runs user-defined form functions and answers the DAO-backed create, read, update and delete
 * calls for their definitions. ExeUserFunction(formId, dr, sys) reads an escaped function name
 * from the row, loads the definition, and hands it to the second ExeUserFunction overload. That
 * overload picks a data source (a mapped table, a custom query or a data reference), gathers WHERE
 * fragments and sort keys, and runs one SELECT. It returns the data as blank-line-joined text,
 * tab-separated value/id lines or an XML tree document. ExeEnvFunction supplies environment values
 * (current user, company, server time) through the same row's "results" column, and both filter
 * builders call it. The static Dal and log are shared by every instance, while _UserFunctions is
 * per instance and only written by getInstance and the property setter.
 */
using System;
using System.Collections.Generic;
using System.Text;
using PELRILOR.BusinessPackage.Dao;
using PELRILOR.Model;
using PELRILOR.Common;
using System.Data;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using PELRILOR.Common.Exceptions;
using System.Xml;
using System.Linq;

namespace PELRILOR.BusinessPackage.Imp
{
    /// <summary>
    /// 用户函数表相关信息
    /// </summary>
    [System.EnterpriseServices.Transaction(System.EnterpriseServices.TransactionOption.Required)]
    public class UserFunctions : MarshalByRefObject, IUserFunctions
    {
        /// <summary>
        /// Single DAO instance shared by all UserFunctions objects; the plain CRUD and list methods
        /// forward to it unchanged and add no checks of their own.
        /// </summary>
        private static UserFunctionsDao Dal = UserFunctionsDao.Instance;
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(UserFunctions));

        /// <summary>
        /// Backing field for CurrentInstanceInfo; getInstance overwrites it on each call, and no
        /// other method in this class reads it.
        /// </summary>
        private UserFunctionsInfo _UserFunctions;
        /// <summary>
        /// 当前 实体对象
        /// </summary>
        public UserFunctionsInfo CurrentInstanceInfo
        {
            get { return _UserFunctions; }
            set { _UserFunctions = value; }
        }
        #region IUserFunctions 成员
        /// <summary>
        /// 根据Id获得一个对象
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public UserFunctionsInfo getInstance(object Id)
        {
            // Stores whatever Dal.Get returned before returning it, so CurrentInstanceInfo
            // afterwards reflects the latest lookup, whether or not a record was found.
            _UserFunctions = Dal.Get(Id);
            return _UserFunctions;
        }
        /// <summary>
        /// 增加实体
        /// </summary>
        /// <param name="item"></param>
        public void Add(UserFunctionsInfo item)
        {
            // The single-item Add, Save, Remove and Update members and their IEnumerable overloads
            // all pass straight to the DAO overload of matching shape, so any validation or
            // transaction behaviour comes from Dal.
            Dal.AddItem(item);
        }
        /// <summary>
        /// 保存实体（新建或修改保存）
        /// </summary>
        /// <param name="item"></param>
        public void Save(UserFunctionsInfo item)
        {
            Dal.Save(item);
        }
        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="item"></param>
        public void Remove(UserFunctionsInfo item)
        {
            Dal.Delete(item);
        }
        /// <summary>
        /// 添加对象集合
        /// </summary>
        /// <param name="items">对象集合</param>
        public void Add(IEnumerable<UserFunctionsInfo> items)
        {
            Dal.AddItem(items);
        }
        /// <summary>
        /// 保存对象集合（新建或修改保存）
        /// </summary>
        /// <param name="items">对象集合</param>
        public void Save(IEnumerable<UserFunctionsInfo> items)
        {
            Dal.Save(items);
        }
        /// <summary>
        /// 删除对象集合
        /// </summary>
        /// <param name="items"> 对象集合</param>
        public void Remove(IEnumerable<UserFunctionsInfo> items)
        {
            Dal.Delete(items);
        }
        /// <summary>
        /// 查询全部实体对象
        /// </summary>
        /// <returns>IList(UserFunctionsInfo) 集合对象</returns>
        public IList<UserFunctionsInfo> GetAll()
        {
            return Dal.GetAll();
        }

        /// <summary>
        /// 更新方法
        /// </summary>
        /// <param name="item">更新实体</param>
        public void Update(UserFunctionsInfo item)
        {
            Dal.Update(item);
        }

        /// <summary>
        /// 更新方法
        /// </summary>
        /// <param name="items">更新实体集合</param>
        public void Update(IEnumerable<UserFunctionsInfo> items)
        {
            Dal.Update(items);
        }
        /// <summary>
        /// 删除函数
        /// </summary>
        /// <param name="funId">函数ID</param>
        public void Delete(Guid funId)
        {
            // Deletes by id through DeleteUserFunction rather than through the entity-based Delete
            // used by Remove.
            Dal.DeleteUserFunction(funId);
        }

        /// <summary>
        /// 获得参照列表函数
        /// </summary>
        /// <param name="referId">参照ID</param>
        /// <returns>函数列表</returns>
        public IList<UserFunctionsInfo> GetReferUserFunList(Guid referId)
        {
            return Dal.GetReferUserFunList(referId);
        }
        /// <summary>
        /// 获得指定表单创建权限函数列表
        /// </summary>
        /// <param name="formId">表单ID</param>
        /// <returns>函数列表</returns>
        public IList<UserFunctionsInfo> GetRightUserFunList(Guid formId)
        {
            return Dal.GetRightUserFunList(formId);
        }
        /// <summary>
        /// 获得RFV种类的函数
        /// </summary>
        /// <param name="formId">表单ID</param>
        /// <returns>获得RFV种类的函数列表</returns>
        public IList<UserFunctionsInfo> GetRFVUserFunList(Guid formId)
        {
            return Dal.GetRFVUserFunList(formId);
        }
        /// <summary>
        /// 缺省值获得函数列表
        /// </summary>
        /// <param name="formId">表单ID</param>
        /// <returns>函数列表</returns>
        public IList<UserFunctionsInfo> GetNotFillUserFunList(Guid formId)
        {
            // The "not fill" list is served by the DAO's GetValueUserFunList query, not by a
            // method of the same name.
            return Dal.GetValueUserFunList(formId);
        }
        /// <summary>
        /// 获得自动填写种类的函数
        /// </summary>
        /// <param name="formId">表单ID</param>
        /// <returns>获得自动填写种类的函数列表</returns>
        public IList<UserFunctionsInfo> GetFillUserFunList(Guid formId)
        {
            return Dal.GetFillUserFunList(formId);
        }
        /// <summary>
        /// 获得查询种类的函数
        /// </summary>
        /// <param name="formId">表单ID</param>
        /// <returns>获得查询种类的函数列表</returns>
        public IList<UserFunctionsInfo> GetQueryUserFunList(Guid formId)
        {
            return Dal.GetQueryUserFunList(formId);
        }
        /// <summary>
        /// 获得保存种类的函数
        /// </summary>
        /// <param name="formId">表单ID</param>
        /// <returns>获得保存种类的函数列表</returns>
        public IList<UserFunctionsInfo> GetSaveUserFunList(Guid formId)
        {
            return Dal.GetSaveUserFunList(formId);
        }
        /// <summary>
        /// 获得所有种类的函数
        /// </summary>
        /// <param name="formId">表单ID</param>
        /// <returns>获得所有种类的函数列表</returns>
        public IList<UserFunctionsInfo> GetUserFunList(Guid formId)
        {
            return Dal.GetUserFunList(formId);
        }

        /// <summary>
        /// 获得函数的传入参数列表 
        /// </summary>
        /// <param name="funId">用户函数ID</param>
        /// <returns>   list </returns>
        public IList<FunParameterInfo> GetFunParamList(Guid funId)
        {
            // Each of these detail getters goes to its own DAO singleton keyed by the function id,
            // not through Dal.
            return FunParameterDao.Instance.GetFunParamList(funId);
        }
        /// <summary>
        /// 获得函数的筛选列表
        /// </summary>
        /// <param name="funId">用户函数ID</param>
        /// <returns>  list </returns>
        public IList<FunFilterInfo> GetFunFilterList(Guid funId)
        {
            return FunFilterDao.Instance.GetFunFilterList(funId);
        }

        /// <summary>
        /// 获得函数返回数据排序
        /// </summary>
        /// <param name="funId">用户函数ID</param>
        /// <returns></returns>
        public IList<FunSortInfo> GetFunSortList(Guid funId)
        {
            return FunSortDao.Instance.GetFunSortList(funId);
        }
        /// <summary>
        /// 获得函数返回字段的列表 
        /// </summary>
        /// <param name="funId">用户函数ID</param>
        /// <returns>   list </returns>
        public IList<FunFieldInfo> GetFunFieldList(Guid funId)
        {
            return FunFieldDao.Instance.GetFunFieldList(funId);
        }

        /// <summary>
        /// 获得函数传入参数值范围
        /// </summary>
        /// <param name="funId">用户函数ID</param>
        /// <returns></returns>
        public IList<ParamRangeInfo> GetParamRangeList(Guid funId)
        {
            return ParamRangeDao.Instance.GetParamRangeList(funId);
        }

        /// <summary>
        /// 验证函数的名称是否存在
        /// </summary>
        /// <param name="funId">函数ID</param>
        /// <param name="name">函数名称</param>
        /// <param name="formId">表单ID</param>
        /// <returns>函数的名称是否存在</returns>
        public bool ExistFunName(Guid funId, string name, Guid formId)
        {
            // UserFunctionsDao.Instance is the same object held in Dal; the function id is passed
            // along with name and form, presumably so the record being edited is not counted
            // against itself.
            return UserFunctionsDao.Instance.ExistFunName(funId, name, formId);
        }
        #endregion

        /// <summary>
        ///  执行用户定义函数
        /// </summary>
        /// <param name="formId">表单ID</param>
        /// <param name="dr">函数执行数据</param>
        /// <param name="sys">执行ISystem</param>
        /// <returns>执行结果</returns>
        public DataRow ExeUserFunction(Guid formId, DataRow dr, ISystem sys)
        {
            //函数使用说明
            //使用前提
            /* 1、函数必须定义执行的数据源*/
            log.Info("开始执行函数；");
            // The name column is stored escaped, so it must go through RSA.Unescape before it can
            // match the stored function name used by GetUserFun.
            string funName = "";
            funName = RSA.Unescape(dr["name"].ToString());
            // Functions are looked up by form and name together, so the same name may resolve to
            // different definitions on different forms.
            UserFunctionsInfo userFun = Dal.GetUserFun(formId, funName);
            if (userFun != null)
            {
                // Query-type functions are not executed here: the row comes back as received,
                // "results" is untouched and the completion log line is skipped.
                if (userFun.IsQuery == (short)EnumFunctionQuery.IsQuery)
                { return dr; }
                try
                {
                    // Any exception from the inner overload, including its WarningExceptions for
                    // missing tables or fields, is logged and turned into an empty result, so the
                    // caller never sees the failure.
                    dr["results"] = ExeUserFunction(userFun, dr, sys);
                }
                catch (Exception err)
                {
                    log.Warn("函数[" + funName + "]执行失败，已赋空值！", err);
                    dr["results"] = "";
                }
            }
            else
            {
                // An unknown name is outside the try block, so this WarningException does reach
                // the caller.
                throw new WarningException("找不到函数名：" + funName);
            }

            // The row must have a "results" column; the value logged is either the function result
            // or the empty string set by the catch.
            log.Info("函数[" + funName + "]执行完毕，结果为[" + dr["results"].ToString() + "]；");
            return dr;
        }
        /// <summary>
        ///  执行用户定义函数
        /// </summary>
        /// <param name="userFun">函数对象</param>
        /// <param name="dr">函数执行数据</param>
        /// <param name="sys">执行ISystem</param>
        /// <returns>执行结果</returns>
        public string ExeUserFunction(UserFunctionsInfo userFun, DataRow dr,ISystem sys)
        {
            // Stays empty unless a branch below assigns it, which is what the caller gets when
            // nothing is selected.
            string returnStr = "";
            // Every fragment added to strWhere ends in " AND ", both from the reference filters
            // below and from GetFunctionParam; the WHERE builders strip the last five characters
            // to drop the final one.
            StringBuilder strWhere = new StringBuilder();
            // Passed by ref to every MakeCondition call so that the conditions can add their query
            // parameters; the full list is then handed to GetSqlQueryData together with the SQL
            // text.
            IList<QueryParamInfo> queryParamList = new List<QueryParamInfo>();
            
            //判断是否有返回参数
            IList<FunParameterInfo> paramList = FunParameterDao.Instance.GetFunReturn(userFun.Id);
            // Set only for a custom-query table, whose text is a derived table "(sql) AS name"; it
            // enables the {0} substitution below and the tree branch's placement of WHERE inside
            // the parentheses.
            bool isPackageSql = false;//用于是不是外联
            // Set when a Total template wraps the field; the simple fill types then leave out
            // ORDER BY.
            bool isRowFormat = false;//用于数据项是不是带有格式控制符
            // Cleared when the source table has no field mapped with TrueName "ID"; grid and
            // expression fills then use SELECT DISTINCT without the Id column and add no ORDER BY.
            bool IsExists = true;
            StringBuilder strOrder = new StringBuilder();
            
            string strTableName="";
            TableMapInfo tableMap=null;
            // Two ways to resolve the FROM clause: a mapped table (possibly a custom query) or a
            // data reference that points at a table.
            if (userFun.Source == (short)FromItemSourceType.Table)
            {
                //获取数据表信息
                tableMap = TableMapDao.Instance.Get(userFun.SourceId);
                if (tableMap == null)
                {
                    throw new WarningException("未找到函数的数据源所对应的表");
                }
                // A custom query becomes a derived table aliased by TrueName, taking its SQL from
                // BillOneData when QueryExpress is empty and otherwise from
                // RSA.Decrypt(QueryExpress).
                if (tableMap.DefineType == (short)EnumTableDefineType.CustomQuery)
                {
                    if (string.IsNullOrEmpty(tableMap.QueryExpress))
                    {
                        strTableName = "(" + tableMap.BillOneData + ") AS " + tableMap.TrueName;
                    }
                    else
                    {
                        strTableName = "(" + RSA.Decrypt(tableMap.QueryExpress) + ") AS " + tableMap.TrueName;
                    }
                    isPackageSql = true;
                }
                else
                {
                    strTableName = tableMap.TrueName;
                }
            }
            else
            {
                //获取规范信息
                ReferInfo refer = ReferDao.Instance.Get(userFun.SourceId);
                if (refer == null)
                {
                    throw new WarningException("未找到函数的数据源所对应的数据规范");
                }
                // A fixed reference never reaches SQL: FillType, compared here against
                // FromItemType values, picks the reference's fixed data list, its Expression, or
                // nothing, and the method returns at once.
                if (refer.SourceType == (short)EnumDataUnionSourceType.FixedReference)
                {

                    //获得数据
                    switch (Convert.ToInt32(userFun.FillType))
                    {
                        case (int)FromItemType.StrinDataFill:
                        case (int)FromItemType.TreeFill:
                            returnStr = ReferDao.Instance.GetReferFixedDataList(refer);
                            break;
                        case (int)FromItemType.ExpressionFill:
                            returnStr = refer.Expression;
                            break;
                        case (int)FromItemType.NotFill:
                        //无需填充
                            break;
                    }

                    return returnStr;
                }

                //非定值，查找业务规范对应的表
                IList<ReferTableInfo> referTable = ReferTableDao.Instance.GetListByReferId(refer.Id);
                // Only the first table linked to the reference is used; no linked table, or a link
                // to a table id with no map, ends execution with a WarningException.
                if (referTable.Count > 0)
                {
                    tableMap = TableMapDao.Instance.Get(referTable[0].Tableid);
                    if (tableMap != null)
                    {
                        strTableName = tableMap.TrueName;
                    }
                    else
                    {
                        throw new WarningException("未找到业务规范中设置的数据表！");
                    }
                }
                else
                {
                    throw new WarningException("未找到参照对应的数据表！");
                }
                //过滤条件
                IList<ReferFilterInfo> referFilterList = ReferFilterDao.Instance.GetListByReferId(userFun.SourceId);
                // Both filter values are reset on every pass, so a value from one filter never
                // leaks into the next.
                string strFilterValue1 = "", strFilterValue2 = "", returnValue = "";
                foreach (ReferFilterInfo dtl in referFilterList)
                {
                    // V1Type and V2Type pick a literal value or an environment function;
                    // ExeEnvFunction writes into dr["results"] as a side effect, which the outer
                    // overload later overwrites with the final result.
                    switch (dtl.V1Type)
                    {
                        case (int)ParamValueType.String:
                            strFilterValue1 = dtl.Value1;
                            break;
                        case (int)ParamValueType.Function:
                            strFilterValue1 = ExeEnvFunction(dtl.Value1, sys, dr)["results"].ToString();
                            break;
                        default:
                            strFilterValue1 = "";
                            break;
                    }
                    switch (dtl.V2Type)
                    {
                        case (int)ParamValueType.String:
                            strFilterValue2 = dtl.Value2;
                            break;
                        case (int)ParamValueType.Function:
                            strFilterValue2 = ExeEnvFunction(dtl.Value2, sys, dr)["results"].ToString();
                            break;
                        default:
                            strFilterValue2 = "";
                            break;
                    }
                    returnValue = "";
                    // MakeCondition builds the condition for dtl.Fieldid against this table and
                    // may add to queryParamList; an empty return means no condition, and nothing
                    // is appended for it.
                    returnValue = MakeQuery.CreateMakeQuery(tableMap).MakeCondition((OpSignType)(int)dtl.Operate, strFilterValue1, strFilterValue2, ref queryParamList, dtl.Fieldid);
                    if (!string.IsNullOrEmpty(returnValue))
                    {
                        strWhere.Append(returnValue);
                        strWhere.Append(" AND ");
                    }
                }
      
                //排序
                IList<ReferSortInfo> referSortList = ReferSortDao.Instance.GetListByReferId(userFun.SourceId);
                FieldMapInfo fieldMap;
                // Reference sort keys come first in strOrder; NotSort entries are skipped, and any
                // sort type other than Asc or Desc appends only the field name.
                foreach (ReferSortInfo dtl in referSortList)
                {
                    if (dtl.SortType != (short)EnumSortType.NotSort)//按无排序
                    {
                        if (strOrder.Length > 0)
                        {
                            strOrder.Append(",");
                        }
                        fieldMap = FieldMapDao.Instance.Get(dtl.Field);
                        strOrder.Append(fieldMap.TrueName);
                        switch (dtl.SortType)
                        {
                            case (int)EnumSortType.Asc:
                                strOrder.Append(" ASC");
                                break;
                            case (int)EnumSortType.Desc:
                                strOrder.Append(" DESC");
                                break;
                        }
                    }
                }
            }
            //获取数据项
            string fieldStr = "";
                // A field expression is built only when exactly one return parameter exists; with
                // none or several, fieldStr stays empty and every fill branch below skips its
                // query, returning "".
                if (paramList.Count == 1)
                {
                    // A Data parameter's ParamValue must be the GUID of a field map; anything
                    // else, or an unknown field, raises a WarningException.
                    if (paramList[0].ParamType == (short)ParamValueType.Data)
                    {
                        if(!RegexExpression.IsGuid(paramList[0].ParamValue))
                        {
                            throw new WarningException("参数FunParameterInfo数据项值[" + paramList[0].ParamValue + "]不正确");
                        }
                        FieldMapInfo fieldMap = FieldMapDao.Instance.Get(new Guid(paramList[0].ParamValue));
                        if (fieldMap == null)
                        {
                            throw new WarningException("条件数据项未找到！");
                        }
                        fieldStr = fieldMap.TrueName;

                        // Looks up an "ID" field in the same table as the returned field; the
                        // variable is reused only as an existence check and fieldStr keeps the
                        // returned column's name.
                        fieldMap = FieldMapDao.Instance.GetByTrueName(fieldMap.Tableid, "ID");
                        if (fieldMap == null)
                        {
                            IsExists = false;
                        }

                        // A Total template wraps the column name, e.g. Total "SUM({0})" with
                        // column Amount gives fieldStr "SUM(Amount)", and isRowFormat is set.
                        string strTotal = paramList[0].Total;
                        if (!string.IsNullOrEmpty(strTotal))
                        {
                            isRowFormat = true;
                            fieldStr = strTotal.Replace("{0}", fieldStr);
                        }
                        // A custom query's SQL may carry a {0} placeholder, which receives the
                        // same field expression that goes into the SELECT list.
                        if (isPackageSql)
                        {
                            strTableName = strTableName.Replace("{0}", fieldStr);
                        }
                    }
                    else
                    {
                        // A non-Data return parameter is a constant: its ParamValue is returned
                        // with no query at all.
                        returnStr = paramList[0].ParamValue;

                        return returnStr;

                    }
                }

            //计算过滤条件
            strWhere.Append(GetFunctionParam(userFun.Id, sys, dr, tableMap, ref queryParamList));
            //计算排序
            string strFunSort = GetFunctionSort(userFun.Id);
            // Function-level sort keys follow the reference keys, with a comma only when both
            // lists are non-empty.
            if (strOrder.Length > 0 && strFunSort.Length > 0)
            {
                strOrder.Append(",");
            }
            strOrder.Append(strFunSort);

            //组织类型数据
            StringBuilder strTempQuerySql = new StringBuilder();
            // Only used by the tree branch to number the generated element names.
            int htmlcounter;
            // FillType is compared here against EnumFunctionFillType; values matching no case
            // return "" without a query.
            switch (userFun.FillType)
            {
                case (short)EnumFunctionFillType.NotFill:
                case (short)EnumFunctionFillType.DefaultFill:
                case (short)EnumFunctionFillType.StrinDataFill:
                case (short)EnumFunctionFillType.ValueFill:

                    // TopNum 0 means no row limit.
                    if (userFun.TopNum == 0)
                    {
                        strTempQuerySql.Append("SELECT " + fieldStr + " FROM " + strTableName);
                    }
                    else
                    {
                        // The check is case-sensitive; with fieldStr "Distinct Name" and TopNum 5
                        // the select list becomes "Distinct TOP 5  Name", keeping TOP after
                        // DISTINCT.
                        if (fieldStr.IndexOf("Distinct") >= 0)
                        {
                            fieldStr = fieldStr.Replace("Distinct", "Distinct TOP " + userFun.TopNum.ToString() + " ");
                            strTempQuerySql.Append("SELECT " + fieldStr + " FROM " + strTableName);
                        }
                        else
                        {
                            strTempQuerySql.Append("SELECT TOP " + userFun.TopNum + " " + fieldStr + " FROM " + strTableName);
                        }

                    }

                    if (strWhere.Length > 0)
                    {
                        // For example, strWhere "A=@p1 AND B=@p2 AND " becomes " WHERE A=@p1 AND
                        // B=@p2".
                        strTempQuerySql.Append(" WHERE " + strWhere.ToString().Substring(0, strWhere.Length - 5) + "");//去掉最后的“AND ”
                    }
                    // A Total template makes the field an aggregate expression, so ORDER BY is
                    // left out in that case.
                    if (strOrder.Length > 0 
                        && !isRowFormat)
                    {
                        strTempQuerySql.Append(" ORDER BY " + strOrder.ToString() + "");
                    }

                    if (fieldStr.Length > 0)
                    {
                        log.Info("开始查询取数！");
                        DataTable simpleTable = MakeQuery.CreateMakeQuery(tableMap).GetSqlQueryData(strTempQuerySql.ToString(), queryParamList);
                        log.Info("查询取数完毕！");
                        string temp = "";
                        // Joins the first column of each row with a blank line; rows "A","B" give
                        // "A\r\n\r\nB". Because an empty running value restarts the join, rows
                        // "","B" give just "B".
                        for (int i = 0; i < simpleTable.Rows.Count; i++)
                        {
                            if (string.IsNullOrEmpty(temp))
                            {
                                temp = simpleTable.Rows[i][0].ToString();
                            }
                            else
                            {
                                temp += "\r\n\r\n" + simpleTable.Rows[i][0].ToString();
                            }
                        }
                        // Zero rows leave returnStr as "".
                        if (simpleTable.Rows.Count > 0)
                        {
                            returnStr = temp;
                        }
                    }
                    break;
                case (short)EnumFunctionFillType.GridFill:
                case (short)EnumFunctionFillType.ExpressionFill:

                    // With NotDistinct and an ID column, the Id is selected for the tab-separated
                    // output and TopNum is not applied; otherwise the rows are DISTINCT and TopNum
                    // becomes a TOP clause.
                    if (userFun.IsDistinct == (short)EnumFunctionDistinct.NotDistinct && IsExists != false)
                    {
                        strTempQuerySql.Append("SELECT Id, " + fieldStr +
                             " FROM " + strTableName);

                    }
                    else
                    {
                        string strTop = "";
                        if (userFun.TopNum != 0)
                        {
                            strTop = " TOP " + userFun.TopNum.ToString() + " ";
                        }
                        strTempQuerySql.Append("SELECT DISTINCT " + strTop + fieldStr + " FROM " + strTableName);
                    }
                    if (strWhere.Length > 0)
                    {
                        strTempQuerySql.Append(" WHERE " + strWhere.ToString().Substring(0, strWhere.Length - 5) + "");//去掉最后的“AND ”
                    }

                    // Ordering is added only on the non-distinct path with an ID column, using the
                    // collected sort keys or, with none, the field expression itself.
                    if (userFun.IsDistinct == (short)EnumFunctionDistinct.NotDistinct)
                    {
                        if (IsExists)
                        {
                            if (strOrder.Length > 0)
                            {
                                strTempQuerySql.Append(" ORDER BY " + strOrder.ToString() + "");
                            }
                            else if (fieldStr.Length > 0)
                            {
                                strTempQuerySql.Append(" ORDER BY " + fieldStr + "");
                            }
                        }
                    }


                    if (fieldStr.Length > 0)
                    {
                        log.Info("开始查询取数！");
                        DataTable simpleTable = MakeQuery.CreateMakeQuery(tableMap).GetSqlQueryData(strTempQuerySql.ToString(), queryParamList);
                        log.Info("查询取数完毕！");
                        string temp = "";
                        // Each row becomes one line: the value formatted by GetDataRowColumnValue,
                        // then a tab and the row id when the Id column was selected, then CRLF.
                        foreach (DataRow Row in simpleTable.Rows)
                        {
                            if (userFun.IsDistinct == (short)EnumFunctionDistinct.NotDistinct && IsExists != false)
                            {
                                temp = temp + Dal.GetDataRowColumnValue(Row[fieldStr])
                                    + "\t" + Row["id"].ToString() + "\r\n";
                            }
                            else
                            {
                                temp = temp + Dal.GetDataRowColumnValue(Row[fieldStr])
                                    + "\r\n";
                            }
                        }
                        // Assigned even when no rows came back, so the result is then "".
                        returnStr = temp;
                    }

                    break;
                // Tree rows need the Id and ParentId columns from the source table besides the
                // display field.
                case (short)EnumFunctionFillType.TreeFill:

                    strTempQuerySql.Append("SELECT Id, ParentId, " + fieldStr +
                        " FROM " + strTableName);

                    if (strWhere.Length > 0)
                    {
                        if (isPackageSql)
                        {
                            // For a custom-query source the table text is "(inner query) AS name",
                            // so the filter is put inside the parentheses, ahead of ") AS ". The
                            // ORDER BY still goes after the alias. Only the last ") AS ", the one
                            // before the alias, is used.
                            strTempQuerySql.Insert(strTempQuerySql.ToString().LastIndexOf(") AS ")
                                , " WHERE " + strWhere.ToString().Substring(0, strWhere.Length - 5));//去掉最后的“AND ”
                        }
                        else
                        {
                            strTempQuerySql.Append(" WHERE " + strWhere.ToString().Substring(0, strWhere.Length - 5) + "");//去掉最后的“AND ”
                        }
                    }

                    // Without explicit sort keys, the tree rows are ordered by the display field.
                    if (strOrder.Length > 0)
                    {
                        strTempQuerySql.Append(" ORDER BY " + strOrder.ToString() + "");
                    }
                    else if (fieldStr.Length > 0)
                    {
                        strTempQuerySql.Append(" ORDER BY " + fieldStr + "");
                    }

                    if (fieldStr.Length > 0)
                    {
                        log.Info("开始查询取数！");
                        DataTable simpleTable = MakeQuery.CreateMakeQuery(tableMap).GetSqlQueryData(strTempQuerySql.ToString(), queryParamList);
                        log.Info("查询取数完毕！");
                        // The CONFIG block maps the CHANGE, DISPLAY and RETURN roles to the chg,
                        // dsp and rtn attributes; VALUE then holds top-level elements named tree1,
                        // tree2 and so on.
                        StringBuilder sbTree = new StringBuilder();
                        sbTree.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n");
                        sbTree.Append("<XML>  " +
                            "<CONFIG>" +
                            "<name name=\"CHANGE\" value=\"chg\"/> \r\n");
                        sbTree.Append("<name name =\"DISPLAY\" value=\"dsp\"/>" +
                            "    <name name=\"RETURN\" value=\"rtn\"/>  \r\n" +
                            "<name name=\"DEFAULTHEIGHT\" value=\"0\"/>   \r\n" +
                            "<name name=\"DEFAULTWIDHT\" value=\"0\"/> </CONFIG> \r\n");
                        sbTree.Append("<VALUE>\r\n");
                        htmlcounter = 1;
                        // First pass: a row is top level when its ParentId is empty or equals the
                        // string form of new Guid(); other rows are reached only through
                        // Dal.GetTreeChild from their parent's id.
                        foreach (DataRow Row in simpleTable.Rows)
                        {
                            if (!string.IsNullOrEmpty(Row["ParentId"].ToString()))
                            {
                                if (Row["ParentId"].ToString() != new Guid().ToString())
                                    continue;
                            }
                            // All three attributes carry the same display value, escaped with
                            // SecurityElement.Escape so quotes and angle brackets do not break the
                            // XML.
                            sbTree.Append("<tree" + htmlcounter + " dsp=\"" + System.Security.SecurityElement.Escape(Dal.GetDataRowColumnValue(Row[fieldStr]))
                                + "\" rtn=\"" + System.Security.SecurityElement.Escape(Dal.GetDataRowColumnValue(Row[fieldStr])) + "\" chg=\"" + System.Security.SecurityElement.Escape(Dal.GetDataRowColumnValue(Row[fieldStr])) + "\">\r\n");
                            sbTree.Append(Dal.GetTreeChild(simpleTable, Row["id"].ToString()));
                            sbTree.Append("</tree" + htmlcounter + ">\r\n");
                            htmlcounter++;
                        }
                        // If no row passed the first test, as when filtering removed the real
                        // roots, rows whose ParentId matches no id in the result are treated as
                        // top level instead.
                        if (htmlcounter == 1)
                        {
                            foreach (DataRow Row in simpleTable.Rows)
                            {
                                //查找没有父结点的结点
                                if (simpleTable.AsEnumerable().Where(v => Row["ParentId"].Equals(v.Field<object>("id"))).Select(v => new { Id = v.Field<object>(0) }).ToList().Count == 0)
                                {
                                    sbTree.Append("<tree" + htmlcounter + " dsp=\"" + System.Security.SecurityElement.Escape(Dal.GetDataRowColumnValue(Row[fieldStr]))
                                        + "\" rtn=\"" + System.Security.SecurityElement.Escape(Dal.GetDataRowColumnValue(Row[fieldStr])) + "\" chg=\"" + System.Security.SecurityElement.Escape(Dal.GetDataRowColumnValue(Row[fieldStr])) + "\">\r\n");
                                    sbTree.Append(Dal.GetTreeChild(simpleTable, Row["id"].ToString()));
                                    sbTree.Append("</tree" + htmlcounter + ">\r\n");
                                    htmlcounter++;
                                }
                            }
                        }
                        // Closes VALUE and the root element even when no tree element was written.
                        sbTree.Append("</VALUE></XML>\r\n");
                        returnStr = sbTree.ToString();
                    }
                    break;
            }
            return returnStr;
        }
        /// <summary>
        /// 执行环境函数
        /// </summary>
        /// <param name="funName">函数名称</param>
        /// <param name="sys">系统全局变量</param>
        /// <param name="item">数据行</param>
        /// <returns>返回数据行</returns>
        public DataRow ExeEnvFunction(string funName,ISystem sys, DataRow item)
        {
            // Returns the same row it was given. Each recognised name sets item["results"];
            // unknown names leave it as it was.
            switch (funName)
            {
                case "当前登录名": 
                    item["results"] = sys.CurrentUser.CurrentInstanceInfo.UserLogin; 
                    break;  
                case "当前用户编码": 
                    item["results"] = sys.CurrentUser.CurrentInstanceInfo.Code; 
                    break;
                case "当前用户部门": 
                    item["results"] = sys.CurrentUser.PrimOrganization.Name;
                    break;
                case "当前用户级别":
                    // The break inside the loop means only the first level's Name is used, and +=
                    // appends it to whatever "results" already holds; an empty list changes
                    // nothing.
                    IList<LevelInfo> levelCollection = sys.CurrentUser.BelongLevel;
                    foreach (LevelInfo temp in levelCollection)
                    {
                        item["results"] += temp.Name; 
                        break; 
                    }
                    break;
                case "当前用户姓名": 
                    item["results"] = sys.CurrentUser.CurrentInstanceInfo.RealName;
                    break; 
                case "当前用户职务": 
                    // The same first-item-only append as the level case, here over the user's
                    // posts.
                    IEntryList<PostInfo> postCollection = sys.CurrentUser.PostCollection;
                    foreach (PostInfo temp in postCollection)
                    { 
                        item["results"] += temp.Name; 
                        break; 
                    }
                    break;
                case "服务器时间":
                    // Takes the time from the server through FormListDao rather than the local
                    // clock.
                    item["results"] = FormListDao.Instance.GetAplicationDateTime();
                    break;
                case "公司名称":
                    // Company values come from the root of sys.OrganizationMap.
                    item["results"] = sys.OrganizationMap.GetRoot().DataItem.Name;
                    break;
                case "公司信息":
                    // "params" must hold XML of the form document/param with orderno and value
                    // attributes; XmlResolver is set to null so that loading the text resolves no
                    // external resources.
                    string param = item["params"].ToString();
                    System.Xml.XmlDocument xmlParam = new System.Xml.XmlDocument(); ;
                    xmlParam.XmlResolver = null;
                    xmlParam.LoadXml(param);
                    System.Xml.XmlNode paramNode;
                    paramNode = xmlParam.SelectSingleNode("document/param[@orderno='0']");
                    // With no orderno 0 parameter, "results" keeps its previous content.
                    if (paramNode == null)
                        break;





                    // The value is unescaped and then lowercased, so the English keys match in any
                    // case while the other keys match exactly.
                    string companyParam = RSA.Unescape(paramNode.Attributes["value"].Value);//获得公司信息项
                    switch (companyParam.ToLower())
                    {
                        case "公司名称":
                        case "name":
                            item["results"] = sys.OrganizationMap.GetRoot().DataItem.Name;
                            break;
                        case "地址":
                        case "address":
                            item["results"] = sys.OrganizationMap.GetRoot().DataItem.Address;
                            break;
                        case "简称":
                        case "公司编码":
                        case "code":
                            item["results"] = sys.OrganizationMap.GetRoot().DataItem.Code;
                            break;
                        case "电子邮件":
                        case "email":
                            item["results"] = sys.OrganizationMap.GetRoot().DataItem.Email;
                            break;
                        case "传真":
                        case "fax":
                            item["results"] = sys.OrganizationMap.GetRoot().DataItem.Fax;
                            break;
                        case "备注":
                        case "remark":
                            item["results"] = sys.OrganizationMap.GetRoot().DataItem.Remark;
                            break;
                        case "联系电话":
                        case "tel":
                            item["results"] = sys.OrganizationMap.GetRoot().DataItem.Tel;
                            break;
                        case "邮编":
                        case "zip":
                            item["results"] = sys.OrganizationMap.GetRoot().DataItem.Zip;
                            break;
                        case "网址":
                        case "url":
                            // Url and TaxNo come from the root item viewed as CompanyInfo, unlike
                            // the other fields read from DataItem directly.
                            item["results"] = (sys.OrganizationMap.GetRoot().DataItem as CompanyInfo).Url;
                            break;
                        case "税号":
                        case "taxno":
                            item["results"] = (sys.OrganizationMap.GetRoot().DataItem as CompanyInfo).TaxNo;
                            break;
                        // An unrecognised company field clears the result to "".
                        default:
                            item["results"] = "";
                            break;
                    }
                    break;
                case "当前用户信息":
                case "用户信息":
                    // Reuses param, xmlParam and paramNode declared in the company case, since all
                    // sections of one switch share a scope.
                    param = item["params"].ToString();
                    xmlParam = new System.Xml.XmlDocument();
                    xmlParam.XmlResolver = null;
                    xmlParam.LoadXml(param);
                    paramNode = xmlParam.SelectSingleNode("document/param[@orderno='0']");
                    if (paramNode == null)
                        break;
                    string userParam = RSA.Unescape(paramNode.Attributes["value"].Value);//获得当前用户信息项

                    // Unlike the company case, the key is not lowercased, so the English keys must
                    // match exactly; an unrecognised key leaves "results" unchanged.
                    switch (userParam)
                    {
                        case "登录名":
                        case "userlogin":
                            item["results"] = sys.CurrentUser.CurrentInstanceInfo.UserLogin;
                            break;
                        case "用户编码":
                        case "code":
                            item["results"] = sys.CurrentUser.CurrentInstanceInfo.Code;
                            break;
                        case "用户姓名":
                        case "realname":
                            item["results"] = sys.CurrentUser.CurrentInstanceInfo.RealName;
                            break;
                        case "电子邮件":
                        case "email":
                            item["results"] = sys.CurrentUser.CurrentInstanceInfo.Email;
                            break;
                        case "电话":
                        case "手机":
                        case "mobilephone":
                            item["results"] = sys.CurrentUser.CurrentInstanceInfo.MobilePhone;
                            break;
                        default: 
                            break;
                    } 
                    break;
                default: 
                    break;
            }
            return item;
        }

        #region 私有函数


        /// <summary>
        /// 获得函数的参数过滤
        /// </summary>
        /// <param name="funId">用户函数ID</param>
        /// <param name="sys">系统全局变量</param>
        /// <param name="dr">DataRow</param>
        /// <param name="tm">runtime tableInfo</param>
        /// <param name="queryParamList">queryParamList</param>
        /// <returns>返回String</returns>
        private string GetFunctionParam(Guid funId, ISystem sys, DataRow dr, TableMapInfo tm, ref IList<QueryParamInfo> queryParamList)
        {
            // Returns WHERE fragments each followed by " AND ", or "" when there are no filters or
            // all conditions come out empty; the caller appends this after the reference filters.
            StringBuilder sb = new StringBuilder();
            IList<FunFilterInfo> filters = FunFilterDao.Instance.GetFunFilterList(funId);

            // Loaded once and searched per filter, linking each filter to its parameter by Id.
            IList<FunParameterInfo> paramList = FunParameterDao.Instance.GetFunParams(funId);
            foreach (FunFilterInfo filterItem in filters)
            {
                // A filter with no parameter compares against a stored value; V1Type 1 makes
                // FieldValue an environment function name whose result is used instead.
                if (filterItem.ParamId == Guid.Empty)
                {
                    string fieldVal = "";
               
                    if (filterItem.V1Type == 1)
                    {
                        fieldVal = ExeEnvFunction(filterItem.FieldValue, sys, dr)["results"].ToString();
                    }
                    else
                    {
                        fieldVal = filterItem.FieldValue;
                    }

                    string strWhere = "";
                    // Only one comparison value is supplied here; the second argument of
                    // MakeCondition is always "".
                    strWhere = MakeQuery.CreateMakeQuery(tm).MakeCondition((OpSignType)(int)filterItem.Operate,fieldVal, "", ref queryParamList, filterItem.Fieldid);
                    if (!string.IsNullOrEmpty(strWhere))
                    {
                        sb.Append(strWhere);
                        sb.Append(" AND ");
                    }
                }
                else
                {
                    //3、第三种情形定义数据源概念、运行时 绑定时处理
                    string parms = dr["params"].ToString();
                    // The params XML is parsed again for each parameter-bound filter; it must be
                    // well-formed, or LoadXml throws and the outer catch turns the whole result
                    // into "".
                    log.Info("函数的参数[" + parms + "]");
                    System.Xml.XmlDocument xmlParam = new System.Xml.XmlDocument();
                    xmlParam.XmlResolver = null;
                    xmlParam.LoadXml(parms);
                    IEnumerable<FunParameterInfo> fs = paramList.Where(param => param.Id == filterItem.ParamId);
                    foreach (FunParameterInfo param in fs)
                    {
                        //构建sql 条件
                        string sqlParam = "";
                        // ParamType 2 uses the parameter's stored ParamValue; any other type reads
                        // the runtime value from the params node whose orderno equals the
                        // parameter's OrderNo, unescaped with RSA.Unescape.
                        if (param.ParamType == 2)
                        {
                            sqlParam = MakeQuery.CreateMakeQuery(tm).MakeCondition((OpSignType)(int)filterItem.Operate, param.ParamValue, "", ref queryParamList, filterItem.Fieldid);
                        }
                        else 
                        {
                            System.Xml.XmlNode x=xmlParam.SelectSingleNode("document/param[@orderno='" + param.OrderNo + "']");
                            sqlParam = MakeQuery.CreateMakeQuery(tm).MakeCondition((OpSignType)(int)filterItem.Operate, RSA.Unescape(x.Attributes["value"].Value), "", ref queryParamList, filterItem.Fieldid);
                        }
                        // Conditions that come back empty are skipped so no stray " AND " is
                        // added.
                        if (!string.IsNullOrEmpty(sqlParam))
                        {
                            sb.Append(sqlParam + " AND ");
                        }
                    }
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// 获得函数的排序
        /// </summary>
        /// <param name="funId">用户函数ID</param>
        /// <returns> </returns>
        private string GetFunctionSort(Guid funId)
        {
            // Builds a comma list such as "Code ASC,Name DESC" from each sort entry's field
            // TrueName, skipping NotSort; other sort types add the bare name, and no entries give
            // "".
            StringBuilder sb = new StringBuilder();
            IList<FunSortInfo> sorts = FunSortDao.Instance.GetFunSortList(funId);
            foreach (FunSortInfo dtl in sorts)
            {
                if (dtl.SortType != (short)EnumSortType.NotSort)//按无排序
                {
                    if (sb.Length > 0)
                    {
                        sb.Append(",");
                    }
                    FieldMapInfo field= FieldMapDao.Instance.Get(dtl.FieldId);
                    sb.Append(field.TrueName);
                    switch (dtl.SortType)
                    {
                        case (int)EnumSortType.Asc:
                            sb.Append(" ASC");
                            break;
                        case (int)EnumSortType.Desc:
                            sb.Append(" DESC");
                            break;
                    }
                }
            }
            return sb.ToString();
        }
        #endregion
    }
}
