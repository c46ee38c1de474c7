using PELRILOR.Model;

namespace PELRILOR.DataAccess.DBUtility
{
    /// <summary>
    /// 动态检索模块
    /// </summary>
    public interface IMakeQuery
    {
        /// <summary>
        /// 制作检索条件 
        /// </summary>
        /// <param name="operSign"></param>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        /// <param name="dataType"></param>
        /// <returns></returns>
        string MakeCondition(OpSignType operSign, string value1, string value2, string tableName, string sFieldName, string dataType);
        /// <summary>
        /// 多表体的情况
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="operSign"></param>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        /// <param name="tableName"></param>
        /// <param name="sFieldName"></param>
        /// <returns></returns>
        string MakeCondition(string fieldName, OpSignType operSign, string value1, string value2, string tableName, string sFieldName);
    }
}
