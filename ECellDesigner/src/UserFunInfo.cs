/*
 * Groups a set of user functions with their detail rows, each row linked through its FunId to a
 * function's Id. The constructor starts every list empty so callers can add without null checks,
 * but the setters accept any list, null included. ToFunctionDetail turns one named function and
 * its filter rows into a FunctionDetail, looking up each filter's field on the server.
 */
using System;
using System.Collections.Generic;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using System.Linq;
namespace ECellDesigner
{
    public class UserFunInfo
    {
        List<UserFunctionsInfo> _userFunList;
        List<FunParameterInfo> _funParamList;
        List<FunFilterInfo> _funFilterList;
        List<FunFieldInfo> _funFieldList;
        List<FunSortInfo> _funSortList;
        List<ParamRangeInfo> _funpararangeList;

        /// <summary>
        /// The first function whose Name equals funName is used, and null is returned when none
        /// matches. Each of its filter rows becomes one parameter named after the mapped field, or
        /// with an empty name when the server returns no field map. Example: a function with two
        /// filter rows costs two GetFieldMap calls and yields a FunctionDetail with two params.
        /// </summary>
        public FunctionDetail ToFunctionDetail(string funName)
        {
            foreach (UserFunctionsInfo fun in UserFunList)
            {
                if (fun.Name == funName)
                {

                    FunctionDetail f = new FunctionDetail(fun.Name, Functions.S_Singleton);
                    IEnumerable<FunFilterInfo> ffs = from p in FunFilterList where p.FunId == fun.Id select p;
                    foreach (FunFilterInfo ff in ffs)
                    {
                        string fieldname = string.Empty;
                       
                        Guid fileldid = ff.Fieldid;
                        FieldMapInfo fm = ServerHelper.Instance.BillServer.GetFieldMap(fileldid);
                        if (fm != null)
                        {
                            fieldname = fm.Name;
                        }
                        ParamDetail p = new ParamDetail(fieldname, "单元格", fieldname, true);
                        f.Params.Add(p);

                       
                    }
                    return f;
                }
            }
            return null;     
        }
        public List<UserFunctionsInfo> UserFunList
        {
            get { return _userFunList; }
            set { _userFunList = value; }
        }
        public List<FunParameterInfo> FunParamList
        {
            get { return _funParamList; }
            set { _funParamList = value; }
        }

        public List<FunFilterInfo> FunFilterList
        {
            get { return _funFilterList; }
            set { _funFilterList = value; }
        }

        public List<FunFieldInfo> FunFieldList
        {
            get { return _funFieldList; }
            set { _funFieldList = value; }
        }

        public List<FunSortInfo> FunSortList
        {
            get { return _funSortList; }
            set { _funSortList = value; }
        }

        public List<ParamRangeInfo> FunParaRangeList
        {
            get { return _funpararangeList; }
            set { _funpararangeList = value; }
        }


        public UserFunInfo()
        {
            _userFunList = new List<UserFunctionsInfo>();
            _funParamList = new List<FunParameterInfo>();
            _funFilterList = new List<FunFilterInfo>();
            _funFieldList = new List<FunFieldInfo>();
            _funSortList = new List<FunSortInfo>();
            _funpararangeList = new List<ParamRangeInfo>();
        }
    }
}
