/*
 * Manages refer definitions through a component that can be called across application domains and
 * must run in a COM+ transaction. Most members forward to the shared ReferDao instance or to the
 * DAOs for the refer's tables, filters, sorts and trees. The six-list Save first checks the tables
 * and filters. It then either inserts a new refer with all its child lists, or merges a stored
 * refer with the same Id and compares each child list with the stored rows by Id to build add,
 * update and delete batches. GetReferByUserFun turns a refer into query pieces. For fixed-rule
 * refers it returns text; for business-rule refers it fills the table name, filter and sort
 * arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PELRILOR.Model;
using System.Data;
using PELRILOR.BusinessPackage.Dao;
using PELRILOR.Common.Exceptions;
using System.EnterpriseServices;

namespace PELRILOR.BusinessPackage.Imp
{
    /// <summary>
    /// Required makes each call join the caller's COM+ transaction, or start one, so the multi-DAO
    /// writes in Save commit or roll back together.
    /// </summary>
    [Transaction(TransactionOption.Required)]
    public class Refer
        : MarshalByRefObject, IRefer
    {
     

        /// <summary>
        /// Static, so all Refer instances share this DAO reference.
        /// </summary>
        private static PELRILOR.BusinessPackage.Dao.ReferDao Dal = PELRILOR.BusinessPackage.Dao.ReferDao.Instance;

        /// <summary>
        /// Both property/value pairs are passed straight to the DAO.
        /// </summary>
        public System.Collections.Generic.IList<PELRILOR.Model.ReferInfo> GetList(string propertyName, object propertyValue, string propertyName2, object propertyValue2)
        {
            return Dal.GetListByPropertyValue(propertyName, propertyValue, propertyName2, propertyValue2);
        }

        public System.Collections.Generic.IList<PELRILOR.Model.ReferInfo> GetList(string propertyName, object propertyValue)
        {
            return Dal.GetListByPropertyValue(propertyName, propertyValue);
        }

       
        public PELRILOR.Model.ReferInfo GetInfo(string propertyName, object propertyValue)
        {
            return Dal.Get(propertyName, propertyValue);
        }

     
       

        public PELRILOR.Model.ReferInfo CurrentInstanceInfo
        {
            get;
            set;
        }

     

        /// <summary>
        /// Stores the loaded refer in CurrentInstanceInfo as well as returning it, and
        /// GetListReferValueSet uses this method, so that call also changes the property.
        /// </summary>
        public PELRILOR.Model.ReferInfo getInstance(object Id)
        {
            CurrentInstanceInfo = Dal.Get(Id);
            return CurrentInstanceInfo;
        }





        /// <summary>
        /// Virtual, so a subclass can change how the where text is resolved; here it is handed to
        /// the DAO unchanged.
        /// </summary>
        public virtual System.Collections.Generic.IList<PELRILOR.Model.ReferInfo> GetList(string sqlWhere)
        {
            return Dal.GetList(sqlWhere);
        }

      


        #region ICommand<ReferInfo> 成员

        public void Add(PELRILOR.Model.ReferInfo item)
        {
            Dal.AddItem(item);
        }

        public void Save(PELRILOR.Model.ReferInfo item)
        {
            Dal.Save(item);
        }

        public void Remove(PELRILOR.Model.ReferInfo item)
        {
            Dal.Delete(item);
        }

        public void Add(IEnumerable<PELRILOR.Model.ReferInfo> items)
        {
            Dal.AddItem(items);
        }

        public void Save(IEnumerable<PELRILOR.Model.ReferInfo> items)
        {
            Dal.Save(items);
        }

        public void Remove(IEnumerable<PELRILOR.Model.ReferInfo> items)
        {
            Dal.Delete(items);
        }

        public System.Collections.Generic.IList<PELRILOR.Model.ReferInfo> GetAll()
        {
            return Dal.GetAll();
        }

        public void Update(PELRILOR.Model.ReferInfo item)
        {
            Dal.Update(item);
        }

        public void Update(IEnumerable<PELRILOR.Model.ReferInfo> items)
        {
            Dal.Update(items);
        }
        /// <summary>
        /// A null value-set list selects the DAO's single-argument Save; otherwise the refer and
        /// its value sets are saved together.
        /// </summary>
        public void Save(ReferInfo item, IList<ReferValueSetInfo> referValueSetList)
        {
            if (referValueSetList == null)
            {
                Dal.Save(item);
            }
            else
            {
                Dal.Save(item, referValueSetList);
            }

        }
        #endregion


        #region IRefer 成员

        /// <summary>
        /// All checks run before any write, so a failing check leaves the stored data untouched.
        /// The existing row with refer.Id then decides whether this is a first insert or a
        /// reconcile against stored child rows.
        /// </summary>
        public void Save(ReferInfo refer,
            IList<ReferTableInfo> referTableList,
            IList<ReferDataSchemaInfo> referDataSchemaList,
            IList<ReferFilterInfo> referFilterList,
            IList<ReferSortInfo> referSortList, 
            IList<ReferTreeInfo> referTreeList)
        {
            // Every referenced table goes through TableMapDao's TableCheck22 before anything is
            // written.
            foreach (ReferTableInfo item in referTableList)
            {
                TableMapDao.Instance.TableCheck22(item.Tableid);
            }
            // Each filter's field must belong to one of the tables in referTableList. For example,
            // with tables T1 and T2, a filter on a field whose Tableid is T3 throws a
            // WarningException.
            foreach (ReferFilterInfo item in referFilterList)
            {
                FieldMapInfo fm = FieldMapDao.Instance.Get(item.Fieldid);
                if (referTableList.Where(rt => rt.Tableid == fm.Tableid).ToList().Count == 0)
                {
                    throw new WarningException("条件不正确，请重新设置！");
                }
            }
            // A null result means this Id has never been saved, so everything is inserted as
            // given.
            ReferInfo tempItem = ReferDao.Instance.Get(refer.Id);
            if (tempItem == null)
            {
                // On the insert path the data-schema list is written. The update branch below
                // never reads or writes it.
                ReferDao.Instance.AddItem(refer);
                ReferTableDao.Instance.AddItem(referTableList);
                ReferDataSchemaDao.Instance.AddItem(referDataSchemaList);
                ReferFilterDao.Instance.AddItem(referFilterList);
                ReferSortDao.Instance.AddItem(referSortList);
                ReferTreeDao.Instance.AddItem(referTreeList);
            }
            else
            {
                //以前生成的，更新
                tempItem = ReferDao.Instance.UpdateChange(tempItem, refer);
                // UpdateChange merges the incoming refer into the stored one, and the merged
                // object is what gets written.
                ReferDao.Instance.Update(tempItem);

                //更新参照表信息
                IList<ReferTableInfo> referTableListTemp = ReferTableDao.Instance.GetListByReferId(refer.Id);
                //添加
                IList<ReferTableInfo> referTableAddList = new List<ReferTableInfo>();
                //修改
                IList<ReferTableInfo> referTableUpdateList = new List<ReferTableInfo>();
                //删除
                IList<ReferTableInfo> referTableDelList = new List<ReferTableInfo>();
                // Each incoming table row is matched to a stored row by Id. For example, with
                // stored {A,B,C} and incoming {A,D}: A is merged and queued for update, D is
                // queued for add, and B and C remain in the stored list and are deleted.
                for (int i = 0; i < referTableList.Count; i++)
                {
                    bool flag = false;
                    for (int j = 0; j < referTableListTemp.Count; j++)
                    {
                        if (referTableListTemp[j].Id == referTableList[i].Id)
                        {
                            // The merged object returned by UpdateChange replaces the stored
                            // entry, so the update batch holds stored rows carrying the incoming
                            // values.
                            referTableListTemp[j] = ReferTableDao.Instance.UpdateChange(referTableListTemp[j], referTableList[i]);
                            referTableUpdateList.Add(referTableListTemp[j]);
                            // Removing the matched stored row is safe because the inner loop
                            // breaks at once. It also ensures that only unmatched stored rows
                            // remain at the end. If the incoming list holds the same Id twice, the
                            // second copy finds no match and is queued as an add.
                            referTableListTemp.Remove(referTableListTemp[j]);
                            flag = true;
                            break;
                        }
                    }
                    //没找到，说明是新加的
                    if (!flag)
                    {
                        // No stored row has this Id, so the incoming row is treated as new.
                        referTableAddList.Add(referTableList[i]);
                    }
                }
                //剩余
                for (int i = 0; i < referTableListTemp.Count; i++)
                {
                    // Every stored row that no incoming row matched is queued for deletion.
                    referTableDelList.Add(referTableListTemp[i]);
                }

                //更新参照过滤信息
                IList<ReferFilterInfo> referFilterListTemp = ReferFilterDao.Instance.GetListByReferId(refer.Id);
                //添加
                IList<ReferFilterInfo> referFilterAddList = new List<ReferFilterInfo>();
                //修改
                IList<ReferFilterInfo> referFilterUpdateList = new List<ReferFilterInfo>();
                //删除
                IList<ReferFilterInfo> referFilterDelList = new List<ReferFilterInfo>();
                // Filters are reconciled by Id in the same way as tables: matched rows are merged,
                // unmatched incoming rows are added and leftover stored rows are deleted.
                for (int i = 0; i < referFilterList.Count; i++)
                {
                    bool flag = false;
                    for (int j = 0; j < referFilterListTemp.Count; j++)
                    {
                        if (referFilterListTemp[j].Id == referFilterList[i].Id)
                        {
                            referFilterListTemp[j] = ReferFilterDao.Instance.UpdateChange(referFilterListTemp[j], referFilterList[i]);
                            referFilterUpdateList.Add(referFilterListTemp[j]);
                            referFilterListTemp.Remove(referFilterListTemp[j]);
                            flag = true;
                            break;
                        }
                    }
                    //没找到，说明是新加的
                    if (!flag)
                    {
                        referFilterAddList.Add(referFilterList[i]);
                    }
                }
                //剩余
                for (int i = 0; i < referFilterListTemp.Count; i++)
                {
                    referFilterDelList.Add(referFilterListTemp[i]);
                }

                //更新参照排序信息
                IList<ReferSortInfo> referSortListTemp = ReferSortDao.Instance.GetListByReferId(refer.Id);
                //添加
                IList<ReferSortInfo> referSortAddList = new List<ReferSortInfo>();
                //修改
                IList<ReferSortInfo> referSortUpdateList = new List<ReferSortInfo>();
                //删除
                IList<ReferSortInfo> referSortDelList = new List<ReferSortInfo>();
                // Sorts follow the same add, merge and delete scheme by Id.
                for (int i = 0; i < referSortList.Count; i++)
                {
                    bool flag = false;
                    for (int j = 0; j < referSortListTemp.Count; j++)
                    {
                        if (referSortListTemp[j].Id == referSortList[i].Id)
                        {
                            referSortListTemp[j] = ReferSortDao.Instance.UpdateChange(referSortListTemp[j], referSortList[i]);
                            referSortUpdateList.Add(referSortListTemp[j]);
                            referSortListTemp.Remove(referSortListTemp[j]);
                            flag = true;
                            break;
                        }
                    }
                    //没找到，说明是新加的
                    if (!flag)
                    {
                        referSortAddList.Add(referSortList[i]);
                    }
                }
                //剩余
                for (int i = 0; i < referSortListTemp.Count; i++)
                {
                    referSortDelList.Add(referSortListTemp[i]);
                }

                //更新参照树形控件信息
                IList<ReferTreeInfo> referTreeListTemp = ReferTreeDao.Instance.GetListByReferId(refer.Id);
                //添加
                IList<ReferTreeInfo> referTreeAddList = new List<ReferTreeInfo>();
                //修改
                IList<ReferTreeInfo> referTreeUpdateList = new List<ReferTreeInfo>();
                //删除
                IList<ReferTreeInfo> referTreeDelList = new List<ReferTreeInfo>();
                // A null tree list skips tree reconciling. The five-list Save passes null, so
                // stored tree rows are then neither updated nor deleted, and all three tree
                // batches stay empty.
                if (referTreeList != null)
                {
                    for (int i = 0; i < referTreeList.Count; i++)
                    {
                        bool flag = false;
                        for (int j = 0; j < referTreeListTemp.Count; j++)
                        {
                            if (referTreeListTemp[j].Id == referTreeList[i].Id)
                            {
                                referTreeListTemp[j] = ReferTreeDao.Instance.UpdateChange(referTreeListTemp[j], referTreeList[i]);
                                referTreeUpdateList.Add(referTreeListTemp[j]);
                                referTreeListTemp.Remove(referTreeListTemp[j]);
                                flag = true;
                                break;
                            }
                        }
                        //没找到，说明是新加的
                        if (!flag)
                        {
                            referTreeAddList.Add(referTreeList[i]);
                        }
                    }
                    //剩余
                    for (int i = 0; i < referTreeListTemp.Count; i++)
                    {
                        referTreeDelList.Add(referTreeListTemp[i]);
                    }
                }


                //添加修改删除
                ReferTableDao.Instance.AddItem(referTableAddList);
                // Together with the table adds above, all four kinds are added first, then
                // updated, then deleted. Each call receives a whole batch, which may be empty.
                ReferFilterDao.Instance.AddItem(referFilterAddList);
                ReferSortDao.Instance.AddItem(referSortAddList);
                ReferTreeDao.Instance.AddItem(referTreeAddList);

                ReferTableDao.Instance.Update(referTableUpdateList);
                ReferFilterDao.Instance.Update(referFilterUpdateList);
                ReferSortDao.Instance.Update(referSortUpdateList);
                ReferTreeDao.Instance.Update(referTreeUpdateList);

                ReferTableDao.Instance.Delete(referTableDelList);
                ReferFilterDao.Instance.Delete(referFilterDelList);
                ReferSortDao.Instance.Delete(referSortDelList);
                ReferTreeDao.Instance.Delete(referTreeDelList);
            }
        }


        public void Save(ReferInfo refer,
            IList<ReferTableInfo> referTableList,
            IList<ReferDataSchemaInfo> referDataSchemaList,
            IList<ReferFilterInfo> referFilterList,
            IList<ReferSortInfo> referSortList)
        {
            // Forwards with a null tree list, so on the update path existing tree rows are left as
            // they are.
            Save(refer, referTableList, referDataSchemaList, referFilterList, referSortList, null);
        }


        public void Delete(Guid referId)
        {
            Dal.Delete(referId);
        }

        public IList<ReferInfo> GetListReferByBusinessPackage(Guid businessPackageId)
        {
            return Dal.GetListByBusinessPackage(businessPackageId);
        }

        public IList<ReferInfo> GetListByDataSource(Guid dataSourceId)
        {
            return Dal.GetListByDataSource(dataSourceId);
        }

        public IList<ReferValueSetInfo> GetListReferValueSet(Guid referId)
        {
            // getInstance also overwrites CurrentInstanceInfo with the refer loaded for referId.
            return ReferDao.Instance.GetListFieldGroupSet(this.getInstance(referId));
        }

        public IList<ReferTableInfo> GetListReferTableByReferId(Guid referId)
        {
            return ReferTableDao.Instance.GetListByReferId(referId);
        }

        public IList<ReferFilterInfo> GetListReferFilterByReferId(Guid referId)
        {
            return ReferFilterDao.Instance.GetListByReferId(referId);
        }

        public IList<ReferSortInfo> GetListReferSortByReferId(Guid referId)
        {
            return ReferSortDao.Instance.GetListByReferId(referId);
        }


        /// <summary>
        /// 取得参照弹出显示方式
        /// </summary>
        /// <param name="ReferSourceid">资源ID</param>
        /// <param name="ReferSource">资源类型 0：引用的业务规范；1：引用其他参照</param>
        /// <returns>参照弹出方式 0：弹出表格整理方式；1：弹出树形整理方式</returns>
        public int GetReferShowType(Guid ReferSourceid, short ReferSource)
        {
            return ReferDao.Instance.GetReferShowType(ReferSourceid, ReferSource);
        }

        /// <summary>
        /// 根据资源Id取得参照依赖数据
        /// </summary>
        /// <param name="ReferSourceid">资源Id</param>
        /// <param name="ReferSource">资源类型 0：引用的业务规范；1：引用其他参照</param>
        /// <returns>参照依赖数据</returns>
        public IList<FieldMapInfo> GetReferFieldList(Guid ReferSourceid, short ReferSource)
        {
            IList<FieldMapInfo> fieldMapList = new List<FieldMapInfo>();
            // Only the value 0 means a table source. Any other value, such as 1 or 5, is treated
            // as a refer source.
            if (ReferSource == 0)
            {
                TableMapInfo tableMap = TableMapDao.Instance.Get(ReferSourceid);
                if (tableMap == null)
                {
                    // An unknown table Id yields the empty list rather than null.
                    return fieldMapList;
                }
                // A custom-query table takes its field list from its parent table, not from its
                // own Id.
                if (tableMap.DefineType == (short)EnumTableDefineType.CustomQuery)
                {
                    fieldMapList = FieldMapDao.Instance.GetListByTableId2(tableMap.ParentId);
                }
                else
                {
                    fieldMapList = FieldMapDao.Instance.GetListByTableId2(ReferSourceid);
                }
            }
            else
            {
                fieldMapList = ReferDao.Instance.GetListReferField(ReferSourceid);
            }
            return fieldMapList;
        }

        /// <summary>
        /// 根据参照资源的类型和资源Id查询资源名称
        /// </summary>
        /// <param name="ReferSourceid">参照的资源Id</param>
        /// <param name="ReferSource">资源类型 0：引用的业务规范；1：引用其他参照</param>
        /// <returns>参照名称</returns>
        public string GetReferSourceName(Guid ReferSourceid, short ReferSource)
        {
            // For source type 0 the Id is looked up as a table first. If no table matches, the
            // same Id is tried as a refer. If neither is found, the result is an empty string.
            if (ReferSource == 0)
            {
                TableMapInfo table = TableMapDao.Instance.Get(ReferSourceid);
                if (table == null)
                {
                    ReferInfo refer = ReferDao.Instance.Get(ReferSourceid);
                    if (refer != null)
                    {
                        return refer.Name;
                    }
                    return string.Empty;
                }
                return table.Name;
            }
            // Any non-zero source type goes straight to the refer lookup.
            ReferInfo referInfo = ReferDao.Instance.Get(ReferSourceid);
            if (referInfo != null)
            {
                return referInfo.Name;
            }
            return string.Empty;
        }


        /// <summary>
        /// 判断参照名字是否重复，当参照ID为空时判断创建页面的检入检出，否则判断编辑页面检入检出
        /// </summary>
        /// <param name="referName">参照名字</param>
        /// <param name="referId">参照ID</param>
        /// <returns>true：已存在；false：不存在</returns>
        public bool ExistReferName(string referName, Guid referId)
        {
            return ReferDao.Instance.ExistReferName(referName, referId);
        }

        #endregion
        /// <summary>
        /// 参照执行，返回语句，如果查询参照会同时返回WHERE、ORDER BY后面的语句
        /// </summary>
        /// <param name="userFun">函数</param>
        /// <param name="sys">传入的系统对象</param>
        /// <param name="dr">传入的数据行</param>
        /// <param name="strSort">排序语句</param>
        /// <param name="strFilter">过滤语句</param>
        /// <param name="tableName">参照的表</param>
        /// <returns>参照语句，如果参照类型为查询参照，返回WHERE、ORDER BY所在子句的语句；如果为固定数据类型参照，则返回查询语句</returns>
        public String GetReferByUserFun(UserFunctionsInfo userFun, PELRILOR.SysManager.ISystem sys, DataRow dr, ref StringBuilder strSort, ref StringBuilder strFilter, ref String tableName)
        {
            // Stays empty for business-rule and custom-rule refers and for FIXEDDATA. In those
            // cases the output comes only through the ref arguments, if at all.
            String refer = "";
            PELRILOR.Model.ReferInfo thisReferInfo = ReferDao.Instance.Get(userFun.SourceId);
            // The function's SourceId must name an existing refer, otherwise a WarningException is
            // thrown before any argument is touched.
            if (thisReferInfo == null)
            {
                throw new WarningException("未找到函数的数据源所对应的数据规范");
            }
            switch ((DataRuleType)thisReferInfo.SourceType)
            {
                case DataRuleType.FixedRule:
                    switch (userFun.FillType)
                    {
                        // FIXEDDATA returns an empty string.
                        case FillTypeInfo.FIXEDDATA:
                            break;
                        case FillTypeInfo.PARTFIXED1:
                        case FillTypeInfo.PARTFIXED2:
                            // Both partly-fixed fill types get the refer's fixed data list from
                            // the DAO.
                            refer = ReferDao.Instance.GetReferFixedDataList(thisReferInfo);
                            break;
                        case FillTypeInfo.FUNCTION:
                            // A function fill returns the refer's stored expression text as-is.
                            refer = thisReferInfo.Expression;
                            break;
                    }
                    break;
                case DataRuleType.BusinessRule:
                    // Only the first refer table is used to set tableName. Having no tables, or a
                    // first table that cannot be found, throws a WarningException.
                    IList<ReferTableInfo> referTableInfoList = ReferTableDao.Instance.GetListByReferId(thisReferInfo.Id);
                    if (referTableInfoList.Count > 0)
                    {
                        PELRILOR.Model.TableMapInfo tableInfo = TableMapDao.Instance.Get(referTableInfoList[0].Tableid);
                        if (tableInfo != null)
                        {
                            tableName = tableInfo.TrueName;
                        }
                        else
                        {
                            throw new WarningException("未找到业务规范中设置的数据表！");
                        }
                    }
                    else
                    {
                        throw new WarningException("未找到参照对应的数据表！");
                    }
                    // Filters and sorts are loaded by userFun.SourceId, the same Id used to load
                    // the refer above.
                    IList<ReferFilterInfo> referFilterList = ReferFilterDao.Instance.GetListByReferId(userFun.SourceId);
                    //根據Value1 Type
                    string firstValue;
                    string secondValue;
                    UserFunctions func = new UserFunctions();
                    foreach (ReferFilterInfo referFilterInfo in referFilterList)
                    {
                        // A constant operand is taken verbatim. An expression operand is evaluated
                        // with the given system and data row, and the entry under "results" is
                        // used. Any other type gives an empty string.
                        switch (referFilterInfo.V1Type)
                        {
                            case ValueInfo.CONSTANT: firstValue = referFilterInfo.Value1;
                                break;
                            case ValueInfo.EXPRESSION: firstValue = func.ExeEnvFunction(referFilterInfo.Value1, sys, dr)["results"].ToString();
                                break;
                            default: firstValue = "";
                                break;
                        }
                        switch (referFilterInfo.V2Type)
                        {
                            case ValueInfo.CONSTANT: secondValue = referFilterInfo.Value2;
                                break;
                            case ValueInfo.EXPRESSION: secondValue = func.ExeEnvFunction(referFilterInfo.Value2, sys, dr)["results"].ToString();
                                break;
                            default: secondValue = "";
                                break;
                        }
                        // MakeCondition builds one condition from the field, operator and both
                        // operand strings.
                        strFilter.Append(PELRILOR.BusinessPackage.Dao.FieldMapDao.Instance.MakeCondition(referFilterInfo.Fieldid, (OpSignType)referFilterInfo.Operate, firstValue, secondValue));
                        // " AND " follows every condition, so whenever at least one filter exists,
                        // the text appended to strFilter ends with " AND ".
                        strFilter.Append(" AND ");
                    }
                    IList<ReferSortInfo> referSortList = ReferSortDao.Instance.GetListByReferId(userFun.SourceId);
                    foreach (ReferSortInfo referSortInfo in referSortList)
                    {
                        // Sorts marked NONE are skipped.
                        if (referSortInfo.SortType != SortTypeInfo.NONE)
                        {
                            // A comma is added whenever strSort is non-empty, including text the
                            // caller passed in. For example, two sorts give "Name ASC,Code DESC".
                            if (strSort.Length > 0)
                            {
                                strSort.Append(",");
                            }
                            PELRILOR.Model.FieldMapInfo fieldInfo = FieldMapDao.Instance.Get(referSortInfo.Field);
                            strSort.Append(fieldInfo.TrueName);
                            // A sort type other than ASC or DESC appends only the field name, with
                            // no direction.
                            switch (referSortInfo.SortType)
                            {
                                case SortTypeInfo.ASC: strSort.Append(" ASC");
                                    break;
                                case SortTypeInfo.DESC: strSort.Append(" DESC");
                                    break;
                            }
                        }
                    }
                    break;
                // Custom-rule refers return an empty string and leave all ref arguments unchanged.
                case DataRuleType.CustomRule:
                    break;
            }
            return refer;
        }


    }
}
