namespace PELRILOR.Model
{
    /// <summary>
    /// 编码规则取号时的操作(CodeRuleDao.GenerateId 的 oper):新增取号、删除后回收未用编号
    /// </summary>
    public enum FunType : short
    {
        Add = 0,
        Del_UnUse_Num = 1
    }
}
