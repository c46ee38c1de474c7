/*
 * Manages code rules that build serial codes from a prefix, an optional date part and a
 * zero-padded counter of OrderNo digits, and keeps the related CodeMax and CodeUnUse rows in step.
 * GenerateId reads the rule and picks the stored maximum code for the rule's reuse period. It then
 * either hands back a released code or advances the counter by StepLength, writes the new maximum
 * back, and records the issued code against a person in CodeUnUse. CodeUnUseDispose clears those
 * person links so the codes can be picked up again, and Delete removes the dependent rows before
 * the rule itself. GeneratePreviewId builds codes of the same shape without reading or writing any
 * counter.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using PELRILOR.Common;
using PELRILOR.DataAccess;
using PELRILOR.Model;
using PELRILOR.SysManager.DataContext;

namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary>
    /// 数据操作类
    /// </summary>
    public class CodeRuleDao : DataAccess<CodeRuleInfo>
    {
        /// <summary>
        /// 初始化构造方法
        /// </summary>
        private CodeRuleDao() { }

        /// <summary>
        /// Single shared instance; the constructor is private, so callers and the methods below all
        /// go through this object.
        /// </summary>
        public readonly static CodeRuleDao Instance = new CodeRuleDao();

        /// <summary>
        /// 验证编码规则是否可以删除
        /// </summary>
        /// <param name="ruleId"></param>
        /// <returns></returns>
        public bool ValidDelete(Guid ruleId)
        {
            //编码最大流水号
            if (CodeMaxDao.Instance.GetListByPropertyValue("IdComposite_Ruleid", ruleId).Count > 0)
            {
                // A stored maximum for the rule means codes were already issued, so deletion is
                // refused; the next two checks treat released codes and form links the same way.
                return false;
            }
            //未使用的编码
            if (CodeUnUseDao.Instance.GetListByPropertyValue("IdComposite_Ruleid", ruleId).Count > 0)
            {
                return false;
            }
            //编码值-窗体编码
            if (FormCodeDao.Instance.GetListByRuleId(ruleId).Count > 0)
            {
                return false;
            }

            // Reached only when none of the three tables refers to the rule.
            return true;
        }

        /// <summary>
        /// 验证是否存在同名的规则名称
        /// </summary>
        /// <param name="ruleName"></param>
        /// <param name="ruleId"></param>
        /// <returns></returns>
        public bool ExistRuleName(string ruleName, Guid ruleId)
        {
            IList<NHibernate.Criterion.ICriterion> iClist = new List<NHibernate.Criterion.ICriterion>();
            // Excludes the rule whose Id is ruleId, so an edit that keeps its own name finds no
            // clash; the result is true when at least one other rule has the same RuleName.
            iClist.Add(NHibernate.Criterion.Expression.Sql("Id <>'" + ruleId + "'"));
            iClist.Add(NHibernate.Criterion.Expression.Eq("RuleName", ruleName));

            return this.GetListByCustom(iClist, null).Count == 0 ? false : true;
        }

        /// <summary>
        /// 彻底清除
        /// </summary>
        /// <param name="frId"></param>
        public void CodeUnUseClear(Guid frId)
        {
            // Removes the CodeUnUse rows held by this person id outright, whereas CodeUnUseDispose
            // keeps them and only detaches the person.
            CodeUnUseDao.Instance.DeleteGetObject("Personid", frId);
        }

        /// <summary>
        /// 释放
        /// </summary>
        /// <param name="frId"></param>
        public void CodeUnUseDispose(Guid frId)
        {
            // Detaches each code held by this person; with Personid null the rows match the
            // "Personid is Null" queries in GenerateId and can be handed out again.
            IList<CodeUnUseInfo> unUses = CodeUnUseDao.Instance.GetListByPropertyValue("Personid", frId);
            foreach (CodeUnUseInfo unUse in unUses)
            {
                unUse.Personid = null;
            }
            // All detached rows are saved in one Update call after the loop.
            CodeUnUseDao.Instance.Update(unUses);
        }

        /// <summary>
        /// 预生成n笔流水码
        /// </summary>
        /// <param name="ruleId"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        public IList<string> GeneratePreviewId(Guid ruleId, int num)
        {
            IList<string> ids = new List<string>();

            //编码规则
            CodeRuleInfo codeRule = this.Get(ruleId);

            //编码
            string id = codeRule.Pre;
            // The date part uses today and the rule's YmdStyle; any other style value adds
            // nothing, so the code is the prefix plus the counter only.
            switch (codeRule.YmdStyle)
            {
                case (short)CodeRulesEnum.YearMonthDay.yyMM:
                    id += System.DateTime.Today.ToString("yyMM");
                    break;
                case (short)CodeRulesEnum.YearMonthDay.yyyyMM:
                    id += System.DateTime.Today.ToString("yyyyMM");
                    break;
                case (short)CodeRulesEnum.YearMonthDay.yyMMdd:
                    id += System.DateTime.Today.ToString("yyMMdd");
                    break;
                case (short)CodeRulesEnum.YearMonthDay.yyyyMMdd:
                    id += System.DateTime.Today.ToString("yyyyMMdd");
                    break;
                case (short)CodeRulesEnum.YearMonthDay.yy:
                    id += System.DateTime.Today.ToString("yy");
                    break;
                case (short)CodeRulesEnum.YearMonthDay.yyyy:
                    id += System.DateTime.Today.ToString("yyyy");
                    break;
                default:
                    break;
            }

            // Each preview number is InitNum + StepLength * i: InitNum 1, StepLength 2 and OrderNo
            // 3 give 001, 003, 005. No CodeMax row is read, so these can differ from what
            // GenerateId issues, and a num of zero or less returns an empty list.
            for (int i = 0; i < num; i++)
            {
                string strF = new string('0', codeRule.OrderNo) + (codeRule.InitNum + codeRule.StepLength * i).ToString();
                // Keeping only the last OrderNo characters drops high digits, so 1234 with OrderNo
                // 3 becomes 234; an OrderNo of 0 gives an empty counter part.
                strF = strF.Substring(strF.Length - codeRule.OrderNo);
                ids.Add(id + strF);
            }

            return ids;
        }

        /// <summary>
        /// 根据编码规则,获取下一个未被使用的编码
        /// </summary>
        /// <param name="ruleId"></param>
        /// <param name="personId"></param>
        /// <param name="oper"></param>
        /// <returns></returns>
        public string GenerateId(Guid ruleId, Guid personId, short oper)
        {
            CodeRuleInfo codeRule = Instance.Get(ruleId);

            // With NewNum Old a Del_UnUse_Num operation, and with NewNum New an Add operation,
            // return an empty string without touching any table.
            if (codeRule.NewNum == (short)CodeRulesEnum.NewNumStyle.Old && oper == (short)Model.FunType.Del_UnUse_Num)
            {
                return "";
            }
            if (codeRule.NewNum == (short)CodeRulesEnum.NewNumStyle.New && oper == (short)Model.FunType.Add)
            {
                return "";
            }

            string id = "";
            string maxId = "";

            // ymd starts as today and becomes the key of a newly created CodeMax row; the
            // reuse-style switch below may move it to the first day of the month or of the year.
            DateTime ymd = System.DateTime.Today;
            id = codeRule.Pre;
            switch (codeRule.YmdStyle)
            {
                case (short)CodeRulesEnum.YearMonthDay.yyMM:
                    id += ymd.ToString("yyMM");
                    break;
                case (short)CodeRulesEnum.YearMonthDay.yyyyMM:
                    id += ymd.ToString("yyyyMM");
                    break;
                case (short)CodeRulesEnum.YearMonthDay.yyMMdd:
                    id += ymd.ToString("yyMMdd");
                    break;
                case (short)CodeRulesEnum.YearMonthDay.yyyyMMdd:
                    id += ymd.ToString("yyyyMMdd");
                    break;
                case (short)CodeRulesEnum.YearMonthDay.yy:
                    id += ymd.ToString("yy");
                    break;
                case (short)CodeRulesEnum.YearMonthDay.yyyy:
                    id += ymd.ToString("yyyy");
                    break;
                default:
                    break;
            }
            //codeMax
            CodeMaxInfo max = CodeMaxDao.Instance.GetCodeMax(codeRule.Id, ymd);
            IList<CodeMaxInfo> maxList = new List<CodeMaxInfo>();

            #region 从maxCode中获取流水号

            // Chooses which stored maximum the counter continues from. No_Reuse and the default
            // take the rule's first CodeMax row regardless of date; the day, month and year styles
            // take the row keyed by today, the first of the month or the first of the year, so the
            // counter restarts at InitNum in each new period.
            switch (codeRule.ReuseStyle)
            {
                case (short)CodeRulesEnum.ReuseStyle.No_Reuse:
                    maxList = CodeMaxDao.Instance.GetListByPropertyValue("IdComposite_Ruleid", ruleId);
                    if (maxList.Count > 0)
                    {
                        max = maxList[0];
                        // If the stored maximum already equals the current prefix plus OrderNo
                        // nines, for example bm9999 for prefix bm and OrderNo 4, that same code is
                        // returned and nothing is written.
                        if (max.MaxCode == (id + new string('9', codeRule.OrderNo)))
                        {
                            return max.MaxCode;
                        }
                    }
                    break;
                case (short)CodeRulesEnum.ReuseStyle.Reuse_Day:
                    ymd = System.DateTime.Today;
                    max = CodeMaxDao.Instance.GetCodeMax(codeRule.Id, ymd);

                    if (max != null && max.MaxCode == (id + new string('9', codeRule.OrderNo)))
                    {
                        return max.MaxCode;
                    }
                    break;
                case (short)CodeRulesEnum.ReuseStyle.Reuse_Month:
                    // Parsing yyyy-MM plus "-01" gives midnight on the first of the current month,
                    // so every day in the month shares one CodeMax row.
                    ymd = System.DateTime.Parse(ymd.ToString("yyyy-MM") + "-01");
                    max = CodeMaxDao.Instance.GetCodeMax(codeRule.Id, ymd);

                    if (max != null && max.MaxCode == (id + new string('9', codeRule.OrderNo)))
                    {
                        return max.MaxCode;
                    }
                    break;
                case (short)CodeRulesEnum.ReuseStyle.Reuse_Year:
                    // Likewise the first of January, so the whole year shares one CodeMax row.
                    ymd = System.DateTime.Parse(ymd.ToString("yyyy") + "-01-01");
                    max = CodeMaxDao.Instance.GetCodeMax(codeRule.Id, ymd);

                    if (max != null && max.MaxCode == (id + new string('9', codeRule.OrderNo)))
                    {
                        return max.MaxCode;
                    }
                    break;
                case (short)CodeRulesEnum.ReuseStyle.Month_Back_No_Reuse:
                default:
                    {
                        // Same first-row lookup as No_Reuse but without the all-nines check, so a
                        // full counter wraps to zero as traced below.
                        maxList = CodeMaxDao.Instance.GetListByPropertyValue("IdComposite_Ruleid", ruleId);
                        if (maxList.Count > 0)
                        {
                            max = maxList[0];
                        }
                        break;
                    }
            }
            if (max != null)
            {
                maxId = max.MaxCode;

                //取编码废弃表中的流水码
                if (codeRule.NewNum == (short)CodeRulesEnum.NewNumStyle.Old)
                {
                    IList<CodeUnUseInfo> unUseCodes = new List<CodeUnUseInfo>();
                    switch (codeRule.UseRule)
                    {
                        case (short)CodeRulesEnum.UseRule.Reuse_Day_Max:
                            //当天最大流水码,释放的流水号
                            unUseCodes = CodeUnUseDao.Instance.GetList("Ruleid = '" + ruleId + "' AND Personid is Null AND Yy=" + System.DateTime.Today.Year + " AND Mm=" + System.DateTime.Today.Month + " AND Dd=" + System.DateTime.Today.Day);
                            break;
                        case (short)CodeRulesEnum.UseRule.No_Use:
                        case (short)CodeRulesEnum.UseRule.Reuse_Day:
                        default:
                            //当天未被继续使用的流水号
                            unUseCodes = CodeUnUseDao.Instance.GetList("Ruleid = '" + ruleId + "' AND Personid is Null");
                            break;
                    }

                    if (unUseCodes.Count > 0)
                    {
                        IEnumerable<CodeUnUseInfo> icuu = unUseCodes.Where(unUse => unUse.IdComposite_UseCode == maxId);
                        // Exactly one match is required; the code is assigned to the person and
                        // returned, and CodeMax is not changed and no CodeUnUse row is added.
                        if (icuu.Count() == 1)
                        {
                            foreach (CodeUnUseInfo item in icuu)
                            {
                                item.Personid = personId;
                            }
                            CodeUnUseDao.Instance.Update(icuu);
                            return maxId;
                        }
                    }
                }

                //抛弃编码规则编号 如 "bm"+"1232"  => 1232
                if (maxId.Length > codeRule.OrderNo)
                {
                    // Keeps the last OrderNo characters, dropping the prefix and date part, so
                    // bm0041 with OrderNo 4 gives 0041. The counter therefore continues from the
                    // stored number even when today's date part differs.
                    maxId = maxId.Substring(maxId.Length - codeRule.OrderNo);
                }
                if (string.IsNullOrEmpty(maxId))
                {
                    maxId = codeRule.InitNum.ToString();
                }
                // A numeric value advances by StepLength, so 0041 with step 1 gives 42; a
                // non-numeric value restarts at InitNum.
                if (RegexExpression.IsNum(maxId))
                {
                    maxId = (int.Parse(maxId) + codeRule.StepLength).ToString();
                }
                else //有空隔符( "S" ) 、 字母 、符号
                {
                    maxId = codeRule.InitNum.ToString();
                }
                // Left-pads with zeros, and the next line keeps the last OrderNo characters: 42
                // becomes 0042, while 9999 + 1 = 10000 becomes 0000 with OrderNo 4.
                maxId = new string('0', codeRule.OrderNo) + maxId;
                maxId = maxId.Substring(maxId.Length - codeRule.OrderNo);
                id += maxId;

                // The full new code becomes the stored maximum, so the next call advances from it.
                max.MaxCode = id;
                CodeMaxDao.Instance.Update(max);
            }
            else
            {
                // With no stored maximum the first code uses InitNum, so InitNum 1 and OrderNo 4
                // give 0001, and a CodeMax row keyed by the rule and ymd is created.
                maxId = new string('0', codeRule.OrderNo) + codeRule.InitNum.ToString();
                maxId = maxId.Substring(maxId.Length - codeRule.OrderNo);
                id += maxId;

                //创建最大号
                max = new CodeMaxInfo(new IdCodeMax(codeRule.Id, ymd), id);
                CodeMaxDao.Instance.AddItem(max);
            }
            #endregion

            #region 是否增加废弃表中的编码
            // When NewNum is not New, the issued code is recorded in CodeUnUse with personId and
            // the current year, month and day, which the Reuse_Day_Max filter reads. An existing
            // row for the same rule and code is reassigned and restamped rather than duplicated.
            if (codeRule.NewNum != (short)CodeRulesEnum.NewNumStyle.New)
            {
                //未使用的编码中增加
                CodeUnUseInfo unUse = CodeUnUseDao.Instance.GetByPri(ruleId, id);
                DateTime sdt = System.DateTime.Now;
                if (unUse == null)
                {
                    unUse = new CodeUnUseInfo();
                    unUse.Id = new IdCodeUnUse(ruleId,id);
                    unUse.Yy = sdt.Year;
                    unUse.Useymd = sdt;
                    unUse.Mm = (short)sdt.Month;
                    unUse.Dd = (short)sdt.Day;
                    unUse.Personid = personId;
                    unUse.IdComposite_Ruleid = ruleId;
                    unUse.IdComposite_UseCode = id;
                    CodeUnUseDao.Instance.AddItem(unUse);
                }
                else
                {
                    unUse.Personid = personId;
                    unUse.Yy = sdt.Year;
                    unUse.Useymd = sdt;
                    unUse.Mm = (short)sdt.Month;
                    unUse.Dd = (short)sdt.Day;
                    CodeUnUseDao.Instance.Update(unUse);
                }

            }
            #endregion

            return id;
        }
        /// <summary>
        /// Variant keyed by YmdStyle alone: month styles key the CodeMax row by the first of the
        /// month, year styles by the first of the year, and the others by today. It makes no
        /// all-nines check, does no released-code lookup and writes no CodeUnUse row, but advances
        /// the counter the same way.
        /// </summary>
        [System.Obsolete("作废")]
        private string GenerateId(CodeRuleInfo codeRule)
        {
            string id = "";
            string maxId = "";

            DateTime ymd = System.DateTime.Today;
            id = codeRule.Pre;
            switch (codeRule.YmdStyle)
            {
                case (short)CodeRulesEnum.YearMonthDay.yyMM:
                    id += System.DateTime.Today.ToString("yyMM");
                    ymd = System.DateTime.Today;
                    ymd = System.DateTime.Parse(ymd.ToString("yyyy-MM") + "-01");
                    break;
                case (short)CodeRulesEnum.YearMonthDay.yyyyMM:
                    id += System.DateTime.Today.ToString("yyyyMM");
                    ymd = System.DateTime.Today;
                    ymd = System.DateTime.Parse(ymd.ToString("yyyy-MM") + "-01");
                    break;
                case (short)CodeRulesEnum.YearMonthDay.yyMMdd:
                    id += System.DateTime.Today.ToString("yyMMdd");
                    break;
                case (short)CodeRulesEnum.YearMonthDay.yyyyMMdd:
                    id += System.DateTime.Today.ToString("yyyyMMdd");
                    break;
                case (short)CodeRulesEnum.YearMonthDay.yy:
                    id += System.DateTime.Today.ToString("yy");
                    ymd = System.DateTime.Today;
                    ymd = System.DateTime.Parse(ymd.ToString("yyyy") + "-01-01");
                    break;
                case (short)CodeRulesEnum.YearMonthDay.yyyy:
                    id += System.DateTime.Today.ToString("yyyy");
                    ymd = System.DateTime.Parse(System.DateTime.Today.ToString("yyyy") + "-01-01");
                    break;
                default:
                    break;
            }
            //codeMax
            CodeMaxInfo max = CodeMaxDao.Instance.Get(new IdCodeMax(codeRule.Id, ymd));

            if (max != null)
            {
                maxId = max.MaxCode;
                //抛弃前边字符
                if (maxId.Length > codeRule.OrderNo)
                {
                    maxId = maxId.Substring(maxId.Length - codeRule.OrderNo);
                }
                if (string.IsNullOrEmpty(maxId))
                {
                    maxId = codeRule.InitNum.ToString();
                }
                if (RegexExpression.IsNum(maxId))
                {
                    maxId = (int.Parse(maxId) + codeRule.StepLength).ToString();
                }
                else //有空隔符( "S" ) 、 字母 、符号
                {
                    maxId = codeRule.InitNum.ToString();
                }
                maxId = new string('0', codeRule.OrderNo) + maxId;
                maxId = maxId.Substring(maxId.Length - codeRule.OrderNo);
                id += maxId;

                max.MaxCode = id;
                CodeMaxDao.Instance.Update(max);
            }
            else
            {
                maxId = new string('0', codeRule.OrderNo) + codeRule.InitNum.ToString();
                maxId = maxId.Substring(maxId.Length - codeRule.OrderNo);
                id += maxId;

                //创建最大号
                max = new CodeMaxInfo(new IdCodeMax(codeRule.Id, ymd), id);
                CodeMaxDao.Instance.AddItem(max); 
            }

            return id;
        }

        public void ResetCodeRule()
        {
        }

        #region 封装
        /// <summary>
        /// Copies the editable fields from changeItem onto sourceItem and returns it; Id is not
        /// copied, so the loaded entity keeps its identity when Save updates it.
        /// </summary>
        public CodeRuleInfo UpdateChange(CodeRuleInfo sourceItem, CodeRuleInfo changeItem)
        {
            sourceItem.RuleName = changeItem.RuleName;
            sourceItem.Pre = changeItem.Pre;
            sourceItem.YmdStyle = changeItem.YmdStyle;
            sourceItem.OrderNo = changeItem.OrderNo;
            sourceItem.ReuseStyle = changeItem.ReuseStyle;
            sourceItem.UseRule = changeItem.UseRule;
            sourceItem.IsDefine = changeItem.IsDefine;
            sourceItem.NewNum = changeItem.NewNum;
            sourceItem.Bpid = changeItem.Bpid;
            sourceItem.Remark = changeItem.Remark;
            sourceItem.State = changeItem.State;
            sourceItem.InitNum = changeItem.InitNum;
            sourceItem.StepLength = changeItem.StepLength;
            return sourceItem;
        }
        #endregion


        /// <summary>
        /// Inserts when no rule with item.Id exists; otherwise copies the new values onto the
        /// loaded rule through UpdateChange and updates that loaded instance.
        /// </summary>
        public override void Save(CodeRuleInfo item)
        {
            CodeRuleInfo info = Instance.Get(item.Id);
            if (info == null)
            {
                AddItem(item);
            }
            else
            {
                info = UpdateChange(info, item);
                this.Update(info);
            }
        }

        public void Delete(Guid ruleId)
        {
            // Form links, released codes and stored maxima are removed before the rule itself.
            // ValidDelete is not consulted, so a rule with issued codes is removed together with
            // them.
            FormCodeDao.Instance.DeleteGetObject("Ruleid", ruleId);
            CodeUnUseDao.Instance.DeleteGetObject("IdComposite_Ruleid", ruleId);
            CodeMaxDao.Instance.DeleteGetObject("IdComposite_Ruleid", ruleId);
            this.DeleteGetObject("Id", ruleId);
        }


        /// <summary>
        /// Returns the rules whose Bpid equals the given id.
        /// </summary>
        public IList<CodeRuleInfo> GetListByBpid(Guid bpid)
        {
            return this.GetListByPropertyValue("Bpid", bpid);
        }
    }
}
