/*
 * Manages numbering rules whose codes are a prefix, a date part and a zero-padded serial, along
 * with the per-rule serial state and form-code records. GenerateId loads a rule by name and builds
 * the prefix and date part. It then reads the code last stored for that rule and today's date,
 * increments the serial and saves the new code back, so each call continues from the previous one.
 * ResetCodeRule and CodeUnUseDispose clear serial state, and the report methods run SQL directly.
 * The _CodeRule field is shared state that getInstance, GenerateId and the CurrentInstanceInfo
 * setter all overwrite.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Runtime.Remoting.Lifetime;
using System.EnterpriseServices;
using log4net;
using PELRILOR.DataAccess;
using PELRILOR.Common;
using PELRILOR.Common.Exceptions;
using PELRILOR.BusinessPackage.Dao;
using PELRILOR.BusinessPackage;

namespace PELRILOR.BusinessPackage.Imp
{
    /// <summary>
    /// 编码规则业务类
    /// </summary>
    [Transaction(TransactionOption.Required)]
    public class CodeRule : MarshalByRefObject, ICodeRule
    {
        /// <summary>
        /// The logger is created for the FieldMapDao type, so this class's entries are written
        /// under that logger name.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(FieldMapDao));
        private static CodeRuleDao Dal = CodeRuleDao.Instance;

        /// <summary>
        /// Last rule loaded or assigned; getInstance, GenerateId and the CurrentInstanceInfo setter
        /// replace it.
        /// </summary>
        private PELRILOR.Model.CodeRuleInfo _CodeRule;
        /// <summary>
        /// 编码释放
        /// </summary>
        public void CodeUnUseDispose(Guid frId)
        {
            // Logged before and after the DAO call, so a start entry without its completion line
            // shows the release threw.
            log.Info("释放自动编号[" + frId + "]");
            CodeRuleDao.Instance.CodeUnUseDispose(frId);
            log.Info("释放自动编号[" + frId + "]完毕！");
        }
        /// <summary>
        /// 重置流水号
        /// </summary>
        public void ResetCodeRule(Guid ruleId)
        {
            try
            {
                // Removes the rule's stored maximum codes and its CodeUnUse rows. With no maximum
                // left, the next GenerateId starts the serial at all zeros, for example 0000 when
                // OrderNo is 4.
                CodeMaxDao.Instance.DeleteGetObject("IdComposite_Ruleid", ruleId);
                CodeUnUseDao.Instance.DeleteGetObject("IdComposite_Ruleid", ruleId);
            }
            catch (Exception ex)
            {
                // Either delete failing surfaces as a WarningException, with the original
                // exception kept as the inner one.
                throw new WarningException("重置编码规则失败！", ex);
            }
        }
        /// <summary>
        /// 根据自动编号规则名，产生自动编号
        /// </summary>
        public string GenerateId(string ruleName)
        {
            string sCode = "";
            string orderNo = "";
            CodeMax codeMax = new CodeMax();
            Model.CodeMaxInfo codeMaxInfo = new PELRILOR.Model.CodeMaxInfo();

            _CodeRule = Dal.Get("RuleName", ruleName);
            sCode = _CodeRule.Pre;
            // YmdStyle picks the date part taken from today: 1 yyMM, 2 yyyyMM, 3 yyMMdd, 4
            // yyyyMMdd, 5 yy, 6 yyyy. Any other value, 0 included, adds nothing.
            switch (_CodeRule.YmdStyle)
            {
                case 1:
                    sCode += DateTime.Today.ToString("yyMM");
                    break;
                case 2:
                    sCode += DateTime.Today.ToString("yyyyMM");
                    break;
                case 3:
                    sCode += DateTime.Today.ToString("yyMMdd");
                    break;
                case 4:
                    sCode += DateTime.Today.ToString("yyyyMMdd");
                    break;
                case 5:
                    sCode += DateTime.Today.ToString("yy");
                    break;
                case 6:
                    sCode += DateTime.Today.ToString("yyyy");
                    break;
                default:
                    break;
            }
            // The lookup key is the rule id plus today's date, so the first call on a new day
            // finds no record and the serial starts over.
            codeMaxInfo = codeMax.getInstance(new Model.IdCodeMax(_CodeRule.Id, DateTime.Today));
            if (codeMaxInfo != null)
            {
                orderNo = codeMaxInfo.MaxCode;
                // The stored MaxCode is the full code, so only its last OrderNo characters are the
                // serial. With OrderNo 4 and MaxCode AB0012, 0012 parses to 12 and becomes 13.
                orderNo = (int.Parse(orderNo.Substring(orderNo.Length - _CodeRule.OrderNo)) + 1).ToString();
            }
            // Left-pads with OrderNo zeros and keeps the last OrderNo characters: 13 becomes
            // 000013, then 0013, and an empty serial becomes 0000. With OrderNo 4, 9999 + 1 gives
            // 10000, which keeps 0000.
            orderNo = new string('0', _CodeRule.OrderNo) + orderNo;
            orderNo = orderNo.Substring(orderNo.Length - _CodeRule.OrderNo);
            sCode += orderNo;
            // Stores the full new code as the day's maximum under the same rule-and-date key,
            // which the next call reads in the lookup above.
            codeMaxInfo = new Model.CodeMaxInfo(new Model.IdCodeMax(_CodeRule.Id, DateTime.Today), sCode);
            codeMax.Save(codeMaxInfo);
            return sCode;

        }

        #region ICodeRule 成员
        /// <summary>
        /// 实例
        /// </summary>
        public PELRILOR.Model.CodeRuleInfo CurrentInstanceInfo
        {
            get { return _CodeRule; }
            set { _CodeRule = value; }
        }
        /// <summary>
        /// 获取实例
        /// </summary>
        public PELRILOR.Model.CodeRuleInfo getInstance(object Id)
        {
            // Loads the rule by key and keeps it as CurrentInstanceInfo.
            _CodeRule = Dal.Get(Id);
            return _CodeRule;
        }
        /// <summary>
        /// 添加
        /// </summary>
        public void Add(PELRILOR.Model.CodeRuleInfo item)
        {
            Dal.AddItem(item);
        }
        /// <summary>
        /// 保存
        /// </summary>
        public void Save(PELRILOR.Model.CodeRuleInfo item)
        {
            Dal.Save(item);
        }
        public void SaveCodeRule(PELRILOR.Model.CodeRuleInfo item)
        {
            Dal.Save(item);
        }
        /// <summary>
        /// 删除
        /// </summary>
        public void Remove(PELRILOR.Model.CodeRuleInfo item)
        {
            Dal.Delete(item);
        }
        /// <summary>
        /// 添加
        /// </summary>
        public void Add(IEnumerable<PELRILOR.Model.CodeRuleInfo> items)
        {
            Dal.AddItem(items);
        }
        /// <summary>
        /// 保存
        /// </summary>
        public void Save(IEnumerable<PELRILOR.Model.CodeRuleInfo> items)
        {
            Dal.Save(items);
        }
        /// <summary>
        /// 删除
        /// </summary>
        public void Remove(IEnumerable<PELRILOR.Model.CodeRuleInfo> items)
        {
            Dal.Delete(items);
        }

        public IList<PELRILOR.Model.CodeRuleInfo> GetAll()
        {
            return Dal.GetAll();
        }

        public void Update(PELRILOR.Model.CodeRuleInfo item)
        {
            Dal.Update(item);
        }

        public void Update(IEnumerable<PELRILOR.Model.CodeRuleInfo> data)
        {
            Dal.Update(data);
        }

        public void Delete(Guid ruleId)
        {
            // ValidDelete decides whether the rule may go; if not, nothing is deleted and a
            // WarningException says the rule has been used.
            if (Dal.ValidDelete(ruleId))
            {
                Dal.Delete(ruleId);
            }
            else
            {
                throw new WarningException("编码规则已使用不能删除！");
            }
        }
        /// <summary>
        /// 是否存在编码规则名
        /// </summary>
        /// <param name="ruleName">编码规则名</param>
        /// <param name="ruleId">编码规则ID</param>
        public bool ExistRuleName(string ruleName, Guid ruleId)
        {
            return Dal.ExistRuleName(ruleName, ruleId);
        }
        /// <summary>
        /// 根据编码规则号生成号码列表
        /// </summary>
        /// <param name="ruleId">编码规则ID</param>
        /// <param name="num">生成数量</param>
        /// <returns>以List返回的编码列表</returns>
        public IList<string> GeneratePreviewId(Guid ruleId, int num)
        {
            return Dal.GeneratePreviewId(ruleId, num);
        }
        /// <summary>
        /// 获取业务包编码规则
        /// </summary>
        public IList<PELRILOR.Model.CodeRuleInfo> GetListCodeRuleByBP(Guid bpid)
        {
            return Dal.GetListByPropertyValue("Bpid", bpid);
        }
        /// <summary>
        /// 获取业务包下所有的编码规则
        /// </summary>
        public DataTable GetByBusinessPackage(Guid bpid)
        {
            // For each rule of the package, initNum is a sample code built from pre, then a date
            // part, then InitNum padded to OrderNo digits. The date part comes from SQL Server
            // CONVERT styles 12 (yymmdd) and 112 (yyyymmdd) and matches GenerateId's YmdStyle.
            // With OrderNo 4 and InitNum 7, 00007 read from position 2 for 4 characters gives
            // 0007. maxcode is the last OrderNo characters of the largest stored code, or that
            // padded InitNum, followed by a slash and OrderNo nines, such as 0013/9999. unuse
            // counts distinct CodeUnUse codes.
            string strSql = "SELECT coderule.id,coderule.ruleName,coderule.remark," 
                + " (coderule.pre+(case when coderule.YmdStyle = 0 then ''" 
                + " when coderule.YmdStyle = 1"
                + " then substring(convert(varchar,getdate(),12),1,4) " 
                + " when coderule.YmdStyle = 2 then substring(convert(varchar,getdate(),112),1,6) " 
                + "when coderule.YmdStyle = 3 then convert(varchar,getdate(),12) when coderule.YmdStyle = 4 then convert(varchar,getdate(),112)"
                +"when coderule.YmdStyle = 5 then substring(convert(varchar,getdate(),12),1,2)"
                +"when coderule.YmdStyle = 6 then substring(convert(varchar,getdate(),112),1,4)"
                +"end)"
                +"+substring(replicate('0',coderule.OrderNo)"
                +"+cast(coderule.initNum as nvarchar(10)),len(initNum)+1,coderule.OrderNo)) as initNum"
                + ",RIGHT(IsNull(Max(codemax.maxcode),SUBSTRING(REPLICATE('0', CodeRule.OrderNo) + CAST(CodeRule.InitNum AS nvarchar(10)), "
                + " LEN(CodeRule.InitNum) + 1, CodeRule.OrderNo)),coderule.OrderNo)+'/'+replicate('9',coderule.OrderNo) "
                + " as maxcode,count(DISTINCT CodeUnUse.UseCode) as unuse "
                + "FROM coderule LEFT JOIN codemax ON coderule.id = codemax.ruleid "
                + "LEFT JOIN CodeUnUse ON coderule.id = codeunuse.ruleid "
                + "WHERE coderule.bpid='" + bpid.ToString() + "' GROUP BY coderule.id,coderule.ruleName,coderule.remark,coderule.OrderNo,coderule.initNum,coderule.pre,coderule.YmdStyle ";
            return TableMapDao.Instance.GetSqlQueryData(strSql);
        }
        /// <summary>
        /// 获取所有编码规则及所属业务包名称
        /// </summary>
        public DataTable GetAllList()
        {
            // The inner join leaves out any rule whose bpid has no matching BusinessPackage row.
            string strSql = "SELECT CodeRule.Id,CodeRule.RuleName,BusinessPackage.BusinessName FROM CodeRule inner join BusinessPackage" +
                " ON CodeRule.bpid = BusinessPackage.id ORDER BY BusinessName";
            return TableMapDao.Instance.GetSqlQueryData(strSql);
        }
        /// <summary>
        /// 保存FormCode信息
        /// </summary>
        public void SaveFormCode(PELRILOR.Model.FormCodeInfo formCode)
        {
            // Inserts or updates by Id. A new record is added as given, while an existing one is
            // merged with the incoming values by UpdateChange and then written back.
            PELRILOR.Model.FormCodeInfo fc = FormCodeDao.Instance.Get(formCode.Id) as PELRILOR.Model.FormCodeInfo;
            if (fc == null)
            {
                FormCodeDao.Instance.AddItem(formCode);
            }
            else
            {
                fc = FormCodeDao.Instance.UpdateChange(fc, formCode);
                FormCodeDao.Instance.Update(fc);
            }
        }
        /// <summary>
        /// 批量保存FormCode信息
        /// </summary>
        public void SaveFormCode(IList<PELRILOR.Model.FormCodeInfo> formCodeList)
        {
            // Each item goes through the single-item save in list order, so each one does its own
            // lookup.
            foreach (PELRILOR.Model.FormCodeInfo fc in formCodeList)
            {
                SaveFormCode(fc);
            }
        }
        /// <summary>
        /// 根据id删除formcode信息
        /// </summary>
        public void DeleteFormCode(Guid formCodeId)
        {
            FormCodeDao.Instance.DeleteGetObject("Id", formCodeId);
        }

        #endregion
    }
}
