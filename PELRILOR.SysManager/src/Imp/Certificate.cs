/*
 * Answers permission questions for the logged-in person. It handles three kinds: plain right
 * checks, checks against one record (data rights), and the SQL filter that limits which records of
 * a form the person may see. Base rights are the person's own, organization, group, post and level
 * grants minus the matching negative grants. Data restrictions are loaded from the same sources
 * and expanded into concrete type:id signer pairs. A record check parses the record's signature
 * into such pairs, applies negative restrictions before positive ones, and falls back to the base
 * right plus the form's view right. Results are memoised per instance in _dataRightCache, and the
 * hasRight, hasOrgRight, hasFinallyRight and containAnyRight entry points all pass through
 * CheckHasDog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using log4net;
using PELRILOR.Common;
using PELRILOR.SysManager.Model;
using PELRILOR.SysManager.DataContext;
using PELRILOR.Common.Exceptions;

namespace PELRILOR.SysManager.Imp
{
    /// <summary>
    /// 检查凭证类
    /// </summary>
    public class Certificate : ICertificate
    {
        /// <summary>
        /// Format for one term of the record filter. {0} becomes a type:id pair, so the term
        /// matches any Signature value that contains that pair, e.g. " Signature like '%Post:Y%'".
        /// The leading space keeps the column name apart from the "or" that joins terms in
        /// CreateDataQueryString.
        /// </summary>
        private const string _signColumn = " Signature like '%{0}%'";

        private static ILog log = LogManager.GetLogger(typeof(Certificate));

        /// <summary>
        /// Person this certificate answers for, taken from the platform's current user at
        /// construction. Its organizations, groups, posts and levels feed the signature, the rights
        /// and the restrictions.
        /// </summary>
        private IPerson _person = null;

        /// <summary>
        /// Source of stored data restrictions and of their extension conditions (see GetExternals).
        /// </summary>
        private IDataRestrict _dataRestrict = null;

        /// <summary>
        /// Signature built once by CreateSignString and returned by getSigneString from then on.
        /// </summary>
        private string _signstr = null;

        /// <summary>
        /// Net base rights (positive grants minus negative ones), filled on first read of
        /// HasRights.
        /// </summary>
        private List<RightInfo> _userRights = null;

        /// <summary>
        /// Expanded data restrictions from GetRestricts, filled on first read of DataRestricts.
        /// </summary>
        private List<DataRestrictInfo> _Restricts = null;

        /// <summary>
        /// Shared memo of check results. Base checks key it by the bare right code, e.g.
        /// "F1FormView"; record checks key it by the record's DataId text followed by the code.
        /// Entries are only added when the key is absent, so the first value written for a key
        /// wins, including the guesses AnalyzingDataRight stores for related codes.
        /// </summary>
        private SortedDictionary<string, bool> _dataRightCache = null;

        /// <summary>
        /// Record filter per form id, built by CreateDataQueryString. A later call for the same
        /// FormId returns the stored text whatever the other fields of the query object are.
        /// </summary>
        private SortedDictionary<Guid, string> _dataQueryString = null;

        /// <summary>
        /// Rights stored with the Open state, read once from the database by OpenRights.
        /// </summary>
        private List<DataRightState> _openRights = null;

        /// <summary>
        /// When true, CheckHasDog skips the Register.IsRightDog test. It is also set true when the
        /// platform carries no login info.
        /// </summary>
        private bool isTryout = false;
        /// <summary>
        /// Requires a logged-in platform and throws ErrorException otherwise. Captures the current
        /// user and creates empty caches; rights, restrictions and open rights are loaded later, on
        /// first use.
        /// </summary>
        public Certificate(ISystem sysPlat)
        {
            if (!sysPlat.HasLogin)
            {
                throw new ErrorException("未登陆系统！");
            }
            // Missing login info is treated like a tryout login, which turns the periodic check
            // off.
            if (sysPlat.LoginInfo != null)
            {
                isTryout = sysPlat.LoginInfo.IsTryout();
            }
            else
            {
                isTryout = true;
            }
            _person = sysPlat.CurrentUser;
            _dataRestrict = new DataRestrict();
            // Both caches start empty and nothing in the class clears them, so answers last as
            // long as the Certificate.
            _dataRightCache = new SortedDictionary<string, bool>();
            _dataQueryString = new SortedDictionary<Guid, string>();
        }

        /// <summary>
        /// Counts CheckHasDog calls since the last real check; it goes back to 0 on the fiftieth
        /// call.
        /// </summary>
        private int need = 0;

        /// <summary>
        /// Runs the Register.IsRightDog test on every fiftieth call and only logs on the others.
        /// For example, calls 1 to 49 just raise need; call 50 resets it to 0 and tests. Outside
        /// tryout mode a failed test throws ErrorException, which aborts the permission call that
        /// triggered it.
        /// </summary>
        protected void CheckHasDog()
        {
            log.Info("开始检测加密狗");
            need++;
            if (need % 50 == 0)
            {
                need = 0;
                if (!isTryout && !Register.IsRightDog())
                {
                    throw new ErrorException("加密狗版本与程序版本不符合或加密狗已经拔出！");
                }
                log.Warn("检测加密狗正确！");
            }
        }
        #region " 公开属性 "

        /// <summary>
        /// Person information of the current user.
        /// </summary>
        public PersonInfo Onwer
        {
            get { return _person.CurrentInstanceInfo; }
        }

        /// <summary>
        /// Full organization tree, read by the organization cases of HasOrgAssigne and
        /// MakeOrgRestrict.
        /// </summary>
        public IComponent<OrganizationInfo> OrganizationMap
        {
            get { return Organization.OrganizationFullMap; }
        }

        /// <summary>
        /// Computed by GetUserRights on first read and kept for the instance's lifetime.
        /// </summary>
        public IList<RightInfo> HasRights
        {
            get
            {
                if (_userRights == null)
                {
                    _userRights = GetUserRights();
                }
                return _userRights;
            }
        }

        /// <summary>
        /// Loads every DataRightState whose State equals the Open name and keeps the list; HasOpen
        /// reads it on every check.
        /// </summary>
        public IList<DataRightState> OpenRights
        {
            get
            {
                if (_openRights == null)
                {
                    // ToList runs the query while the context is still open; the list stays usable
                    // after the context is disposed.
                    using (var datacontext = new SysPlatDataContext())
                    {
                        log.Info("加载公开权限");
                        _openRights = datacontext.DataRightStates.Where(a => a.State == RightState.Open.ToString()).ToList();
                        log.Info("加载公开权限结束");
                    }
                }
                return _openRights;
            }
        }



        /// <summary>
        /// True when the form has an open state for code or for any ancestor of it in map. The walk
        /// climbs from the node for code through Parent until null, so an open parent right opens
        /// every right below it. A code not found in map gives false.
        /// </summary>
        private bool HasOpen(IComponent<RightInfo> map, Guid formid, string code)
        {
            var node = map.FindByDataId(code);
            while (node != null)
            {
                var openright = OpenRights;
                // True when at least one open state names this form together with the current
                // node's code.
                if (openright.Where(a => a.FormId == formid && a.Code == node.DataItem.Code).Count() > 0)
                {
                    return true;
                }
                node = node.Parent;
            }
            return false;
        }

        #region "数据约束"
        /// <summary>
        /// Expanded restrictions for every form, built once by GetRestricts.
        /// </summary>
        public IList<DataRestrictInfo> DataRestricts
        {
            get
            {
                if (_Restricts == null)
                {
                    _Restricts = GetRestricts();
                }
                return _Restricts;
            }
        }

        /// <summary>
        /// Keeps only positive restrictions whose right subtree contains a View code (see
        /// HasViewRight); the list is rebuilt on each read.
        /// </summary>
        public IList<DataRestrictInfo> DataRestrictAboutView
        {
            get
            {
                return DataRestricts.Where(a => HasViewRight(Right.RightMap, a)).ToList();
            }
        }
        #endregion

        #endregion

        #region "权限"
        /// <summary>
        /// Base right check shared by every hasRight overload and by the record path. It tries the
        /// cache by bare code first, then Right.IsOpen within map, then membership in HasRights.
        /// The result is cached under the bare code, so a later call for the same code with a
        /// different map gets the first answer.
        /// </summary>
        private bool CheckHasRight(IComponent<RightInfo> map, string rightcode)
        {
            bool result = false;
            if (_dataRightCache.ContainsKey(rightcode))
            {
                result = _dataRightCache[rightcode];
            }
            else
            {
                log.Info("开始分析权限：" + rightcode);
                if (Right.IsOpen(map, rightcode)) //特殊权限
                {
                    result = true;
                }
                else
                {
                    // Contains compares against a new RightInfo that carries only the code, so the
                    // match depends on how RightInfo defines equality.
                    result = HasRights.Contains(new RightInfo() { Code = rightcode }); //基本权限
                }

                log.Info(_person.CurrentInstanceInfo.RealName + "用户的 基础 权限" + rightcode + " 的分析结果:" + result);
                if (!_dataRightCache.ContainsKey(rightcode))
                {
                    _dataRightCache.Add(rightcode, result);
                }
            }
            return result;
        }

        /// <summary>
        /// 有权限
        /// </summary>
        /// <param name="right"></param>
        /// <returns></returns>
        public bool hasRight(Rights right)
        {
            // The enum name alone is the code here, with no id prefix.
            CheckHasDog();
            return CheckHasRight(Right.RightMap, right.ToString());
        }

        /// <summary>
        /// 有权限
        /// </summary>
        /// <param name="right"></param>
        /// <returns></returns>
        public IList<bool> hasRight(params Rights[] right)
        {
            // Returns one result per value, in argument order; the check counter advances once for
            // the whole batch.
            CheckHasDog();
            var result = new List<bool>();
            foreach (var item in right)
            {
                result.Add(CheckHasRight(Right.RightMap, item.ToString()));
            }
            return result;
        }

        /// <summary>
        /// 有权限
        /// </summary>
        /// <param name="rightcode"></param>
        /// <returns></returns>
        public IList<bool> hasRight(params string[] rightcode)
        {
            CheckHasDog();
            var result = new List<bool>();
            // A null array gives an empty list instead of iterating.
            if (rightcode == null) return result;
            foreach (var code in rightcode)
            {
                result.Add(CheckHasRight(Right.RightMap, code));
            }
            return result;
        }

        /// <summary>
        /// 是否具有组织结构中的权限
        /// </summary>
        /// <param name="orgid">组织结构中的id</param>
        /// <param name="right"></param>
        /// <returns></returns>
        public bool hasOrgRight(Guid orgid, Rights right)
        {
            CheckHasDog();
            // The code is the organization id text followed by the enum name, e.g.
            // "<orgid>OrganziationSetting".
            return CheckHasRight(Right.RightMap, orgid.ToString() + right.ToString());
        }

        /// <summary>
        /// 是否具有组织结构中的权限
        /// </summary>
        /// <param name="orgid"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public IList<bool> hasOrgRight(Guid orgid, params Rights[] right)
        {
            CheckHasDog();
            var result = new List<bool>();
            if (right == null) return result;
            // Checks run against the subtree under the organization's OrganziationSetting right,
            // so Right.IsOpen looks only inside that branch; membership in HasRights is still
            // tested as usual.
            var parant = Right.RightMap.FindByDataId(orgid + Rights.OrganziationSetting.ToString());
            foreach (var item in right)
            {
                result.Add(CheckHasRight(parant, orgid.ToString() + item.ToString()));
            }
            return result;
        }

        /// <summary>
        /// 是否具有程序包的权限
        /// </summary>
        /// <param name="packageId">程序包Id</param>
        /// <param name="right"></param>
        /// <returns></returns>
        public bool hasRight(Guid packageId, Rights right)
        {
            CheckHasDog();
            // Package rights are coded as the package id text plus the enum name.
            string code = packageId.ToString() + right.ToString();
            return CheckHasRight(Right.RightMap, code);
        }

        /// <summary>
        /// 是否具有程序包的权限
        /// </summary>
        /// <param name="packageId">程序包Id</param>
        /// <param name="right"></param>
        /// <returns></returns>
        public IList<bool> hasRight(Guid packageId, params Rights[] right)
        {
            CheckHasDog();
            var result = new List<bool>();
            // Same scheme as the organization batch, scoped to the subtree under the package's
            // PackageSetting right.
            var parant = Right.RightMap.FindByDataId(packageId + Rights.PackageSetting.ToString());
            foreach (var item in right)
            {
                result.Add(CheckHasRight(parant, packageId + item.ToString()));
            }
            return result;
        }

        /// <summary>
        /// 是否具有表单的权限
        /// </summary>
        /// <param name="formId">表单Id</param>
        /// <param name="right">权限</param>
        /// <returns></returns>
        public bool hasRight(string formId, Rights right)
        {
            CheckHasDog();
            // Form rights are coded as the form id plus the enum name, e.g. form "F1" with
            // FormView gives "F1FormView".
            string code = formId + right.ToString();
            return CheckHasRight(Right.RightMap, code);
        }

        /// <summary>
        /// 是否具有表单的权限
        /// </summary>
        /// <param name="formId"></param>
        /// <param name="rights"></param>
        /// <returns></returns>
        public IList<bool> hasRight(string formId, params Rights[] rights)
        {
            CheckHasDog();
            var result = new List<bool>();
            // Same scheme, scoped to the subtree under the form's FormSetting right.
            var parant = Right.RightMap.FindByDataId(formId + Rights.FormSetting.ToString());
            foreach (var item in rights)
            {
                result.Add(CheckHasRight(parant, formId + item.ToString()));
            }
            return result;
        }
        /// <summary>
        /// Unwraps a RightInfo to its Code and reuses the string check.
        /// </summary>
        private bool CheckHasRight(IComponent<RightInfo> map, RightInfo right)
        {
            return CheckHasRight(map, right.Code);
        }
        /// <summary>
        /// 有权限
        /// </summary>
        /// <param name="right"></param>
        /// <returns></returns>
        public bool hasRight(RightInfo right)
        {
            CheckHasDog();
            return CheckHasRight(Right.RightMap, right);
        }

        /// <summary>
        /// 有权限
        /// </summary>
        /// <param name="right"></param>
        /// <returns></returns>
        public IList<bool> hasRight(params RightInfo[] rights)
        {
            CheckHasDog();
            var result = new List<bool>();
            foreach (var item in rights)
            {
                result.Add(CheckHasRight(Right.RightMap, item));
            }
            return result;
        }
        #endregion

        #region" 数据权限"

        /// <summary>
        /// 得到当前用户对当前信息的操作类型
        /// </summary>
        /// <param name="restrict"></param>
        /// <returns></returns>
        private bool CheckAssinge(List<KeyValuePair<string, string>> signs, DataRestrictInfo info)
        {
            // True when at least one signature pair of the record matches the restriction under
            // hasAssigne. An empty pair list never matches, so a record with no parsable signature
            // skips every restriction.
            foreach (var item in signs)
            {
                if (hasAssigne(item, info))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 分析
        /// </summary>
        /// <param name="map"></param>
        /// <param name="restrict"></param>
        /// <param name="rightcode"></param>
        /// <param name="analys"></param>
        /// <returns></returns>
        private bool AnalyzingDataRight(IComponent<RightInfo> map, IRightExternal restrict, string rightcode, List<KeyValuePair<string, string>> analys)
        {

            // Decides a record right in two passes over the form's restrictions whose signer and
            // extension conditions both match the record. Negative restrictions (Flags false) run
            // first, and one that covers rightcode makes the answer false. Only if none does are
            // positive restrictions (Flags true) scanned, followed by the base-right fallback.
            // Along the way it stores guesses for every right under each matched restriction, so
            // later checks of sibling codes on the same record skip the analysis.
            string cache = "";
            //正权限
            bool positive = false;
            //负权限
            bool negative = false;
            // Restrictions with fewer extension conditions come first; because a cache write never
            // replaces a value, their guesses are the ones that stay.
            foreach (var item in DataRestricts.Where(d => d.FormId == restrict.FormId && d.Flags == false).OrderBy(a => a.Externals.Count))
            {
                var signinfo = CheckAssinge(analys, item); //相关责任人不匹配

                if (signinfo == false) continue;
                // GetRestrictResult decides whether the record meets the restriction's extension
                // conditions.
                signinfo = restrict.GetRestrictResult(item.Externals); //扩展信息不匹配
                if (signinfo == false) continue;
                var referright = map.FindByDataId(item.Code);
                if (referright != null)
                {
                    // Every right in the restriction's subtree is pre-marked false for this
                    // record. ToList includes the node's own item, which the AllJunior branches
                    // elsewhere remove explicitly.
                    foreach (var child in referright.ToList())
                    {
                        cache = restrict.DataId + child.Code;
                        if (!_dataRightCache.ContainsKey(cache))
                        {
                            log.Info("预测分析数据" + restrict.DataId + "负权限" + referright.DataItem.Code + "为:" + false);
                            _dataRightCache.Add(cache, false);//负权限
                        }
                    }
                }

                // negative is set only when this restriction covers rightcode itself. A matching
                // restriction elsewhere in the tree still marks its own subtree false but leaves
                // this answer open.
                signinfo = IsDataRightContain(map, item, rightcode);
                if (signinfo)
                {
                    negative = true;
                }
            }
            if (!negative)
            {
                // The later OrderBy becomes the main key and LINQ ordering is stable, so the order
                // is by fewer extension conditions, then code descending. The query is deferred:
                // Count, the loop and the Any below each re-run the filter and sort.
                var dataRestricts = DataRestricts.Where(d => d.FormId == restrict.FormId && d.Flags == true).OrderByDescending(a => a.Code).OrderBy(a => a.Externals.Count);
                log.Info("约束项为" + dataRestricts.Count());
                foreach (var item in dataRestricts)
                {
                    log.Info("权限分配签名项数目:" + analys.Count);
                    bool assinge = CheckAssinge(analys, item); //相关责任人不匹配
                    if (assinge == false) continue;
                    // Unlike the negative pass, a failed extension match does not skip yet. The
                    // result, true or false, is first written as the guess for every right under
                    // the restriction, and only then is the restriction skipped.
                    assinge = restrict.GetRestrictResult(item.Externals); //扩展信息不匹配

                    IComponent<RightInfo> isHasRight = map.FindByDataId(item.Code);
                    if (isHasRight == null)
                    {
                        log.Info("找不到约束条件的权限:" + item.Code);
                        continue;
                    }

                    foreach (var child in isHasRight.ToList())
                    {

                        cache = restrict.DataId + child.Code;
                        if (!_dataRightCache.ContainsKey(cache))
                        {
                            log.Info("预测分析数据" + restrict.DataId + "权限" + isHasRight.DataItem.Code + "为:" + assinge);
                            _dataRightCache.Add(cache, assinge);
                        }

                    }

                    if (assinge == false) continue;

                    // Only a restriction that covers rightcode (equal to it or an ancestor of it)
                    // turns the answer true.
                    assinge = IsDataRightContain(map, item, rightcode);
                    if (assinge)
                    {
                        positive = true;
                    }
                }
                // A right that no restriction of the form covers is the person's own right, on a record they may see.
                if (!dataRestricts.Any(a => IsDataRightContain(map, a, rightcode)))
                {
                    // The Any test above looks at every positive restriction of the form, matched
                    // or not. For rightcode "F1X" this fallback needs the base right "F1X" and,
                    // unless "F1X" is itself "F1FormView", the record right "F1FormView". That
                    // second check recurses through CheckDataRight and stops there, because
                    // rightcode then equals the view code.
                    string view = restrict.FormId + Rights.FormView.ToString();
                    positive = CheckHasRight(map, rightcode) && (rightcode == view || CheckDataRight(map, restrict, view));
                }

                // A code absent from the map returns now, without caching any related codes.
                var right = map.FindByDataId(rightcode);//没有相应的权限
                if (right == null) return positive;

                // A true answer is copied to every right under rightcode. A false one goes to
                // rightcode and each ancestor, stopping before the map's own item or the topmost
                // node.
                if (positive)
                {
                    foreach (var child in right.ToList())
                    {
                        cache = restrict.DataId + child.Code;
                        if (!_dataRightCache.ContainsKey(cache))
                        {
                            log.Info("预测分析结果数据" + restrict.DataId + "权限" + right.DataItem.Code + "为:" + positive);
                            _dataRightCache.Add(cache, positive);//正权限
                        }
                    }
                }
                else
                {
                    while (right.Parent != null)
                    {
                        cache = restrict.DataId + right.DataItem.Code;
                        if (!_dataRightCache.ContainsKey(cache))
                        {
                            log.Info("预测分析结果数据" + restrict.DataId + "权限" + right.DataItem.Code + "为:" + positive);
                            _dataRightCache.Add(cache, positive);
                        }
                        right = right.Parent;
                        if (object.Equals(right.DataItem, map.DataItem)) break;
                    }
                }
            }

            // When a negative restriction matched, the second pass is skipped and false returns
            // here; CheckDataRight caches it.
            return positive;
        }

        /// <summary>
        /// 数据权限
        /// </summary>
        /// <param name="redictf"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        private bool CheckDataRight(IComponent<RightInfo> map, IRightExternal restrict, string rightcode)
        {
            // Record-level check, cached under the record's DataId text followed by the code. An
            // open right, through Right.IsOpen or an open state on the form (HasOpen), grants
            // without reading the record. Otherwise the record's signature is split into pairs and
            // AnalyzingDataRight decides. An empty code or a null map gives false and is not
            // cached.
            if (string.IsNullOrEmpty(rightcode))
            {
                return false;
            }
            if (map == null)
            {
                return false;
            }
            string code = restrict.DataId.ToString() + rightcode;
            bool result = false;
            if (_dataRightCache.ContainsKey(code))
            {
                result = _dataRightCache[code];
            }
            else
            {
                log.Info("开始分析数据权限：" + rightcode);
                if (Right.IsOpen(map, rightcode) || HasOpen(map, restrict.FormId, rightcode))
                {
                    result = true;//规则列表 已经公开 

                }
                else
                {
                    // AnalyzingSign keeps only space-separated tokens with exactly one colon.
                    var sign = AnalyzingSign(restrict.GetSignatureString());
                    result = AnalyzingDataRight(map, restrict, rightcode, sign);

                }
                // AnalyzingDataRight may already have stored this very key while marking a
                // subtree, and SortedDictionary.Add throws on a duplicate key, hence the second
                // test. In that case the earlier value stays in the cache and this call still
                // returns result.
                if (!_dataRightCache.ContainsKey(code))
                {
                    _dataRightCache.Add(code, result);
                }

                log.Info(_person.CurrentInstanceInfo.RealName + "用户: " + restrict.FormId + "表,数据ID" + restrict.DataId + "权限:" + rightcode + " 的分析结果:" + result);
            }
            return result;
        }

        /// <summary>
        /// 最终权限
        /// </summary>
        /// <param name="restrict"></param>
        /// <param name="model"></param>
        /// <param name="rightcode"></param>
        /// <returns></returns>
        private bool CheckFinallyRight(IRightExternal restrict, RightModel model, string rightcode)
        {
            // Uses the record's own right root as the map.
            return CheckFinallyRight(restrict.RightRoot, restrict, model, rightcode);
        }

        /// <summary>
        /// Chooses between the base check and the record check by model. All: a record with a
        /// non-empty DataId and no open state for the code gets the record check; anything else
        /// gets the base check. Hight: open passes, otherwise the record check. Base: open passes,
        /// otherwise the base check. A null map, or a model outside these three cases, gives false.
        /// </summary>
        private bool CheckFinallyRight(IComponent<RightInfo> map, IRightExternal restrict, RightModel model, string rightcode)
        {
            log.Info("开始检查权限" + rightcode);
            bool result = false;
            if (map == null)
            {
                return false;
            }
            switch (model)
            {
                case RightModel.All: //全部检查

                    // Both a null and an all-zero DataId fall back to the base right, since there
                    // is no record to read.
                    if (restrict.DataId != null && restrict.DataId != Guid.Empty && !HasOpen(map, restrict.FormId, rightcode))
                    {
                        result = CheckDataRight(map, restrict, rightcode);
                    }
                    else
                    {
                        result = CheckHasRight(map, rightcode);
                    }
                    break;

                case RightModel.Hight: //开放情况下直接通过，否则只验证数据权限

                    if (HasOpen(map, restrict.FormId, rightcode))
                    {
                        result = true;
                    }
                    else
                    {
                        result = CheckDataRight(map, restrict, rightcode);
                    }
                    break;
                case RightModel.Base://只检查基础权限

                    if (HasOpen(map, restrict.FormId, rightcode))
                    {
                        result = true;
                    }
                    else
                    {
                        result = CheckHasRight(map, rightcode);
                    }
                    break;
            }
            log.Info("权限" + rightcode + "在" + model.ToString() + " 模式下使用hasFinallyRight判断权限！,结果为:" + result);
            return result;
        }

        /// <summary>
        ///  是否在某模式下具有相应的最终权限
        /// </summary>
        /// <param name="restrict"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public bool hasFinallyRight(IRightExternal restrict, Rights right)
        {
            // Defaults to the All model; the model overload runs CheckHasDog.
            return hasFinallyRight(restrict, RightModel.All, right);
        }

        /// <summary>
        ///  是否在某模式下具有相应的最终权限
        /// </summary>
        /// <param name="restrict"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public IList<bool> hasFinallyRight(IRightExternal restrict, params Rights[] rights)
        {
            return hasFinallyRight(restrict, RightModel.All, rights);
        }

        /// <summary>
        /// 是否在某模式下具有相应的最终权限
        /// </summary>
        /// <param name="restrict"></param>
        /// <param name="rightcode"></param>
        /// <returns></returns>
        public bool hasFinallyRight(IRightExternal restrict, string rightcode)
        {
            return hasFinallyRight(restrict, RightModel.All, rightcode);
        }

        /// <summary>
        /// 是否在某模式下具有相应的最终权限
        /// </summary>
        /// <param name="restrict"></param>
        /// <param name="rightcode"></param>
        /// <returns></returns>
        public IList<bool> hasFinallyRight(IRightExternal restrict, params string[] rightcodes)
        {
            return hasFinallyRight(restrict, RightModel.All, rightcodes);
        }
        /// <summary>
        /// 是否在某模式下具有相应的最终权限
        /// </summary>
        /// <param name="restrict"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public bool hasFinallyRight(IRightExternal restrict, RightModel model, Rights right)
        {
            CheckHasDog();
            // Builds the form code from the record's FormId, e.g. FormId "F1" and FormView give
            // "F1FormView".
            string rightcode = restrict.FormId.ToString() + right.ToString();
            return CheckFinallyRight(restrict, model, rightcode);
        }

        /// <summary>
        /// 是否在某模式下具有相应的最终权限
        /// </summary>
        /// <param name="restrict"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public IList<bool> hasFinallyRight(IRightExternal restrict, RightModel model, params Rights[] rights)
        {
            CheckHasDog();
            // A null array gives an empty list; otherwise results follow the array order.
            if (rights == null) return new List<bool>();
            var result = new List<bool>();
            foreach (var item in rights)
            {
                result.Add(CheckFinallyRight(restrict, model, restrict.FormId.ToString() + item.ToString()));
            }
            return result;
        }

        /// <summary>
        /// 是否在某模式下具有相应的最终权限
        /// </summary>
        /// <param name="restrict"></param>
        /// <param name="rightcode"></param>
        /// <returns></returns>
        public bool hasFinallyRight(IRightExternal restrict, RightModel model, string rightcode)
        {
            CheckHasDog();
            // The string is used as the full code, without the FormId prefix that the Rights
            // overloads add.
            return CheckFinallyRight(restrict, model, rightcode);
        }

        /// <summary>
        /// 是否在某模式下具有相应的最终权限
        /// </summary>
        /// <param name="restrict"></param>
        /// <param name="rightcode"></param>
        /// <returns></returns>
        public IList<bool> hasFinallyRight(IRightExternal restrict, RightModel model, params string[] rightcodes)
        {
            CheckHasDog();
            if (rightcodes == null) return new List<bool>();
            var result = new List<bool>();
            foreach (var item in rightcodes)
            {
                result.Add(CheckFinallyRight(restrict, model, item));
            }
            return result;
        }

        #endregion

        #region "检测权限是否包含"

        /// <summary>
        /// 计算权限中是否包含下级权限
        /// </summary>
        /// <param name="restrict"></param>
        /// <param name="mode"></param>
        /// <param name="rightcode"></param>
        /// <returns></returns>
        private bool CheckContainAnyRight(IRightExternal restrict, RightModel mode, string rightcode)
        {
            // True when the record passes the mode check for rightcode or for any right beneath it
            // in restrict.RightRoot, stopping at the first success. A code missing from that tree
            // gives false without any check. Each code tried may run a full record analysis on a
            // cache miss.
            var map = restrict.RightRoot.FindByDataId(rightcode);
            if (map == null) return false;
            var lst = map.ToList();
            foreach (var item in lst)
            {
                if (CheckFinallyRight(restrict.RightRoot, restrict, mode, item.Code))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 是否具有其中的任何一种权限
        /// </summary>
        /// <param name="restrict"></param>
        /// <param name="rightcodes"></param>
        /// <returns></returns>
        public bool containAnyRight(IRightExternal restrict, string rightcode)
        {
            CheckHasDog();
            // Always uses the All model.
            return CheckContainAnyRight(restrict, RightModel.All, rightcode);
        }

        /// <summary>
        /// 是否具有其中的任何一种权限
        /// </summary>
        /// <param name="restrict"></param>
        /// <param name="rightcodes"></param>
        /// <returns></returns>
        public IList<bool> containAnyRight(IRightExternal restrict, params string[] rightcodes)
        {
            CheckHasDog();
            var result = new List<bool>();
            foreach (var item in rightcodes)
            {
                // One result per code, each from the All model.
                result.Add(CheckContainAnyRight(restrict, RightModel.All, item));
            }
            return result;
        }

        /// <summary>
        /// 是否具有其中的任何一种权限
        /// </summary>
        /// <param name="restrict"></param>
        /// <param name="rights"></param>
        /// <returns></returns>
        public bool containAnyRight(IRightExternal restrict, Rights right)
        {
            // Prefixes the record's FormId and delegates, so the check counter advances inside the
            // string overload.
            return containAnyRight(restrict, restrict.FormId + right.ToString());
        }

        /// <summary>
        /// 是否具有其中的任何一种权限
        /// </summary>
        /// <param name="restrict"></param>
        /// <param name="rights"></param>
        /// <returns></returns>
        public IList<bool> containAnyRight(IRightExternal restrict, params Rights[] rights)
        {
            // Turns every value into a FormId-prefixed code and delegates to the string batch,
            // which runs CheckHasDog once.
            var ss = new List<string>();
            foreach (var item in rights)
            {
                ss.Add(restrict.FormId + item.ToString());
            }
            return containAnyRight(restrict, ss.ToArray());
        }

        #endregion

        #region "最终权限计算"

        /// <summary>
        /// True when the restriction's code equals childCode or names an ancestor of it in map. For
        /// the chain C under B under A under a root, a restriction coded A covers C, but one coded
        /// C does not cover A. The walk stops at the node without a parent, so that top node
        /// matches only through the direct equality test.
        /// </summary>
        private bool IsDataRightContain(IComponent<RightInfo> map, DataRestrictInfo restrict, string childCode)
        {
            if (restrict.Code == childCode) return true;
            var find = map.FindByDataId(childCode);
            if (find == null) return false;
            while (find.Parent != null)
            {
                if (find.DataItem.Code == restrict.Code)
                {
                    return true;
                }
                find = find.Parent;
            }
            return false;
        }

        /// <summary>
        /// Matches one signature pair against an organization restriction whose Ownerid names an
        /// organization in OrganizationMap. RestrictType must be a RestrictType member name, or
        /// Enum.Parse throws. Each case compares the pair's key with the Organization name and its
        /// value with the text of an acceptable organization's id.
        /// </summary>
        private bool HasOrgAssigne(KeyValuePair<string, string> sign, DataRestrictInfo rest)
        {
            var restricttype = (RestrictType)Enum.Parse(typeof(RestrictType), rest.RestrictType);
            bool result = false;
            // Organizations the person belongs to: the primary one if any, then every group. Only
            // the Equal case reads them.
            List<OrganizationInfo> orgs = new List<OrganizationInfo>();
            if (_person.PrimOrganization != null)
            {
                orgs.Add(_person.PrimOrganization);
            }
            foreach (var item in _person.BelongGroup)
            {
                orgs.Add(item);
            }

            var Orgmap = OrganizationMap.FindByDataId(rest.Ownerid);
            switch (restricttype)
            {
                // hasAssigne answers All and Self itself before calling here.
                case RestrictType.All: result = true; break;
                case RestrictType.Self: result = sign.Key == DataRestrictType.Personal.ToString() && sign.Value == _person.CurrentInstanceInfo.Userid.ToString(); break;
                case RestrictType.AllJunior:
                    {
                        if (Orgmap != null)
                        {
                            // AllJunior accepts the list ToList gives for the owner's node, minus
                            // the owner itself.
                            var lst = Orgmap.ToList();
                            lst.Remove(Orgmap.DataItem); //移除自己
                            foreach (var org in lst)
                            {
                                if (sign.Key == DataRestrictType.Organization.ToString())
                                {
                                    if (sign.Value == org.Id.ToString())
                                    {
                                        result = true; break;
                                    }
                                }
                            }
                        }
                    }
                    break;
                case RestrictType.Junior:
                    {
                        if (Orgmap != null)
                        {
                            // Junior accepts the list ChildToList gives for the owner's node.
                            var ss = Orgmap.ChildToList();
                            foreach (var org in ss)
                            {
                                if (sign.Key == DataRestrictType.Organization.ToString())
                                {
                                    if (sign.Value == org.Id.ToString())
                                    {
                                        result = true; break;
                                    }
                                }
                            }
                        }
                    }
                    break;
                case RestrictType.Equal:
                    {
                        // Equal compares with the person's own organizations, not with the owner.
                        foreach (var org in orgs)
                        {
                            if (sign.Key == DataRestrictType.Organization.ToString())
                            {
                                if (sign.Value == org.Id.ToString())
                                {
                                    result = true; break;
                                }
                            }
                        }
                    }
                    break;
                case RestrictType.Superior:
                    {
                        // Superior uses the owner's parent, or the owner itself when it has no
                        // parent.
                        if (Orgmap != null)
                        {
                            if (Orgmap.Parent != null)
                            {
                                Orgmap = Orgmap.Parent;
                            }
                            result = sign.Key == DataRestrictType.Organization.ToString() && sign.Value == Orgmap.DataItem.Id.ToString();
                        }
                    }
                    break;
                case RestrictType.AllSuperior:
                    {
                        if (Orgmap != null)
                        {
                            // AllSuperior tries each ancestor above the owner in turn and stops at
                            // the first match; an owner with no parent matches nothing.
                            while (Orgmap.Parent != null)
                            {
                                Orgmap = Orgmap.Parent;
                                result = sign.Key == DataRestrictType.Organization.ToString() && sign.Value == Orgmap.DataItem.Id.ToString();
                                if (result)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    break;
                case RestrictType.UserDefine:
                    {
                        // UserDefine compares the pair with the restriction's stored ControlType
                        // and Controlid.
                        result = sign.Key == rest.ControlType && sign.Value == rest.Controlid.ToString();
                    }
                    break;

            }
            return result;

        }

        /// <summary>
        /// Same case logic as HasOrgAssigne for a post restriction, with the owner found in
        /// Post.PostMap and Equal using the person's PostCollection. Pairs must carry the Post key.
        /// </summary>
        private bool HasPostAssigne(KeyValuePair<string, string> sign, DataRestrictInfo rest)
        {
            var restricttype = (RestrictType)Enum.Parse(typeof(RestrictType), rest.RestrictType);
            bool result = false;
            var posts = _person.PostCollection.ToList();
            var postmap = Post.PostMap.FindByDataId(rest.Ownerid);
            switch (restricttype)
            {
                case RestrictType.All: result = true; break;
                case RestrictType.Self: result = sign.Key == DataRestrictType.Personal.ToString() && sign.Value == _person.CurrentInstanceInfo.Userid.ToString(); break;
                case RestrictType.AllJunior:
                    {
                        if (postmap != null)
                        {
                            var lst = postmap.ToList();
                            lst.Remove(postmap.DataItem); //移除自己

                            foreach (var post in lst)
                            {
                                if (sign.Key == DataRestrictType.Post.ToString())
                                {
                                    if (sign.Value == post.Id.ToString())
                                    {
                                        result = true; break;
                                    }
                                }
                            }
                        }
                    }
                    break;
                case RestrictType.Junior:
                    {
                        if (postmap != null)
                        {
                            var ss = postmap.ChildToList();
                            foreach (var post in ss)
                            {
                                if (sign.Key == DataRestrictType.Post.ToString())
                                {
                                    if (sign.Value == post.Id.ToString())
                                    {
                                        result = true; break;
                                    }
                                }
                            }
                        }
                    }
                    break;
                case RestrictType.Equal:
                    {
                        foreach (var po in posts)
                        {
                            if (sign.Key == DataRestrictType.Post.ToString())
                            {
                                if (sign.Value == po.Id.ToString())
                                {
                                    result = true; break;
                                }
                            }
                        }
                    }
                    break;
                case RestrictType.Superior:
                    {
                        if (postmap != null)
                        {
                            if (postmap.Parent != null)
                            {
                                postmap = postmap.Parent;
                            }
                            result = sign.Key == DataRestrictType.Post.ToString() && sign.Value == postmap.DataItem.Id.ToString();
                        }
                    }
                    break;
                case RestrictType.AllSuperior:
                    {
                        if (postmap != null)
                        {
                            while (postmap.Parent != null)
                            {
                                postmap = postmap.Parent;
                                result = sign.Key == DataRestrictType.Post.ToString() && sign.Value == postmap.DataItem.Id.ToString();
                                if (result)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    break;
                case RestrictType.UserDefine:
                    {
                        result = sign.Key == rest.ControlType && sign.Value == rest.Controlid.ToString();
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// Level version of the same match. The owner is loaded by Level.getInstance, and its
        /// OrderNo drives getLevels: false for the junior cases, true for the superior ones. The
        /// three-argument form with a count of 1 returns one level. Equal compares with the
        /// person's BelongLevel.
        /// </summary>
        private bool HasLevelAssigne(KeyValuePair<string, string> sign, DataRestrictInfo rest)
        {
            Level level = new Level();
            var restricttype = (RestrictType)Enum.Parse(typeof(RestrictType), rest.RestrictType);
            // A new Level helper is created on each call.
            var postlevel = level.getInstance(rest.Ownerid);
            IList<LevelInfo> lst = null;
            LevelInfo onelevel = null;
            bool result = false;
            switch (restricttype)
            {
                case RestrictType.All: result = true; break;
                case RestrictType.Self: result = sign.Key == DataRestrictType.Personal.ToString() && sign.Value == _person.CurrentInstanceInfo.Userid.ToString(); break;
                case RestrictType.AllJunior:
                    {
                        lst = level.getLevels(postlevel.OrderNo, false);
                        foreach (var lebel in lst)
                        {
                            if (sign.Key == DataRestrictType.Level.ToString())
                            {
                                if (sign.Value == lebel.Id.ToString())
                                {
                                    result = true; break;
                                }
                            }
                        }
                    }
                    break;
                case RestrictType.Junior:
                    {
                        onelevel = level.getLevels(postlevel.OrderNo, 1, false);
                        result = sign.Key == DataRestrictType.Level.ToString() && sign.Value == onelevel.Id.ToString();

                    }
                    break;
                case RestrictType.Equal:
                    {
                        foreach (var lebel in _person.BelongLevel)
                        {
                            if (sign.Key == DataRestrictType.Level.ToString())
                            {
                                if (sign.Value == lebel.Id.ToString())
                                {
                                    result = true; break;
                                }
                            }
                        }
                    }
                    break;
                case RestrictType.Superior:
                    {
                        onelevel = level.getLevels(postlevel.OrderNo, 1, true);
                        result = sign.Key == DataRestrictType.Level.ToString() && sign.Value == onelevel.Id.ToString();
                    }
                    break;
                case RestrictType.AllSuperior:
                    {
                        lst = level.getLevels(postlevel.OrderNo, true);
                        foreach (var lebel in lst)
                        {
                            if (sign.Key == DataRestrictType.Level.ToString())
                            {
                                if (sign.Value == lebel.Id.ToString())
                                {
                                    result = true; break;
                                }
                            }
                        }
                    }
                    break;
                case RestrictType.UserDefine:
                    {
                        result = sign.Key == rest.ControlType && sign.Value == rest.Controlid.ToString();
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// 得到是否与签名信息匹配
        /// </summary>
        /// <param name="sign"></param>
        /// <param name="rightcode"></param>
        /// <returns></returns>
        public bool hasAssigne(KeyValuePair<string, string> sign, DataRestrictInfo rest)
        {
            // Decides whether one signature pair satisfies a restriction. All accepts any pair,
            // and Self accepts only the current user's Personal pair; both are answered before
            // OwnerType is parsed. Otherwise the owner type picks the matching routine. A Personal
            // owner compares the pair with ControlType and Controlid, and one without a Controlid
            // matches nothing.
            if (rest == null)
            {
                return false;
            }
            if (rest.RestrictType == RestrictType.All.ToString())
            {
                return true;
            }
            // Self matches the signer's own pair, as the records' query takes it (MakeQuery).
            if (rest.RestrictType == RestrictType.Self.ToString())
            {
                return sign.Key == DataRestrictType.Personal.ToString() && sign.Value == _person.CurrentInstanceInfo.Userid.ToString();
            }
            // OwnerType must be a DataRestrictType member name, or Enum.Parse throws; a member
            // with no case below gives false.
            var handertype = (DataRestrictType)Enum.Parse(typeof(DataRestrictType), rest.OwnerType);
            bool result = false;
            switch (handertype)
            {
                case DataRestrictType.Personal:
                    {
                        if (rest.Controlid != null)
                        {
                            result = sign.Key == rest.ControlType && sign.Value == rest.Controlid.ToString();
                        }
                    }
                    break;
                case DataRestrictType.Organization: result = HasOrgAssigne(sign, rest); break;
                case DataRestrictType.Post: result = HasPostAssigne(sign, rest); break;
                case DataRestrictType.Level: result = HasLevelAssigne(sign, rest); break;
            }
            return result;
        }

        #endregion

        #region "公开权限"
        /// <summary>
        /// 是否查看公开可见
        /// </summary>
        /// <param name="restrectform"></param>
        /// <returns></returns>
        public bool IsOpenView(IRightExternal restrict)
        {

            // Finds the record's right root by RightRootCode in the full map and asks whether its
            // category's view right is open to everyone. The result is only logged, never cached.
            var rootright = Right.RightMap.FindByDataId(restrict.RightRootCode);

            bool result = IsOpenToEveryone(rootright, restrict.FormId, restrict.Category);
            if (result)
            {
                log.Info(restrict.Category.ToString() + ":" + restrict.FormId + "是公开可见的");
            }
            return result;
        }

        /// <summary>
        /// Builds the category's view code from the id, e.g. id "F1" with the Form category gives
        /// "F1FormView", and asks Right.IsOpen within map. A category without a case gives false.
        /// </summary>
        private bool IsOpenToEveryone(IComponent<RightInfo> map, Guid Id, RightCategory cate)
        {
            bool result = false;

            switch (cate)
            {
                case RightCategory.Archives: result = Right.IsOpen(map, Id + Rights.ArchivesView.ToString()); break;
                case RightCategory.Package: result = Right.IsOpen(map, Id + Rights.PackageView.ToString()); break;
                case RightCategory.Form: result = Right.IsOpen(map, Id + Rights.FormView.ToString()); break;
                case RightCategory.Report: result = Right.IsOpen(map, Id + Rights.ReportView.ToString()); break;
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Returns the signature built by CreateSignString on first call and kept for the instance.
        /// </summary>
        public string getSigneString()
        {
            if (string.IsNullOrEmpty(_signstr))
            {
                _signstr = CreateSignString();
            }
            return _signstr;
        }

        /// <summary>
        /// Record filter for a form, computed once per FormId against the right root named by
        /// RightRootCode. See CreateDataQueryString for the forms the text takes.
        /// </summary>
        public string getDataQueryString(IRightExternal equery)
        {
            string result = "";

            if (_dataQueryString.ContainsKey(equery.FormId))
            {
                result = _dataQueryString[equery.FormId];
            }
            else
            {
                var root = Right.RightMap.FindByDataId(equery.RightRootCode);
                result = CreateDataQueryString(root, equery);
                // Added only after the ContainsKey test above, so no duplicate key can reach Add.
                _dataQueryString.Add(equery.FormId, result);
            }
            return result;
        }


        #region "内部使用"
        /// <summary>
        ///分析责任人符合信息 
        /// </summary>
        /// <param name="sign"></param>
        /// <returns></returns>
        private List<KeyValuePair<string, string>> AnalyzingSign(string sign)
        {
            // Splits a signature on single spaces, then each token on ':'. Only tokens with
            // exactly two parts survive, both trimmed. For example, "Personal:U1 Organization:O1"
            // gives the pairs (Personal, U1) and (Organization, O1), while an empty string, a
            // token like "x" or "a:b:c" gives no pair.
            List<KeyValuePair<string, string>> results = new List<KeyValuePair<string, string>>();
            var kvp = sign.Split(' ');
            foreach (var item in kvp)
            {
                var spe = item.Split(':');
                if (spe.Length == 2)
                {
                    results.Add(new KeyValuePair<string, string>(spe[0].Trim(), spe[1].Trim()));
                }
            }
            return results;
        }

        /// <summary>
        /// 计算用户实际权限
        /// </summary>
        /// <returns></returns>
        private List<RightInfo> GetUserRights()
        {
            // Net base rights: every positive grant from GetUserRights(true), with each negative
            // grant from GetUserRights(false) removed. The positive list holds no duplicates after
            // Distinct, so one Remove per negative right drops it entirely, by RightInfo's own
            // equality. For example, positive {A, B, C} and negative {B} leave {A, C}.
            log.Info("加载分析人员具体权限");
            var lst = GetUserRights(true); //得到正权限
            log.Info("加载分析人员负权限");
            var nrights = GetUserRights(false); //得到负权限
            foreach (var right in nrights)
            {
                lst.Remove(right); //减去负权限
            }
            log.Info("综合权限！");
            return lst;
        }

        /// <summary>
        /// 计算用户实际权限,法根据isopen
        /// </summary>
        /// <returns></returns>
        private List<RightInfo> GetUserRights(bool flag)
        {
            // Collects grants of one polarity, chosen by flag. Sources are the person, the primary
            // organization, each group, each post, and the level of each post that has one. The
            // parts are appended in that order and then de-duplicated. With no person the list is
            // empty.
            Right rigth = new Right();
            List<RightInfo> hasrights = new List<RightInfo>();
            if (_person == null)
            {
                return hasrights;
            }

            log.Info("加载权限。。。");
            hasrights.AddRange(rigth.GetPersonRights(_person.CurrentInstanceInfo, flag));

            log.Info("分析人员权限" + flag);
            // The primary organization's list is cast with as to List so the groups' grants can be
            // appended to it.
            var orgrights = rigth.GetOrganizationRights(_person.PrimOrganization, flag) as List<RightInfo>;
            foreach (var group in _person.BelongGroup)
            {
                orgrights.AddRange(rigth.GetOrganizationRights(group, flag));
            }

            List<RightInfo> postrights = new List<RightInfo>();
            List<RightInfo> postrigts = new List<RightInfo>();
            Level level = new Level();
            foreach (var postinfo in _person.PostCollection)
            {
                postrights.AddRange(rigth.GetPostRights(postinfo, flag));
                // Posts without a Levelid add no level grants.
                if (postinfo.Levelid != null)
                {
                    postrigts.AddRange(rigth.GetLevelRights(level.getInstance(postinfo.Levelid.Value), flag));
                }

            }

            hasrights.AddRange(orgrights);

            log.Info("添加部门默认权限");

            hasrights.AddRange(postrights);
            log.Info("添加岗位默认权限");

            hasrights.AddRange(postrigts);
            log.Info("添加岗位级别默认权限");
            //清除重复权限
            hasrights = hasrights.Distinct().ToList();
            log.Info("清除重复权限！");
            return hasrights;
        }

        /// <summary>
        /// 创建签名信息，人员、组织结构(主，辅），岗位，级别
        /// </summary>
        /// <returns></returns>
        private string CreateSignString()
        {
            // Writes the person's identity as space-separated "Type:id" pairs: Personal with the
            // user id first, then the primary organization if any, every group, every post and
            // every level. A user U1 in organization O1 holding post P1 gives "Personal:U1
            // Organization:O1 Post:P1". AnalyzingSign reads this pair shape, and MakeQuery
            // searches for it in the Signature column.
            log.Info("开始生成签名信息...");
            StringBuilder sb = new StringBuilder(DataRestrictType.Personal.ToString() + ":" + _person.CurrentInstanceInfo.Userid.ToString());
            if (_person.PrimOrganization != null)
            {
                sb.Append(" ");
                sb.Append(DataRestrictType.Organization.ToString());
                sb.Append(":");
                sb.Append(_person.PrimOrganization.Id);
            }

            foreach (var item in _person.BelongGroup)
            {
                sb.Append(" ");
                sb.Append(DataRestrictType.Organization.ToString());
                sb.Append(":");
                sb.Append(item.Id);
            }

            foreach (var item in _person.PostCollection)
            {
                sb.Append(" ");
                sb.Append(DataRestrictType.Post.ToString());
                sb.Append(":");
                sb.Append(item.Id);
            }
            foreach (var item in _person.BelongLevel)
            {
                sb.Append(" ");
                sb.Append(DataRestrictType.Level.ToString());
                sb.Append(":");
                sb.Append(item.Id);
            }
            log.Info("签名信息生成成功:" + sb.ToString());
            return sb.ToString();
        }

        /// <summary>
        /// Keeps extension conditions already attached and loads them from the restriction store
        /// only when the list is null or empty. A null restriction gives an empty list.
        /// </summary>
        private List<ExternalRestrictInfo> GetExternals(DataRestrictInfo info)
        {
            if (info == null)
            {
                return new List<ExternalRestrictInfo>();
            }
            if (info.Externals != null && info.Externals.Count > 0)
            {
                return info.Externals;
            }
            return _dataRestrict.getExternals(info);
        }

        /// <summary>
        /// Turns one organization restriction into concrete restrictions that each name one signer
        /// as ControlType and Controlid, so hasAssigne and MakeQuery can match a single pair. It
        /// also writes the loaded extension conditions back into info, and every copy shares that
        /// same list. Copies carry Id = Guid.Empty and otherwise keep info's fields. An owner
        /// missing from the tree yields nothing for the tree cases.
        /// </summary>
        private List<DataRestrictInfo> MakeOrgRestrict(DataRestrictInfo info)
        {
            List<DataRestrictInfo> lst = new List<DataRestrictInfo>();
            var restrict = (RestrictType)Enum.Parse(typeof(RestrictType), info.RestrictType);
            var parentmap = OrganizationMap.FindByDataId(info.Ownerid);
            info.Externals = GetExternals(info);
            switch (restrict)
            {
                // All keeps the restriction unchanged.
                case RestrictType.All: lst.Add(info); break;
                case RestrictType.Self:
                    {
                        // Self becomes the current user's Personal pair.
                        lst.Add(new DataRestrictInfo()
                        {
                            Code = info.Code,
                            Controlid = _person.CurrentInstanceInfo.Userid,
                            ControlType = DataRestrictType.Personal.ToString(),
                            Externals = info.Externals,
                            Flags = info.Flags,
                            FormId = info.FormId,
                            Id = Guid.Empty,
                            Ownerid = info.Ownerid,
                            OwnerType = info.OwnerType,
                            RestrictType = info.RestrictType,
                            WithChild = info.WithChild,
                        });
                    }
                    break;
                case RestrictType.AllJunior:
                    {
                        if (parentmap != null)
                        {
                            // AllJunior gives one copy per organization in the owner's ToList,
                            // except the owner itself.
                            var lst2 = parentmap.ToList();
                            lst2.Remove(parentmap.DataItem);
                            foreach (var org in lst2)
                            {
                                lst.Add(new DataRestrictInfo()
                                {
                                    Code = info.Code,
                                    Controlid = org.Id,
                                    ControlType = DataRestrictType.Organization.ToString(),
                                    Externals = info.Externals,
                                    Flags = info.Flags,
                                    FormId = info.FormId,
                                    Id = Guid.Empty,
                                    Ownerid = info.Ownerid,
                                    OwnerType = info.OwnerType,
                                    RestrictType = info.RestrictType,
                                    WithChild = info.WithChild,
                                });
                            }
                        }
                    }
                    break;
                case RestrictType.Junior:
                    {
                        if (parentmap != null)
                        {
                            var lst2 = parentmap.ChildToList();

                            foreach (var org in lst2)
                            {
                                lst.Add(new DataRestrictInfo()
                                {
                                    Code = info.Code,
                                    Controlid = org.Id,
                                    ControlType = DataRestrictType.Organization.ToString(),
                                    Externals = info.Externals,
                                    Flags = info.Flags,
                                    FormId = info.FormId,
                                    Id = Guid.Empty,
                                    Ownerid = info.Ownerid,
                                    OwnerType = info.OwnerType,
                                    RestrictType = info.RestrictType,
                                    WithChild = info.WithChild,
                                });
                            }
                        }
                    }
                    break;
                case RestrictType.Equal:
                    {
                        // Equal gives one copy that names the owner itself, typed by OwnerType.
                        lst.Add(new DataRestrictInfo()
                        {
                            Code = info.Code,
                            Controlid = info.Ownerid,
                            ControlType = info.OwnerType,
                            Externals = info.Externals,
                            Flags = info.Flags,
                            FormId = info.FormId,
                            Id = Guid.Empty,
                            Ownerid = info.Ownerid,
                            OwnerType = info.OwnerType,
                            RestrictType = info.RestrictType,
                            WithChild = info.WithChild,
                        });
                    }
                    break;
                case RestrictType.Superior:
                    {
                        if (parentmap != null)
                        {
                            // Superior names the owner's parent, or the owner itself when it has
                            // no parent.
                            if (parentmap.Parent != null)
                            {
                                parentmap = parentmap.Parent;
                            }
                            lst.Add(new DataRestrictInfo()
                            {
                                Code = info.Code,
                                Controlid = parentmap.DataItem.Id,
                                ControlType = DataRestrictType.Organization.ToString(),
                                Externals = info.Externals,
                                Flags = info.Flags,
                                FormId = info.FormId,
                                Id = Guid.Empty,
                                Ownerid = info.Ownerid,
                                OwnerType = info.OwnerType,
                                RestrictType = info.RestrictType,
                                WithChild = info.WithChild,
                            });
                        }
                    }
                    break;
                case RestrictType.AllSuperior:
                    {
                        if (parentmap != null)
                        {
                            // AllSuperior gives one copy per ancestor: owner O under P under R
                            // gives copies naming P, then R.
                            while (parentmap.Parent != null)
                            {
                                parentmap = parentmap.Parent;
                                lst.Add(new DataRestrictInfo()
                                {
                                    Code = info.Code,
                                    Controlid = parentmap.DataItem.Id,
                                    ControlType = DataRestrictType.Organization.ToString(),
                                    Externals = info.Externals,
                                    Flags = info.Flags,
                                    FormId = info.FormId,
                                    Id = Guid.Empty,
                                    Ownerid = info.Ownerid,
                                    OwnerType = info.OwnerType,
                                    RestrictType = info.RestrictType,
                                    WithChild = info.WithChild,
                                });
                            }
                        }
                    }
                    break;
                case RestrictType.UserDefine:
                    {
                        // UserDefine is kept only when it already names a Controlid; otherwise it
                        // contributes nothing.
                        if (info.Controlid != null)
                        {
                            lst.Add(info);
                        }

                    }
                    break;
            }
            return lst;
        }

        /// <summary>
        /// Post counterpart of MakeOrgRestrict. The owner comes from Post.PostMap and every
        /// tree-based copy is typed Post; an owner missing from the map yields nothing for the tree
        /// cases.
        /// </summary>
        private List<DataRestrictInfo> MakePostRestrict(DataRestrictInfo info)
        {
            List<DataRestrictInfo> lst = new List<DataRestrictInfo>();
            var restrict = (RestrictType)Enum.Parse(typeof(RestrictType), info.RestrictType);
            var parentmap = Post.PostMap.FindByDataId(info.Ownerid);
            info.Externals = GetExternals(info);
            switch (restrict)
            {
                case RestrictType.All: lst.Add(info); break;
                case RestrictType.Self: lst.Add(new DataRestrictInfo() { Code = info.Code, Controlid = _person.CurrentInstanceInfo.Userid, ControlType = DataRestrictType.Personal.ToString(), Externals = info.Externals, Flags = info.Flags, FormId = info.FormId, Id = Guid.Empty, Ownerid = info.Ownerid, OwnerType = info.OwnerType, RestrictType = info.RestrictType, WithChild = info.WithChild, }); break;
                case RestrictType.AllJunior:
                    {
                        if (parentmap != null)
                        {
                            var lst2 = parentmap.ToList();
                            lst2.Remove(parentmap.DataItem);
                            foreach (var org in lst2)
                            {
                                lst.Add(new DataRestrictInfo()
                                {
                                    Code = info.Code,
                                    Controlid = org.Id,
                                    ControlType = DataRestrictType.Post.ToString(),
                                    Externals = info.Externals,
                                    Flags = info.Flags,
                                    FormId = info.FormId,
                                    Id = Guid.Empty,
                                    Ownerid = info.Ownerid,
                                    OwnerType = info.OwnerType,
                                    RestrictType = info.RestrictType,
                                    WithChild = info.WithChild,
                                });
                            }
                        }
                    }
                    break;
                case RestrictType.Junior:
                    {
                        if (parentmap != null)
                        {
                            var lst2 = parentmap.ChildToList();

                            foreach (var org in lst2)
                            {
                                lst.Add(new DataRestrictInfo()
                                {
                                    Code = info.Code,
                                    Controlid = org.Id,
                                    ControlType = DataRestrictType.Post.ToString(),
                                    Externals = info.Externals,
                                    Flags = info.Flags,
                                    FormId = info.FormId,
                                    Id = Guid.Empty,
                                    Ownerid = info.Ownerid,
                                    OwnerType = info.OwnerType,
                                    RestrictType = info.RestrictType,
                                    WithChild = info.WithChild,
                                });
                            }
                        }
                    }
                    break;
                case RestrictType.Equal: lst.Add(new DataRestrictInfo() { Code = info.Code, Controlid = info.Ownerid, ControlType = info.OwnerType, Externals = info.Externals, Flags = info.Flags, FormId = info.FormId, Id = Guid.Empty, Ownerid = info.Ownerid, OwnerType = info.OwnerType, RestrictType = info.RestrictType, WithChild = info.WithChild }); break;
                case RestrictType.Superior:
                    {
                        if (parentmap != null)
                        {
                            if (parentmap.Parent != null)
                            {
                                parentmap = parentmap.Parent;
                            }
                            lst.Add(new DataRestrictInfo()
                            {
                                Code = info.Code,
                                Controlid = parentmap.DataItem.Id,
                                ControlType = DataRestrictType.Post.ToString(),
                                Externals = info.Externals,
                                Flags = info.Flags,
                                FormId = info.FormId,
                                Id = Guid.Empty,
                                Ownerid = info.Ownerid,
                                OwnerType = info.OwnerType,
                                RestrictType = info.RestrictType,
                                WithChild = info.WithChild,
                            });
                        }
                    }
                    break;
                case RestrictType.AllSuperior:
                    {
                        if (parentmap != null)
                        {
                            while (parentmap.Parent != null)
                            {
                                parentmap = parentmap.Parent;
                                lst.Add(new DataRestrictInfo()
                                {
                                    Code = info.Code,
                                    Controlid = parentmap.DataItem.Id,
                                    ControlType = DataRestrictType.Post.ToString(),
                                    Externals = info.Externals,
                                    Flags = info.Flags,
                                    FormId = info.FormId,
                                    Id = Guid.Empty,
                                    Ownerid = info.Ownerid,
                                    OwnerType = info.OwnerType,
                                    RestrictType = info.RestrictType,
                                    WithChild = info.WithChild,
                                });
                            }
                        }
                    }
                    break;
                case RestrictType.UserDefine:
                    {
                        if (info.Controlid != null)
                        {
                            lst.Add(info);
                        }

                    }
                    break;
            }
            return lst;
        }

        /// <summary>
        /// Level counterpart of MakeOrgRestrict. The owner comes from Level.getInstance, and
        /// related levels come from getLevels by OrderNo, false for the junior cases and true for
        /// the superior ones.
        /// </summary>
        private List<DataRestrictInfo> MakeLevelRestrict(DataRestrictInfo info)
        {
            List<DataRestrictInfo> lst = new List<DataRestrictInfo>();
            Level instance = new Level();
            var restrict = (RestrictType)Enum.Parse(typeof(RestrictType), info.RestrictType);
            var parentmap = instance.getInstance(info.Ownerid);
            IList<LevelInfo> mylist = null;
            LevelInfo onelevel = null;
            info.Externals = GetExternals(info);
            switch (restrict)
            {
                case RestrictType.All: lst.Add(info); break;
                case RestrictType.Self: lst.Add(new DataRestrictInfo() { Code = info.Code, Controlid = _person.CurrentInstanceInfo.Userid, ControlType = DataRestrictType.Personal.ToString(), Externals = info.Externals, Flags = info.Flags, FormId = info.FormId, Id = Guid.Empty, Ownerid = info.Ownerid, OwnerType = info.OwnerType, RestrictType = info.RestrictType, WithChild = info.WithChild, }); break;
                case RestrictType.AllJunior:
                    {
                        mylist = instance.getLevels(parentmap.OrderNo, false);
                        foreach (var org in mylist)
                        {
                            lst.Add(new DataRestrictInfo()
                            {
                                Code = info.Code,
                                Controlid = org.Id,
                                ControlType = DataRestrictType.Level.ToString(),
                                Externals = info.Externals,
                                Flags = info.Flags,
                                FormId = info.FormId,
                                Id = Guid.Empty,
                                Ownerid = info.Ownerid,
                                OwnerType = info.OwnerType,
                                RestrictType = info.RestrictType,
                                WithChild = info.WithChild,
                            });
                        }
                    }
                    break;
                case RestrictType.Junior:
                    {
                        // Junior and Superior add a copy only when getLevels returns a level.
                        onelevel = instance.getLevels(parentmap.OrderNo, 1, false);
                        if (onelevel != null)
                        {
                            lst.Add(new DataRestrictInfo()
                            {
                                Code = info.Code,
                                Controlid = onelevel.Id,
                                ControlType = DataRestrictType.Level.ToString(),
                                Externals = info.Externals,
                                Flags = info.Flags,
                                FormId = info.FormId,
                                Id = Guid.Empty,
                                Ownerid = info.Ownerid,
                                OwnerType = info.OwnerType,
                                RestrictType = info.RestrictType,
                                WithChild = info.WithChild,
                            });
                        }
                    }
                    break;
                case RestrictType.Equal: lst.Add(new DataRestrictInfo() { Code = info.Code, Controlid = info.Ownerid, ControlType = info.OwnerType, Externals = info.Externals, Flags = info.Flags, FormId = info.FormId, Id = Guid.Empty, Ownerid = info.Ownerid, OwnerType = info.OwnerType, RestrictType = info.RestrictType, WithChild = info.WithChild }); break;
                case RestrictType.Superior:
                    {
                        onelevel = instance.getLevels(parentmap.OrderNo, 1, true);
                        if (onelevel != null)
                        {
                            lst.Add(new DataRestrictInfo()
                            {
                                Code = info.Code,
                                Controlid = onelevel.Id,
                                ControlType = DataRestrictType.Level.ToString(),
                                Externals = info.Externals,
                                Flags = info.Flags,
                                FormId = info.FormId,
                                Id = Guid.Empty,
                                Ownerid = info.Ownerid,
                                OwnerType = info.OwnerType,
                                RestrictType = info.RestrictType,
                                WithChild = info.WithChild,
                            });
                        }
                    }
                    break;
                case RestrictType.AllSuperior:
                    {
                        mylist = instance.getLevels(parentmap.OrderNo, true);
                        foreach (var org in mylist)
                        {
                            lst.Add(new DataRestrictInfo()
                            {
                                Code = info.Code,
                                Controlid = org.Id,
                                ControlType = DataRestrictType.Level.ToString(),
                                Externals = info.Externals,
                                Flags = info.Flags,
                                FormId = info.FormId,
                                Id = Guid.Empty,
                                Ownerid = info.Ownerid,
                                OwnerType = info.OwnerType,
                                RestrictType = info.RestrictType,
                                WithChild = info.WithChild,
                            });
                        }
                    }
                    break;
                case RestrictType.UserDefine:
                    {
                        if (info.Controlid != null)
                        {
                            lst.Add(info);
                        }

                    }
                    break;
            }
            return lst;
        }

        /// <summary>
        /// 计算当前登录人物的数据约束
        /// 注意：RestrictType = "Self",直接使用identity:userid 的约束条件
        /// </summary>
        /// <returns></returns>
        private List<DataRestrictInfo> GetRestricts()
        {
            // Gathers stored restrictions for the person, every organization from
            // getBelongOrganization, every post and every level. Personal ones are kept whole with
            // their extension conditions loaded. The others are expanded by the Make*Restrict
            // routines into single-signer copies.
            List<DataRestrictInfo> lst = new List<DataRestrictInfo>();
            ///获得单独的特殊约束
            log.Info("加载当前人员特殊数据权限");
            var perrestricts = _dataRestrict.getDataRestricts(new PersonInfo[] { _person.CurrentInstanceInfo });

            //获得组织机构的约束条件
            log.Info("加载当前人员所在组织的数据权限");
            var orgrestricts = _dataRestrict.getDataRestricts(_person.getBelongOrganization().ToArray());

            //获得岗位的约束条件
            log.Info("加载当前人员所任岗位的数据权限");
            var postrestricts = _dataRestrict.getDataRestricts(_person.PostCollection.ToList().ToArray());

            //上述取出的约束条件中，相应的扩展代码约束还需要重新获得。

            log.Info("加载当前人员所任级别的数据权限");
            var levelrestricts = _dataRestrict.getDataRestricts(_person.BelongLevel.ToArray());


            foreach (var restrict in perrestricts)
            {
                // Only personal restrictions get their conditions loaded here; the Make*Restrict
                // routines load them for the rest.
                restrict.Externals = GetExternals(restrict);
            }
            lst.AddRange(perrestricts);

            log.Info("分析数据权限！");
            List<DataRestrictInfo> orlst = new List<DataRestrictInfo>();
            foreach (var restrict in orgrestricts)
            {
                orlst.AddRange(MakeOrgRestrict(restrict));
            }
            List<DataRestrictInfo> postlst = new List<DataRestrictInfo>();
            foreach (var restrict in postrestricts)
            {
                postlst.AddRange(MakePostRestrict(restrict));
            }
            List<DataRestrictInfo> levelst = new List<DataRestrictInfo>();
            foreach (var restrict in levelrestricts)
            {
                levelst.AddRange(MakeLevelRestrict(restrict));
            }

            lst.AddRange(orlst);
            lst.AddRange(postlst);
            lst.AddRange(levelst);
            // Each later OrderBy becomes the main key and the sort is stable. The list therefore
            // ends up ordered by number of extension conditions, then code, then form id.
            lst = lst.OrderBy(a => a.FormId).OrderBy(a => a.Code).OrderBy(a => a.Externals.Count).ToList();

            log.Info("分析数据权限结束！约束项为:" + lst.Count);
            return lst;
        }

        /// <summary>
        /// True only for a positive restriction (Flags true) whose code covers some right with
        /// "View" in its code, as listed by Right.GetContains. A negative restriction, or one
        /// without a View right, gives false.
        /// </summary>
        private bool HasViewRight(IComponent<RightInfo> map, DataRestrictInfo restrict)
        {
            if (restrict == null)
            {
                return false;
            }
            var findcode = Right.GetContains(map, restrict.Code);
            bool result = false;
            foreach (var item in findcode)
            {
                if (item.Code.Contains("View"))
                {
                    result = restrict.Flags;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 组织出表达式
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private string MakeQuery(DataRestrictInfo info)
        {
            // One filter term for a concrete restriction. Self filters on the current user's
            // Personal pair. Every other type filters on the copy's ControlType and Controlid,
            // which the Make*Restrict expansion filled in. ControlType "Organization" with id O1
            // gives " Signature like '%Organization:O1%'".
            RestrictType type = (RestrictType)Enum.Parse(typeof(RestrictType), info.RestrictType);
            string query = "";

            switch (type)
            {
                case RestrictType.Self:
                    query = string.Format(_signColumn, DataRestrictType.Personal.ToString() + ":" + _person.CurrentInstanceInfo.Userid.ToString()); break;
                default:
                    query = string.Format(_signColumn, info.ControlType + ":" + info.Controlid.ToString()); break;
            }

            return query;
        }

        /// <summary>
        /// Builds the text appended to a record query's where clause. An open form gives an empty
        /// string. So does a form with no positive view restriction when the person holds any of
        /// the four base view rights. Otherwise each view restriction adds its signer term, and an
        /// All restriction ends the scan with only its extension condition. No terms gives "and 1=2
        /// ", which matches no rows.
        /// </summary>
        private string CreateDataQueryString(IComponent<RightInfo> map, IRightExternal equery)
        {
            log.Info("开始分析查询条件...");
            if (IsOpenToEveryone(map, equery.FormId, equery.Category))
            {
                log.Info("分析结束，该表单公开的，查询条件为:空");
                return "";
            }
            // The base view check below runs only when this list is empty.
            var onerestricts = DataRestricts.Where(a => a.FormId == equery.FormId && a.Flags && HasViewRight(map, a)).ToList();//方案是查看数据
            if (onerestricts.Count < 1)
            {
                // Each of the four view codes carries the same form id prefix; holding any one of
                // them as a base right admits every record of the form.
                if (CheckHasRight(map, equery.FormId + Rights.FormView.ToString()) || CheckHasRight(map, equery.FormId + Rights.PackageView.ToString()) || CheckHasRight(map, equery.FormId + Rights.ReportView.ToString()) || CheckHasRight(map, equery.FormId + Rights.ArchivesView.ToString()))
                {
                    log.Info("分析结束，具有基础查看权限，查询条件为:空");
                    return "";
                }
            }
            //注意：可能存在相同的
            List<string> lst = new List<string>();

            ///分析权限方案
            foreach (var temp in onerestricts)
            {
                // The query object turns the restriction's extension conditions into SQL; an empty
                // result means no extra condition.
                var query = equery.getExternalQueryString(temp.Externals);
                log.Info("扩展信息条件为:" + query);
                // All means every record of the form. The first All met returns at once and drops
                // the terms gathered so far.
                if (temp.RestrictType == RestrictType.All.ToString())
                {
                    log.Info("分析结束,查询条件为:" + query + ",人员:" + _person.CurrentInstanceInfo.RealName + "能查看所有" + equery.FormId + "表单数据");
                    return string.IsNullOrEmpty(query) ? query : " and " + query;
                }

                string onequery = MakeQuery(temp);
                if (!string.IsNullOrEmpty(query))
                {
                    // A term with conditions becomes "(<signer term> and <conditions>)".
                    onequery = "(" + onequery + " and " + query + ")";
                }
                lst.Add(onequery);
            }
            // Identical terms are merged before joining.
            lst = lst.Distinct().ToList();
            string where = "";
            // Terms are joined with "or" and begin with a space or a parenthesis, so terms for X
            // and Y give " and ( Signature like '%Organization:X%'or Signature like '%Post:Y%') ".
            if (lst.Count > 0)
            {
                where = " and (" + string.Join("or", lst.ToArray()) + ") ";
            }
            // Reached only when no term was built: the condition is always false, so the query
            // returns nothing.
            if (string.IsNullOrEmpty(where))
            {
                where = "and 1=2 ";
            }
            log.Info("分析结束,具有数据查看权限，查询条件为:" + where);
            return where;
        }

        #endregion

    }
}
