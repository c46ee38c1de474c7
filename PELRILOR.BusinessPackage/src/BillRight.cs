/*
 * Checks whether a record meets the external restriction conditions of a form, by turning each
 * condition into a SQL probe against the table that its field maps to. Create reads the form
 * definition and picks a right category. Together with the form ID, that category forms
 * RightRootCode, the key RightRoot uses to find the right tree once and then keep it.
 * GetRestrictResult runs one probe per condition against the record named by DataId and caches
 * each verdict per condition list. getExternalQueryString turns the same conditions into a bare
 * WHERE predicate instead. Column and table names come from FieldMapDao and TableMapDao, and
 * compared values come from literals, environment functions or stored user functions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.SysManager;
using PELRILOR.BusinessPackage.Imp;
using PELRILOR.BusinessPackage.Dao;
using PELRILOR.Common.Exceptions;
using PELRILOR.SysManager.Imp;
using log4net;

namespace PELRILOR.BusinessPackage
{
    public class BillRight:IRightExternal
    {
        private Guid _formId;
        private Guid? _dataId;
        private ISystem _sys;
        /// <summary>
        /// Decides which settings branch holds this form's rights; it is set once in the
        /// constructor and read through Category and RightRootCode.
        /// </summary>
        private RightCategory _rightCategory;
        /// <summary>
        /// Filled lazily by RightRoot and stays null until a lookup returns a node.
        /// </summary>
        private Common.IComponent<SysManager.Model.RightInfo> _rightRoot;
        /// <summary>
        /// 生产创建 权限验证对象
        /// </summary>
        /// <param name="formid">窗体ID</param>
        /// <param name="dataid">受控对象ID</param>
        /// <param name="sys">系统对象</param>
        /// <returns>权限验证对象</returns>
        public static BillRight Create(Guid formid, Guid? dataid, ISystem sys)
        {
            // An unknown form ID returns null instead of a checker, so callers must test the
            // result.
            var formInfo = FormListDao.Instance.Get(formid);
            if (formInfo == null)
                return null;

            RightCategory category;
            // Report types map to Report and the three archive types map to Archives; every other
            // type falls back to Form, including types not listed. Example: a GeneralReport form
            // gives a root code ending in ReportSetting.
            switch ((Model.FormBaseType)formInfo.FormType)
            {
                case Model.FormBaseType.clsdjbmxxb:
                case Model.FormBaseType.clsdjfbxxb:
                case Model.FormBaseType.clsdjzbxxb:
                    category = RightCategory.Form;
                    break;
                case Model.FormBaseType.ddsjb:
                    category = RightCategory.Form;
                    break;
                case Model.FormBaseType.scxdyb:
                case Model.FormBaseType.szsjzdzb:
                    category = RightCategory.Form;
                    break;
                case Model.FormBaseType.GeneralReport:
                case Model.FormBaseType.ComplexReport:
                    category = RightCategory.Report;//报表的权限在ReportSetting下(Right.SaveReportRights)
                    break;
                case Model.FormBaseType.BaseData:
                case Model.FormBaseType.TreeBaseData:
                case Model.FormBaseType.SubjectBaseData:
                    category = RightCategory.Archives;//档案的权限在ArchivesSetting下
                    break;
                case Model.FormBaseType.Enterprise:
                case Model.FormBaseType.NormalList:
                default:
                    category = RightCategory.Form;
                    break;
            }
            return new BillRight(formid, dataid, category, sys);
        }

     
        /// <summary>
        /// Verdict cache for GetRestrictResult, keyed by the concatenated condition IDs; it lasts
        /// as long as this instance, so a stored verdict is not recomputed when the data changes.
        /// </summary>
        private Dictionary<string, bool> _htRight = new Dictionary<string,bool>();
        /// <summary>
        /// Shared function runner used by getExternalQueryString, whereas GetRestrictResult creates
        /// a fresh runner for each evaluation.
        /// </summary>
        private UserFunctions _userFun = new UserFunctions();
        /// <summary>
        /// 建立一个权限验证类对象
        /// </summary>
        /// <param name="formid"></param>
        /// <param name="dataid"></param>
        /// <param name="rightCategory"></param>
        /// <param name="sys"></param>
        public BillRight(Guid formid, Guid? dataid, RightCategory rightCategory,ISystem sys)
        {
            _formId = formid;
            _dataId = dataid;
            _sys = sys;
            _htRight = new Dictionary<string, bool>();
            _rightCategory = rightCategory;
        }

        /// <summary>
        /// 窗体的ID
        /// </summary>
        public Guid FormId
        {
            get { return _formId; }
        }
        /// <summary>
        /// 受控对象的ID
        /// </summary>
        public Guid? DataId
        {
            get { return _dataId; }
        }
        /// <summary>
        /// 代表一个业务系统
        /// </summary>
        public ISystem System
        {
            get { return _sys; }
        }
        /// <summary>
        /// 获取受控对象、角色、用户所属组织的权限验证结果
        /// </summary>
        /// <param name="lst">条件类型</param>
        /// <returns></returns>
        public bool GetRestrictResult(System.Collections.Generic.IEnumerable<PELRILOR.SysManager.Model.ExternalRestrictInfo> lst)
        {
            log.Info("验证");
            // No conditions means nothing restricts the record, so both null and an empty list
            // allow access without touching the cache.
            if (lst == null)
            {
                log.Info("BillRight:True,lst is null");
                return true;
            }
            else if (lst.Count() == 0)
            {
                log.Info("BillRight:True,lst.count:0");
                return true;   
            }
            // The key joins the IDs in enumeration order with no separator, so the same conditions
            // given in another order are checked and cached separately.
            string strKey = "";
            foreach(var ey in lst)
            {
                strKey += ey.Id.ToString();
            }
            // A list seen before returns its stored verdict with no database round trip.
            if (_htRight.ContainsKey(strKey)) return _htRight[strKey];
            try
            {
                // Every condition must hold: the loop stops at the first one that fails, and true
                // is recorded only after every probe found the row.
                foreach (var item in lst)
                {
                    string query = "";
                    // Only a FieldName that is a Guid string can be checked; any other name makes
                    // the whole result false and caches it.
                    if (RegexExpression.IsGuid(item.FieldName))
                    {
                        var q = FieldMapDao.Instance.Get(new Guid(item.FieldName));
                        // A missing field or table mapping yields false without storing it, so the
                        // next call with the same list repeats the lookups.
                        if (q == null)
                            return false;
                        var t = TableMapDao.Instance.Get(q.Tableid);
                        if (t == null)
                            return false;
                        // Builds e.g. SELECT 1 FROM [T] WHERE [C]  =  'v' AND ID='<record id>', so
                        // a row comes back only when this record meets the condition.
                        query = "SELECT 1 " + "FROM [" + t.TrueName + "] WHERE [" + q.TrueName + "] ";
                        // 等于, 大于 and 小于 become =, > and <; any other expression adds no operator.
                        switch (item.Expression)
                        {
                            case "等于":
                                query += " = ";
                                break;
                            case "大于":
                                query += " > ";
                                break;
                            case "小于":
                                query += " < ";
                                break;
                        }
                        #region
                        // A one-row table with name, params and results columns, passed to the
                        // function runners as their parameter row, with name set to
                        // ValidateContext.
                        var dtEnvParameter = new System.Data.DataTable();
                        dtEnvParameter.Columns.Add("name");
                        dtEnvParameter.Columns.Add("params");
                        dtEnvParameter.Columns.Add("results");
                        var rowEnvParameter = dtEnvParameter.NewRow();
                        rowEnvParameter["name"] = item.ValidateContext;
                        rowEnvParameter["params"] = "";
                        rowEnvParameter["results"] = "";
                        dtEnvParameter.Rows.Add(rowEnvParameter);
                        //执行带出函数查询
                        log.Info("执行查询");
                        // ValidateType picks the compared value: 0 uses ValidateContext literally,
                        // 1 runs it as an environment function and reads the results column, and 2
                        // treats it as the Guid of a stored user function and uses what that
                        // function returns.
                        switch (item.ValidateType)
                        {
                            case "0":
                                query += SqlQuote(item.ValidateContext);
                                break;
                            case "1":
                                {
                                    query += SqlQuote(new UserFunctions().ExeEnvFunction(item.ValidateContext, _sys, rowEnvParameter)["results"]);
                                    break;
                                }
                            case "2":
                                {
                                    var userf = UserFunctionsDao.Instance.Get(new Guid(item.ValidateContext));
                                    if (userf != null)
                                    {
                                        query += SqlQuote(new UserFunctions().ExeUserFunction(userf, rowEnvParameter, _sys));
                                        break;
                                    }
                                    query += "'";
                                    break;
                                }
                        }
                        // Limits the probe to the one record this checker was created for.
                        query = query + " AND ID='" + DataId.ToString() + "' ";
                        // GetSingle returning null means no row matched, which fails the condition
                        // and caches false for this list.
                        var find = DataAccess.DataAccess.GetSingle(query);
                        if (find == null)
                        {
                            log.Info("BillRight:false,dataid" + DataId);
                            _htRight.Add(strKey, false);
                            return false;
                        }
                        #endregion
                    }
                    else
                    {
                        log.Info("BillRight:false,item.FieldName 为 not guid" );
                        _htRight.Add(strKey, false);
                        return false;            
                    }
                }
            }
            catch (Exception ex)
            {
                // Any lookup, Guid parse or query error is rethrown as a WarningException that
                // wraps the original, and nothing is cached for that key.
                throw new WarningException("验证条件表达式过程中发生错误！", ex);
            }
            log.Info("BillRight:True, DataId:" + DataId);
            _htRight.Add(strKey, true);
            return true;
        }


        public string GetSignatureString()
        {
            // Loads the stored record for DataId; an unknown record gives an empty signature
            // rather than null.
            Model.FormRecordInfo Data = FormRecordDao.Instance.Get(_dataId);
            if (Data != null)
            {
                return Data.Signature;
            }
            return "";
        }

        [Obsolete("Not Use By developer")]
        private IList<string> GetQuery(ISystem system)
        {
            IList<string> querys = new List<string>();
            var userFun = new UserFunctions();
            var rights = system.Certificate.DataRestrictAboutView.Where(a => a.FormId == _formId && (a.Externals != null || a.Externals.Count() != 0)).ToList();
            foreach (var f in rights)
            {
                string query = "";
                foreach (var i in f.Externals)
                {
                    if (RegexExpression.IsGuid(i.FieldName))
                    {
                        var q = FieldMapDao.Instance.Get(new Guid(i.FieldName));
                        if (q == null)
                            continue;
                        var t = TableMapDao.Instance.Get(q.Tableid);
                        if (t == null)
                            continue;
                        if (query.Length > 0)
                            query += " AND ";
                        query = query + "[" + q.TrueName + "] ";
                        switch (i.Expression)
                        {
                            case "等于":
                                query += " = ";
                                break;
                            case "大于":
                                query += " > ";
                                break;
                            case "小于":
                                query += " < ";
                                break;
                        }
                        
                        var dtEnvParameter = new System.Data.DataTable();
                        dtEnvParameter.Columns.Add("name");
                        dtEnvParameter.Columns.Add("params");
                        dtEnvParameter.Columns.Add("results");
                        var rowEnvParameter = dtEnvParameter.NewRow();
                        rowEnvParameter["name"] = i.ValidateContext;
                        rowEnvParameter["params"] = "";
                        rowEnvParameter["results"] = "";
                        dtEnvParameter.Rows.Add(rowEnvParameter);
                        //执行带出函数查询
                        switch (i.ValidateType)
                        {
                            case "0":
                                query += "'" + i.ValidateContext + "'";
                                break;
                            case "1":
                                {
                                    query += "'" + userFun.ExeEnvFunction(i.ValidateContext, system, rowEnvParameter)["results"] + "'";
                                    break;
                                }
                            case "2":
                                {
                                    var userf = UserFunctionsDao.Instance.Get(new Guid(i.ValidateContext));
                                    if (userf != null)
                                    {
                                        query += "'" + userFun.ExeUserFunction(userf, rowEnvParameter, system) + "'";
                                        break;
                                    }
                                    query += "''";
                                    break;
                                }
                        }
                    }
                }
                if (query.Length > 0)
                {
                    querys.Add(query);
                }
            }
            return querys;
        }


        public string RightRootCode
        {
            // Example: a form ID with category Report gives '<form guid>ReportSetting', the data
            // ID that RightRoot looks up in RightMap.
            get { return FormId.ToString() + Category + "Setting"; }
        }

        public RightCategory Category
        {
            get { return _rightCategory; }
        }

        /// <summary>
        /// Translates conditions the same way as GetRestrictResult but returns a bare predicate
        /// instead of running a query. Conditions are joined with AND, and any with a non-Guid
        /// FieldName or no field or table mapping are skipped. A null list, or one where every
        /// condition is skipped, returns an empty string.
        /// </summary>
        public string getExternalQueryString(IEnumerable<SysManager.Model.ExternalRestrictInfo> exrernals)
        {
            if (exrernals == null)
                return "";
            string query = "";
            foreach (var i in exrernals)
            {
                if (RegexExpression.IsGuid(i.FieldName))
                {
                    var q = FieldMapDao.Instance.Get(new Guid(i.FieldName));
                    if (q == null)
                        continue;
                    var t = TableMapDao.Instance.Get(q.Tableid);
                    if (t == null)
                        continue;
                    if (query.Length > 0)
                        query += " AND ";
                    // Example: conditions C1 等于 a and C2 大于 5 give [C1]  = 'a' AND [C2]  > '5';
                    // the table is looked up but its name is not written into the predicate.
                    query = query + "[" + q.TrueName + "] ";
                    switch (i.Expression)
                    {
                        case "等于":
                            query += " = ";
                            break;
                        case "大于":
                            query += " > ";
                            break;
                        case "小于":
                            query += " < ";
                            break;
                    }

                    #region
                    var dtEnvParameter = new System.Data.DataTable();
                    dtEnvParameter.Columns.Add("name");
                    dtEnvParameter.Columns.Add("params");
                    dtEnvParameter.Columns.Add("results");
                    var rowEnvParameter = dtEnvParameter.NewRow();
                    rowEnvParameter["name"] = i.ValidateContext;
                    rowEnvParameter["params"] = "";
                    rowEnvParameter["results"] = "";
                    dtEnvParameter.Rows.Add(rowEnvParameter);
                    //执行带出函数查询
                    switch (i.ValidateType)
                    {
                        case "0":
                            query += SqlQuote(i.ValidateContext);
                            break;
                        case "1":
                            {
                                query += SqlQuote(_userFun.ExeEnvFunction(i.ValidateContext, _sys, rowEnvParameter)["results"]);
                                break;
                            }
                        case "2":
                            {
                                var userf = UserFunctionsDao.Instance.Get(new Guid(i.ValidateContext));
                                if (userf != null)
                                {
                                    query += SqlQuote(_userFun.ExeUserFunction(userf, rowEnvParameter, _sys));
                                    break;
                                }
                                query += "''";
                                break;
                            }
                    }
                    #endregion
                }                
            }
            return query;
        }

        public Common.IComponent<SysManager.Model.RightInfo> RightRoot
        {
            get
            {
                // Looks the tree up on first read and keeps it; a null result is not kept, so a
                // later read tries the lookup again.
                if (_rightRoot == null)
                {
                    _rightRoot = SysManager.Imp.Right.RightMap.FindByDataId(RightRootCode);
                }

                return _rightRoot;
            }
        }

        private static string SqlQuote(object value)
        {
            // Doubles every embedded single quote and wraps the text in quotes, e.g. it's becomes
            // 'it''s'; null converts to an empty string and yields ''.
            return "'" + Convert.ToString(value).Replace("'", "''") + "'";
        }

        /// <summary>
        /// One logger shared by all instances; GetRestrictResult logs each verdict together with
        /// the record ID.
        /// </summary>
        private static ILog log = LogManager.GetLogger(typeof(BillRight));
    }
}
