/*
 * Exports a business package, identified by its platform id, into a DataSet written as an XML
 * schema and data file pair, and imports such a pair back. Both directions are driven by the
 * ExpTable definitions whose ExpOption is 0. On export, each definition's ExpSql has its {0}
 * placeholder filled according to ArgType, and the result table is named after TableName. On
 * import, tables in the file are matched by that same name and passed to the definition's ImpSql,
 * and the FormList and TableMap tables are then used to create missing physical tables and views.
 * Any failure in either direction is rethrown as a WarningException wrapping the original
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Text;
using PELRILOR.Model;
using log4net;
using PELRILOR.DataAccess;
using System.IO;
using System.Data;
using PELRILOR.Common.Exceptions;

namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary>
    /// 工作包导入导出数据表定义DAO类
    /// 创建时间：2008-11-24
    /// </summary>
    public class ExpTableDao : DataAccess<ExpTableInfo>
    {
        /// <summary>
        /// 构造函数
        /// 创建时间：2008-11-24
        /// </summary>
        private ExpTableDao() { }
        #region 静态单例ExpTableDao类
        /// <summary>
        /// 静态只读ExpTableDao实例-singleton
        /// 创建时间：2008-11-24
        /// </summary>
        public static readonly ExpTableDao Instance = new ExpTableDao();
        #endregion 静态单例ExpTableDao类
        #region log4日志记录
        /// <summary>
        /// log4日志记录
        /// </summary>
        private static ILog log = LogManager.GetLogger(typeof(ExpTableDao));
        #endregion

        #region 对象克隆--UpdateChange(ExpTableInfo sourceItem, ExpTableInfo changeItem)
        /// <summary>
        /// 对象克隆--UpdateChange(ExpTableInfo sourceItem, ExpTableInfo changeItem)
        /// 创建时间：2008-11-24
        /// </summary>
        /// <param name="sourceItem">被克隆的对象</param>
        /// <param name="changeItem">克隆的对象</param>
        /// <returns>克隆后的对象</returns>
        public ExpTableInfo UpdateChange(ExpTableInfo sourceItem, ExpTableInfo changeItem)
        {
			// Copies every column, Id included, onto sourceItem in place; the returned object is
			// sourceItem itself, not a new instance.
			sourceItem.Id = changeItem.Id;
			sourceItem.TableName = changeItem.TableName;
			sourceItem.ExpSql = changeItem.ExpSql;
			sourceItem.TableType = changeItem.TableType;
			sourceItem.ExpOption = changeItem.ExpOption;
			sourceItem.ImpSql = changeItem.ImpSql;
			sourceItem.ArgType = changeItem.ArgType;
			
            return sourceItem;	
        }
        #endregion
        #region 导出
        #region 导出工作包--ExpBusinessPackage()
        /// <summary>
        /// 导出工作包
        /// 创建时间：2008-11-24
        /// </summary>
        /// <param name="bpId">工作包平台id</param>
        public void ExpBusinessPackage(Guid bpId, string expFile)
        {

            // Collects one DataTable per exported definition and is serialized as a whole at the
            // end, so no file is written if any query fails.
            DataSet dsExp = new DataSet();
            try
            {
                # region 导出通用表
                // Only definitions with ExpOption 0 take part; no ordering is requested here, so
                // the table order in the file follows what the lookup returns, while import
                // applies its own OrderNo order.
                IList<ExpTableInfo> listET = GetListByPropertyValue("ExpOption", (short)0);

                DataTable dtExp;
                IList<FormListInfo> listFormListInfo = FormListDao.Instance.GetListByPropertyValue("Bpid", bpId);
                StringBuilder formSql = new StringBuilder();
                int i;
                // Builds a parenthesized list of quoted form ids, e.g. two forms with ids A and B
                // give ('A','B'); with no forms the builder stays empty, and that zero length
                // later signals that form-based definitions must be skipped.
                if (listFormListInfo.Count > 0)
                {
                    formSql.Append("(");
                    for (i = 0; i < listFormListInfo.Count; i++)
                    {
                        formSql.Append("'" + listFormListInfo[i].Id.ToString() + "'");
                        if (i != listFormListInfo.Count - 1) formSql.Append(",");
                    }
                    formSql.Append(")");
                }

                // Same list shape for this package's table map entries, filtered on Oid equal to
                // bpId and IdType 1.
                IList<TableMapInfo> listTableMapInfo = TableMapDao.Instance.GetListByPropertyValue("Oid", bpId, "IdType", (short)1);
                StringBuilder tableSql = new StringBuilder();
                if (listTableMapInfo.Count > 0)
                {
                    tableSql.Append("(");
                    for (i = 0; i < listTableMapInfo.Count; i++)
                    {
                        tableSql.Append("'" + listTableMapInfo[i].Id.ToString() + "'");
                        if (i != listTableMapInfo.Count - 1) tableSql.Append(",");
                    }
                    tableSql.Append(")");
                }

                // Same list shape for the relation records that belong to the package.
                IList<ReferInfo> listReferInfo = ReferDao.Instance.GetListByBusinessPackage(bpId);
                StringBuilder referSql = new StringBuilder();
                if (listReferInfo.Count > 0)
                {
                    referSql.Append("(");
                    for (i = 0; i < listReferInfo.Count; i++)
                    {
                        referSql.Append("'" + listReferInfo[i].Id.ToString() + "'");
                        if (i != listReferInfo.Count - 1) referSql.Append(",");
                    }
                    referSql.Append(")");
                }
                StringBuilder funIdSql = new StringBuilder();
                // Function ids are looked up only through the form id list, so a package without
                // forms yields no function list and ArgType 4 definitions are skipped as well.
                if (formSql.Length > 0)
                {
                    IList<UserFunctionsInfo> listFunctionsInfo = UserFunctionsDao.Instance.GetListAllFun(formSql.ToString());
                    if (listFunctionsInfo.Count > 0)
                    {
                        funIdSql.Append("(");
                        for (i = 0; i < listFunctionsInfo.Count; i++)
                        {
                            funIdSql.Append("'" + listFunctionsInfo[i].Id.ToString() + "'");
                            if (i != listFunctionsInfo.Count - 1) funIdSql.Append(",");
                        }
                        funIdSql.Append(")");
                    }
                }


                string strSql;
                foreach (ExpTableInfo expTable in listET)
                {
                    strSql = "";
                    // ArgType selects what replaces {0} in ExpSql: 0 the package id itself,
                    // inserted without quotes so the stored SQL must supply any it needs, and 1 to
                    // 4 one of the id lists built above.
                    switch (expTable.ArgType)
                    {
                        #region 0 为业务包的查询Sql语句根据平台id查询
                        case 0:
                            strSql = expTable.ExpSql.Replace("{0}", bpId.ToString());
                         
                            break;
                        #endregion
                        #region 1 为表单的查询Sql语句传入表单ID集合
                        case 1:
                            if (formSql.Length == 0)
                            {
                                // continue here moves on to the next definition rather than only
                                // leaving the switch, so no table is added when the package has no
                                // forms.
                                continue;
                            }
                            else
                            {
                                strSql = expTable.ExpSql.Replace("{0}", formSql.ToString());
                               
                            }

                            break;
                        #endregion
                        #region 2 为登记表的查询Sql语句传入表单ID集合
                        case 2:
                            if (tableSql.Length == 0)
                            {
                                continue;
                            }
                            else
                            {
                                strSql = expTable.ExpSql.Replace("{0}", tableSql.ToString());

                                
                            }
                            break;
                        #endregion 
                        #region 3 为关系表的查询Sql语句传入关系表ID集合
                        case 3:
                            if (referSql.Length == 0)
                            {
                                continue;
                            }
                            else
                            {
                                strSql = expTable.ExpSql.Replace("{0}", referSql.ToString());
                            }
                            break;
                        #endregion
                        case 4:
                            if (funIdSql.Length == 0)
                            {
                                continue;
                            }
                            else
                            {
                                strSql = expTable.ExpSql.Replace("{0}", funIdSql.ToString());
                            }
                            break;
                        default:
                            break;

                    }
                    // Each result table is renamed to the definition's TableName; import finds its
                    // table by exactly this name.
                    dtExp = TableMapDao.Instance.GetSqlQueryData(strSql);
                    dtExp.TableName = expTable.TableName;
                    dsExp.Tables.Add(dtExp);
                }
                #endregion
                // Without an explicit path, the files become YWB.xsd and YWB.xml in the
                // application base directory, the same default that import reads.
                string path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                if (String.IsNullOrEmpty(expFile))
                {
                    expFile = path + "YWB";
                }
                // The schema is written beside the data so that import can restore column types
                // before loading the rows.
                dsExp.WriteXmlSchema(expFile + ".xsd");
                dsExp.WriteXml(expFile + ".xml");
                FileInfo[] fi = new FileInfo[2];
                fi[0] = new FileInfo(expFile + ".xml");
                fi[1] = new FileInfo(expFile + ".xsd");

            }
            catch (Exception ex)
            {
                // Every failure, whether from a query or from file writing, surfaces as a
                // WarningException with the original as its inner exception.
                throw new WarningException("导出过程中出现错误！", ex);
            }

        }
        #endregion
        #endregion
        #region 导入
        #region 导入工作包--ImpBusinessPackage()
        /// <summary>
        /// 导入工作包
        /// 创建时间：2008-11-24
        /// </summary>
        public void ImpBusinessPackage(string impFile)
        {
            DataSet dsExp = new DataSet();
            try
            {
                string path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                if (String.IsNullOrEmpty(impFile))
                {
                    impFile = path + "YWB";
                }
                // Reading the schema first fixes the column types, which the later (Guid) cast of
                // TableMap IDs depends on.
                dsExp.ReadXmlSchema(impFile + ".xsd");
                dsExp.ReadXml(impFile + ".xml");
                // Unlike export, the definitions are taken in OrderNo order, so tables are handed
                // to their ImpSql in a fixed sequence.
                IList<ExpTableInfo> listET = GetListByPropertyValue("ExpOption", (short)0, "OrderNo");
                foreach (ExpTableInfo expTable in listET)
                {
                    // Definitions whose table is absent from the file are skipped without any
                    // message.
                    if (dsExp.Tables.IndexOf(expTable.TableName) >= 0)
                    {
                        DataTable dt = dsExp.Tables[expTable.TableName];
                        TableMapDao.Instance.SetTableData(dt, expTable.ImpSql);
                        
                        
                        log.Info(expTable.TableName + "导入成功");
                    }
                    
                }
                # region 判断表不存在则创建表结构
                // Structure creation needs both the form list and the table map from the file; if
                // either is missing, the whole step is skipped.
                if (dsExp.Tables.IndexOf("FormList") >= 0 && dsExp.Tables.IndexOf("TableMap") >= 0)
                {
                    
                   
                    
                    DataTable dtFormList = dsExp.Tables["FormList"];
                    DataTable dtTableMap = dsExp.Tables["TableMap"];
                    for (int i = 0; i < dtFormList.Rows.Count; i++)
                    {
                       string FormId=dtFormList.Rows[i]["ID"].ToString();
                       // FormType must hold numeric text; Int16.Parse throws otherwise, which
                       // aborts the whole import through the catch below.
                       FormBaseType formType=(FormBaseType)Int16.Parse(dtFormList.Rows[i]["FormType"].ToString());
                       
                       IList<TableMapInfo> listTable =new List<TableMapInfo>();
                       DataView dvTable = new DataView(dtTableMap);
                       // Selects this form's table map rows, and the ascending TableType sort
                       // makes table entries (type 0) be handled before view entries (type 1).
                       string sRowFilter = "FormId='" + FormId + "'";
                       dvTable.RowFilter = sRowFilter;
                       dvTable.Sort = "TableType ASC";
                       for (int j = 0; j < dvTable.Count; j++)
                       {
                           Guid ID = (Guid)dvTable.ToTable().Rows[j]["ID"];
                           string TrueName = dvTable.ToTable().Rows[j]["TrueName"].ToString();
                           string TableType = dvTable.ToTable().Rows[j]["TableType"].ToString();
                           switch (TableType)
                           {
                               case "0":
                                   // An existing table is left untouched, and continue moves on to
                                   // the next table map row.
                                   if (SqlBasic.CheckTableExist(TrueName))
                                   {
                                       continue;
                                   }
                                   else
                                   {
                                       string createTableSql = TableMapDao.Instance.CreateTableSql(ID, formType);
                                       // An empty create statement means no table is created for
                                       // this entry.
                                       if (string.IsNullOrEmpty(createTableSql))
                                       {
                                           continue;
                                       }
                                       else
                                       {
                                           log.Info("正在建表：" + TrueName);
                                           TableMapDao.Instance.CreateTable(createTableSql);
                                       }
                                   }
                                   break;
                               case "1":
                                   if (!TableMapDao.Instance.CheckViewExist(TrueName))
                                   {
                                       string sCreateOneViewSql = "";
                                       sCreateOneViewSql = RSA.Decrypt(sCreateOneViewSql);
                                       // When no view statement has been obtained, the row's
                                       // BillOneData column supplies it; if that is empty too, no
                                       // view is created.
                                       if (string.IsNullOrEmpty(sCreateOneViewSql))
                                       {
                                           sCreateOneViewSql = dvTable.ToTable().Rows[j]["BillOneData"].ToString();
                                       }
                                       if (!string.IsNullOrEmpty(sCreateOneViewSql))
                                       {
                                           log.Info("正在建视图：" + TrueName);
                                           TableMapDao.Instance.ExecuteSql(sCreateOneViewSql);
                                       }
                                   }
                                   break;
                               default:
                                   break;
                           }
                       }
                    }
                    }
                #endregion
            }
            catch (Exception ex)
            {
                throw new WarningException("导入过程中出现错误！",ex);
            }
        }
        #endregion
        #endregion
    }
}
