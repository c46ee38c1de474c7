/*
 * Keeps one in-memory set of user functions and their detail lists in a UserFunInfo. It loads that
 * set from the BillServer for a reference, a report or a right form, and saves it back the same
 * way. Each Load method fetches the function list and then hands it to loadFunctions, which makes
 * one detail request per function for each of four lists. Each Save method first stamps every
 * function with the owner id and the matching FillType and IsQuery values, then sends the lists in
 * one server call. GetUserFunByFunID gathers one function's entries, DelteByFunId removes exactly
 * those entries from the shared set, and IsExistInSameForm checks new names against the same set.
 */
using System;
using System.Collections.Generic;
using DrameTix;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;

namespace ECellDesigner
{
    /// <summary>
    /// All state lives in the UserFunInfo below, and callers can swap the whole set through the
    /// property.
    /// </summary>
    public class ConditionUserFun:IUserFun
    {

        /// <summary>
        /// Starts with empty lists, so the lookup and save methods work before any Load has run.
        /// </summary>
        UserFunInfo _userFunInfo=new UserFunInfo();
        public UserFunInfo UserFunInfo
        {
            get { return _userFunInfo; }
            set { _userFunInfo = value; }
        }
        /// <summary>
        /// Sets every function's FormId to referId and its FillType and IsQuery to the Refer values
        /// before the save, so the server receives rows already tied to this reference. The save
        /// passes five lists and leaves out FunFieldList. An exception from the server call is
        /// shown in a message box over MainForm and not rethrown, and true is returned in every
        /// case.
        /// </summary>
        public  bool SaveRef(Guid referId)
        {
            foreach (UserFunctionsInfo userfun in this.UserFunInfo.UserFunList)
            {
                userfun.FormId = referId;
                userfun.FillType = (short)ParameterEnumInfo.Refer;
                userfun.IsQuery = (short)FilterConditionEnumInfo.Refer;
            }

            try
            {
                ServerHelper.Instance.BillServer.SaveFunByRefer(
                                        referId,
                                        this.UserFunInfo.UserFunList,
                                        this.UserFunInfo.FunParamList,
                                        this.UserFunInfo.FunFilterList,
                                        this.UserFunInfo.FunSortList,
                                        this.UserFunInfo.FunParaRangeList);
            }
            catch (Exception e)
            {
                RadUIUtility.S_ErrorMessageBox(MainForm.Instance, e.Message);
            }
            return true;
        }

        /// <summary>
        /// Stamps functions the same way as SaveRef, using the Report values. Exceptions from the
        /// server call are not caught here and reach the caller, so true is only returned when the
        /// call completes.
        /// </summary>
        public  bool SaveReport(Guid formid)
        {
            foreach (UserFunctionsInfo userfun in this.UserFunInfo.UserFunList)
            {
                userfun.FormId = formid;
                userfun.FillType = (short)ParameterEnumInfo.Report;
                userfun.IsQuery = (short)FilterConditionEnumInfo.Report;
            }
            ServerHelper.Instance.BillServer.SaveFunByReport(
                                                        formid,
                                                        this.UserFunInfo.UserFunList,
                                                        this.UserFunInfo.FunParamList,
                                                        this.UserFunInfo.FunFilterList,
                                                        this.UserFunInfo.FunSortList,
                                                        this.UserFunInfo.FunParaRangeList);

            return true;
        }

