/*
 * Brings the application's database schema up to the current version. The version is stored as
 * text in a single DbUpdate row keyed by ECELL. UpdateDb creates that tracking table at version
 * 1.000 if it is missing, then SetCurrentVer runs each upgrade step above the stored version and
 * saves the new version. The class also generates NHibernate class-cache entries for every mapping
 * file found in a folder and in its direct subfolders.
 */
using System;
using System.Text;
using PELRILOR.DataAccess;
using PELRILOR.Model;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Type;
using NHibernate.Criterion;
using System.IO;
using PELRILOR.Common.Exceptions;
using log4net;


namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary> 
    /// DbUpdateDao 
    /// </summary> 
    public class DbUpdateDao : DataAccess<DbUpdateInfo>
    {
        public static readonly DbUpdateDao Instance = new DbUpdateDao();
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(DbUpdateDao));
        private DbUpdateDao()
        {
        }

        /// <summary>
        /// 升级数据库
        /// </summary>
        public void UpdateDb()
        {
            // Target version for this build. A newly created tracking table starts at 1.000, so a
            // fresh database always gets the 1.001 step.
            string systemVersion = "1.001";
            // T-SQL for SQL Server. It creates the table, makes SysName the clustered primary key
            // and inserts the ECELL row at 1.000.
            string strSql = "CREATE TABLE [DbUpdate] ( \r\n" +
            "[SysName] [varchar] (20) COLLATE Chinese_PRC_CI_AS NOT NULL , \r\n" +
            "[SysVer] [varchar] (10) COLLATE Chinese_PRC_CI_AS NULL  \r\n" +
            ") ON [PRIMARY] \r\n" +
            " ALTER TABLE [dbo].[DbUpdate] ADD CONSTRAINT [PK_DbUpdate] PRIMARY KEY  CLUSTERED ([SysName])  ON [PRIMARY] \r\n" +
            "\r\n" +
            " INSERT [DbUpdate] ( [SysName] , [SysVer] ) VALUES ( 'ECELL' , '1.000' ) ";
            try
            {
                if (!SqlBasic.CheckTableExist("DbUpdate"))
                {
                    TableMapDao.Instance.ExecuteSql(strSql);
                }
                this.SetCurrentVer(systemVersion);
            }
            catch (Exception ex)
            {
                // A failure that reaches here, from the existence check, the table creation or the
                // version update, surfaces as a WarningException with the original error as its
                // inner exception.
                throw new WarningException("更新版本失败", ex);
            }

        }
        /// <summary>
        /// 设置当前版本
        /// </summary>
        /// <param name="ver"></param>
        private void SetCurrentVer(string ver)
        {
            // Reads the single version row keyed by ECELL.
            DbUpdateInfo item = this.Get("ECELL");
            // Versions are compared as strings, which orders them correctly only while they keep
            // the same digit layout. For example, "1.001" against a stored "1.000" compares
            // greater, so the upgrade runs.
            if (ver.CompareTo(item.SysVer) > 0)
            {
                // Each step checks its own version, so a database that is already past a step
                // skips it.
                if ("1.001".CompareTo(item.SysVer) > 0)
                {
                    item.SysVer = this.UpdateDbVer1001();
                }

                //设置当前版本
                this.Update(item);
            }
        }

        /// <summary>
        /// 更数据库信息
        /// </summary>
        private string UpdateDbVer1001()
        {
            // The first batch sets session options. The second adds a nullable smallint V1Type
            // column to FunFilter with a default of 0.
            string strSql = "BEGIN TRANSACTION \r\n" +
            "SET QUOTED_IDENTIFIER ON \r\n" +
            "SET TRANSACTION ISOLATION LEVEL SERIALIZABLE \r\n" +
            "SET ARITHABORT ON \r\n" +
            "SET NUMERIC_ROUNDABORT OFF \r\n" +
            "SET CONCAT_NULL_YIELDS_NULL ON \r\n" +
            "SET ANSI_NULLS ON \r\n" +
            "SET ANSI_PADDING ON \r\n" +
            "SET ANSI_WARNINGS ON \r\n" +
            "COMMIT \r\n" +
            "BEGIN TRANSACTION \r\n" +
            "ALTER TABLE dbo.FunFilter ADD \r\n" +
            "	V1Type smallint NULL \r\n" +
            " \r\n" +
            "ALTER TABLE dbo.FunFilter ADD CONSTRAINT \r\n" +
            "	DF_FunFilter_V1Type DEFAULT 0 FOR V1Type \r\n" +
            " \r\n" +
            "COMMIT \r\n";
            try
            {
                TableMapDao.Instance.ExecuteSql(strSql);
            }
            catch (Exception ex)
            {
                // The error is only logged and "1.001" is still returned, so the stored version
                // advances even when this script fails.
                log.Error("1.001数据库修改", ex);
            }
            return "1.001";
        }
        /// <summary>
        /// 生成nb.cfg.xml中的节点
        /// </summary>
        /// <param name="strPath">类xml文件的路径</param>
        public void WriteNhibernateCFG(string strPath)
        {
            string strXml = "";
            strXml = this.GetXmlName(strPath);
            // Only the given folder and its direct subfolders are scanned. Deeper folders are
            // ignored.
            String[] strDirectorys = Directory.GetDirectories(strPath);
            foreach (string strDirectory in strDirectorys)
            {
                strXml += this.GetXmlName(strDirectory);
            }
            // Overwrites the output file on every call.
            File.WriteAllText("D:\\xmlName.txt", strXml);
        }

        /// <summary>
        /// 获取相应针录下的hbm文件，并生成font
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private string GetXmlName(string path)
        {
            string strPattern = "*.hbm.xml";
            string[] strFiles = Directory.GetFiles(path, strPattern);
            string strName = "";
            StringBuilder sbString = new StringBuilder();
            foreach (string str in strFiles)
            {
                // For a file UserInfo.hbm.xml in the scanned folder, the name becomes UserInfo.
                // That gives class PELRILOR.Model.UserInfo,PELRILOR.Model with read-write cache
                // usage.
                strName = str.Replace(path + "\\", "");
                strName = strName.Replace(".hbm.xml", "");
                sbString.Append("<class-cache class=\"PELRILOR.Model." + strName + ",PELRILOR.Model\" usage=\"read-write\"/>" + "\r\n");
            } 
            return sbString.ToString();
        }


    }
}
