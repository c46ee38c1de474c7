using System.Data.SqlClient;


namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary>
    /// 基础数据库SQL操作
    /// </summary>
    public interface ISqlBasic
    {
        //转换数字
        bool CheckConvertNumeric(string tableName, string fieldName);
        //转换日期
        bool CheckConvertDate(string tableName, string fieldName);

        #region 备份/还原
        /// <summary>
        /// 备份数据库
        /// </summary>
        bool BackUpDataBase(string strPath);

        /// <summary>
        /// 还原数据库
        /// </summary>
        bool RestoreDataBase(string database, string strPath);

        #endregion



    }
}