        /// <summary>
        /// Stamps functions the same way as SaveRef, using the Right values. Exceptions from the
        /// server call reach the caller.
        /// </summary>
        public  bool SaveRightFun(Guid formid)
        {
            foreach (UserFunctionsInfo userfun in this.UserFunInfo.UserFunList)
            {
                userfun.FormId = formid;
                userfun.FillType = (short)ParameterEnumInfo.Right;
                userfun.IsQuery = (short)FilterConditionEnumInfo.Right;
            }
            ServerHelper.Instance.BillServer.SaveFunByRight(
                                            formid,
                                            this.UserFunInfo.UserFunList,
                                            this.UserFunInfo.FunParamList,
                                            this.UserFunInfo.FunFilterList,
                                            this.UserFunInfo.FunSortList,
                                            this.UserFunInfo.FunParaRangeList);
            return true;
        }
        /// <summary>
        /// Returns true when a function other than the one being checked already uses funname. With
        /// a non-empty id, the function carrying that id is skipped, so a function keeping its own
        /// name is no clash; with Guid.Empty, any match counts. Example: the set holds "A" with id
        /// X; ("A", X) gives false, while ("A", Guid.Empty) gives true.
        /// </summary>
        public  bool IsExistInSameForm(string funname, Guid id)
        {
            if (this._userFunInfo == null)
                return false;
            foreach (UserFunctionsInfo userfun in this.UserFunInfo.UserFunList)
            {
                if (id != Guid.Empty)
                {
                    if (userfun.Name == funname && userfun.Id != id)
                        return true;
                }
                else
                {
                    if (userfun.Name == funname)
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Builds a new UserFunInfo holding only funid's entries: at most one function, because the
        /// loop breaks at the first Id match, and every detail row whose FunId equals funid. If
        /// UserFunInfo is null, the result has only empty lists.
        /// </summary>
        public  UserFunInfo GetUserFunByFunID(Guid funid)
        {


            UserFunInfo tempUserFunInfo = new UserFunInfo();
            if (this.UserFunInfo != null)
            {
                foreach (UserFunctionsInfo userfun in this.UserFunInfo.UserFunList)
                {
                    if (userfun.Id == funid)
                    {
                        tempUserFunInfo.UserFunList.Add(userfun);
                        break;
                    }
                }

                foreach (FunFieldInfo function in this.UserFunInfo.FunFieldList)
                {
                    if (function.FunId == funid)
                        tempUserFunInfo.FunFieldList.Add(function);
                }
                foreach (FunFilterInfo function in this.UserFunInfo.FunFilterList)
                {
                    if (function.FunId == funid)
                        tempUserFunInfo.FunFilterList.Add(function);
                }
                foreach (FunParameterInfo function in this.UserFunInfo.FunParamList)
                {
                    if (function.FunId == funid)
                        tempUserFunInfo.FunParamList.Add(function);
                }
                foreach (ParamRangeInfo function in this.UserFunInfo.FunParaRangeList)
                {
                    if (function.FunId == funid)
                        tempUserFunInfo.FunParaRangeList.Add(function);
                }
                foreach (FunSortInfo function in this.UserFunInfo.FunSortList)
                {
                    if (function.FunId == funid)
                        tempUserFunInfo.FunSortList.Add(function);
                }
            }
            return tempUserFunInfo;


        }
        /// <summary>
        /// Collects the entries first and removes them in a second pass, because removing from a
        /// List while a foreach walks over it throws InvalidOperationException. Each collected
        /// entry is passed to List.Remove on the matching shared list. Only the in-memory set
        /// changes; the server sees the change only when a Save method runs later.
        /// </summary>
        public  void DelteByFunId(Guid funid)
        {
            UserFunInfo tempUserFunInfo = GetUserFunByFunID(funid);

            if (this.UserFunInfo != null)
            {
                foreach (UserFunctionsInfo userfun in tempUserFunInfo.UserFunList)
                {
                    this.UserFunInfo.UserFunList.Remove(userfun);
                }
                foreach (FunFieldInfo function in tempUserFunInfo.FunFieldList)
                {
                    this.UserFunInfo.FunFieldList.Remove(function);
                }
                foreach (FunFilterInfo function in tempUserFunInfo.FunFilterList)
                {
                    this.UserFunInfo.FunFilterList.Remove(function);
                }
                foreach (FunParameterInfo function in tempUserFunInfo.FunParamList)
                {
                    this.UserFunInfo.FunParamList.Remove(function);
                }
                foreach (ParamRangeInfo function in tempUserFunInfo.FunParaRangeList)
                {
                    this.UserFunInfo.FunParaRangeList.Remove(function);
                }
                foreach (FunSortInfo function in tempUserFunInfo.FunSortList)
                {
                    this.UserFunInfo.FunSortList.Remove(function);
                }
            }




        }



        /// <summary>
        /// Loads the form's right functions and their details through loadFunctions.
        /// </summary>
        internal void LoadRightFun(Guid formid)
        {
            List<UserFunctionsInfo> rfvfunlist = ServerHelper.Instance.BillServer.GetRightUserFunList(formid);
            loadFunctions(rfvfunlist);

        }

        /// <summary>
        /// Same loading pattern as LoadRightFun, using the reference's function list.
        /// </summary>
        internal void LoadRef(Guid refid)
        {
            List<UserFunctionsInfo> rfvfunlist = ServerHelper.Instance.BillServer.GetReferUserFunList(refid);
            loadFunctions(rfvfunlist);
        }

        /// <summary>
        /// Same loading pattern as LoadRightFun, using the report's function list.
        /// </summary>
        public  void LoadReport(Guid formid)
        {
            List<UserFunctionsInfo> rfvfunlist = ServerHelper.Instance.BillServer.GetRFVUserFunList(formid);
            loadFunctions(rfvfunlist);
        }

        /// <summary>
        /// The detail lists are reset and then filled with the data of every function, so after the loop they hold all
        /// functions' data. With no functions, the detail lists are empty.
        /// </summary>
        private void loadFunctions(List<UserFunctionsInfo> functions)
        {
            // FunFieldList is neither reset nor filled here, so it keeps whatever it held before
            // the load.
            this.UserFunInfo.UserFunList = functions;
            this.UserFunInfo.FunFilterList = new List<FunFilterInfo>();
            this.UserFunInfo.FunParamList = new List<FunParameterInfo>();
            this.UserFunInfo.FunParaRangeList = new List<ParamRangeInfo>();
            this.UserFunInfo.FunSortList = new List<FunSortInfo>();
            // Makes four server requests per function. For example, a form with 5 functions costs
            // 1 list call in the Load method plus 20 detail calls here.
            foreach (UserFunctionsInfo rfvfun in this.UserFunInfo.UserFunList)
            {
                this.UserFunInfo.FunFilterList.AddRange(ServerHelper.Instance.BillServer.GetFunFilterList(rfvfun.Id));
                this.UserFunInfo.FunParamList.AddRange(ServerHelper.Instance.BillServer.GetFunParamList(rfvfun.Id));
                this.UserFunInfo.FunParaRangeList.AddRange(ServerHelper.Instance.BillServer.GetParamRangeList(rfvfun.Id));
                this.UserFunInfo.FunSortList.AddRange(ServerHelper.Instance.BillServer.GetFunSortList(rfvfun.Id));
            }
        }
        
    }
}
