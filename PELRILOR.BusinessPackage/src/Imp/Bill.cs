/*
 * Bill is a remotable service (it derives from MarshalByRefObject) that stores form definitions,
 * builds the database tables and views behind them, and works on the data users fill into forms.
 * Save methods follow one pattern. They check names, load what is stored, and match incoming items
 * to stored ones by Id: a match is modified, an unmatched incoming item is added, and a leftover
 * stored item is deleted. They then write parents before children through the DAO singletons.
 * Methods that process a Cell sheet share the `cell` field and must call NewCell, CreateControl,
 * CellLogin and ReadFromBuffer before use, then SaveToBuffer, with Dispose in a finally block.
 * Every save ends by rebuilding the generated views and the permission entries, and failures reach
 * the caller as WarningException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Threading;
using System.Xml;
using PELRILOR.BusinessPackage.Dao;
using PELRILOR.Common;
using PELRILOR.Common.Exceptions;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.ExpressionValidate;
using System.Linq;
using AxCELL50Lib_ECELL;
using MenuInfo = PELRILOR.SysManager.Model.MenuInfo;
using Right = PELRILOR.SysManager.Imp.Right;
using Person = PELRILOR.SysManager.Imp.Person;

namespace PELRILOR.BusinessPackage.Imp
{
    /// <summary>表单类
    /// 创建日期：2008-3-10
    /// </summary>
    public class Bill : MarshalByRefObject, IBill, IBaseBill
    {
        /// <summary>Cell控件</summary>
        protected AxCELL50Lib_ECELL.AxCell cell;

        #region IBill 成员

        /// <summary>取表单视图（分组表）
        /// 创建日期：2008-3-10
        /// </summary>
        /// <param name="bpId">业务包Id</param>
        /// <returns>表单数据集</returns>
        public IList<TableMapInfo> GetListView(Guid bpId)
        {
            // Returns the DAO's definition view for the business package unchanged; an unknown
            // bpId yields whatever GetBPDefineView returns for it.
            return TableMapDao.Instance.GetBPDefineView(bpId);
        }

        /// <summary>取系统有权限的业务包
        /// 创建日期：2008-2-11
        /// </summary>
        /// <param name="personId">人员Id</param>
        /// <returns>业务包数据集</returns>
        public IList<BusinessPackageInfo> GetListBP(Guid personId)
        {
            return null;
        }
        /// <summary>取系统有权限的业务包
        /// 创建日期：2008-2-11
        /// </summary>
        /// <param name="personId">人员Id</param>
        /// <returns>业务包数据集</returns>
        public IList<BusinessPackageInfo> GetListBP(ISystem sys, Guid personId)
        {
            // Admin users see every package. Everyone else sees only the packages for which the
            // passed-in sys certificate grants PackageView. Any failure in either path, including
            // a null sys, surfaces as one WarningException.
            try
            {                
                // IsAdmin builds a Person from personId and compares its login name with "admin",
                // so that one account skips the per-package permission check entirely.
                if (IsAdmin(personId))
                {
                    return BusinessPackageDao.Instance.GetAll();
                }
                else
                {
                    GetSys(personId);
                    // The full package list is loaded once, then filtered in memory, so the result
                    // keeps the order GetAll returns.
                    IList<BusinessPackageInfo> allBP = BusinessPackageDao.Instance.GetAll();
                    IList<BusinessPackageInfo> listBP = new List<BusinessPackageInfo>();
                    foreach (BusinessPackageInfo bpItem in allBP)
                    {
                        // Each package is kept only when the certificate of the supplied sys
                        // object grants PackageView on that package Id; a user with no such rights
                        // gets an empty list, not null.
                        if (sys.Certificate.hasRight(bpItem.Id, Rights.PackageView))
                        {
                            listBP.Add(bpItem);
                        }


                    }
                    // Reads sys.CurrentUser.CurrentInstanceInfo, so a sys without a current user
                    // throws here, after filtering, and the catch below turns that into the
                    // generic warning.
                    log.Info("sys" + (sys.CurrentUser).CurrentInstanceInfo.RealName);
                    return listBP;
                }                
            }
            catch (Exception ex)
            {
                // The original exception is kept as the inner exception, so the real cause of a
                // permission or DAO failure can still be logged by the caller.
                throw new WarningException("取业务包数据错误！", ex);
            }
        }

        /// <summary>取业务包下单据清单
        /// 创建日期：2008-2-11
        /// </summary>
        /// <param name="bpId">业务包Id</param>
        /// <returns>单据数据集</returns>
        public IList<FormListInfo> GetListBill(Guid bpId)
        {
            // Thin pass-through: the DAO selects the bill-type forms of the package; this method
            // adds no filtering or permission check.
            FormListDao formListDao = FormListDao.Instance;
            return formListDao.GetListBillByBpid(bpId);
        }

        /// <summary>取业务包下报表清单
        /// 创建日期：2008-2-11
        /// </summary>
        /// <param name="bpId">业务包Id</param>
        /// <returns>报表数据集</returns>
        public IList<FormListInfo> GetListReport(Guid bpId)
        {
            // Pass-through to the DAO query for report-type forms of the package.
            return FormListDao.Instance.GetListReportByBpid(bpId);
        }
        /// <summary>取基础档案清单
        /// 创建日期：2008-3-14
        /// </summary>
        /// <param name="bpId">业务包Id</param>
        /// <returns>基础档案数据集</returns>
        public IList<FormListInfo> GetListBaseData(Guid bpId)
        {
            // Pass-through to the DAO query for base-data forms of the package.
            return FormListDao.Instance.GetListBaseDataByBpid(bpId);
        }
        /// <summary>取Web单据清单
        /// 创建日期：2008-3-14
        /// </summary>
        /// <param name="bpId">业务包Id</param>
        /// <returns>单据数据集</returns>
        public IList<FormListInfo> GetWebListBill(Guid bpId)
        {
            // Pass-through to the DAO query for the web bill list of the package.
            return FormListDao.Instance.GetWebListBillByBpid(bpId);
        }
        /// <summary>取Web报表清单
        /// 创建日期：2008-3-14
        /// </summary>
        /// <param name="bpId">业务包Id</param>
        /// <returns>报表数据集</returns>
        public IList<FormListInfo> GetWebListReport(Guid bpId)
        {
            // Pass-through to the DAO query for the web report list of the package.
            return FormListDao.Instance.GetWebListReportByBpid(bpId);
        }
        /// <summary>取Web基础档案清单
        /// 创建日期：2008-3-14
        /// </summary>
        /// <param name="bpId">业务包Id</param>
        /// <returns>基础档案数据集</returns>
        public IList<FormListInfo> GetWebListBaseData(Guid bpId)
        {
            // Pass-through to the DAO query for the web base-data list of the package.
            return FormListDao.Instance.GetWebListBaseDataByBpid(bpId);
        }
        /// <summary>取业务包树
        /// 创建日期：2008-4-8
        /// </summary>
        /// <returns>业务包树</returns>
        public IList<MenuInfo> GetBusinessTree()
        {
            // The tree comes back as a flat list in which each TreeInfo names its parent Id. Order
            // is root first, then for each package the package node, then each type node followed
            // by its forms, so a client can build the tree in a single pass.
            IList<MenuInfo> listMenu = new List<MenuInfo>();
            // 构造业务包树
            IList<BusinessPackageInfo> bpItem = BusinessPackageDao.Instance.GetAll();
            // All forms are loaded once up front and filtered per package and type in memory,
            // which avoids one query per type node.
            IList<FormListInfo> allTree = FormListDao.Instance.GetAll();
            // The root gets a fresh Guid on every call, so its Id cannot be stored by clients and
            // matched on a later call.
            Guid xid = Guid.NewGuid();
            // new Guid() is Guid.Empty, so the root is the only node whose parent is empty; each
            // package node points to xid.
            listMenu.Add(new TreeInfo(xid, xid.ToString(), "业务包",
                new Guid(), 0));

            foreach (BusinessPackageInfo item in bpItem)
            {
                MenuInfo selectBPMenu = new TreeInfo(item.Id, item.Id.ToString(),
                item.BusinessName, xid, 0);
                listMenu.Add(selectBPMenu);
                // FormType supplies the type-group nodes under this package; their KeyName carries
                // the numeric bound used to pick the forms below.
                IList<MenuInfo> listFormType = FormListDao.Instance.FormType(selectBPMenu);
                foreach (MenuInfo itemMenu in listFormType)
                {
                    listMenu.Add(itemMenu);
                    // Only a KeyName that splits into exactly two parts on '|' gets form children;
                    // any other type node is added with no children.
                    string[] formType = itemMenu.KeyName.Split(new char[] { '|' });
                    if (formType.Length == 2)
                    {
                        // Picks this package's forms whose FormType lies in the ten values below
                        // the bound. For example, a KeyName ending in "|30" selects FormType 20
                        // through 29. A non-numeric suffix throws FormatException, and short.Parse
                        // also throws above 32767. The query is deferred, so it runs during the
                        // foreach.
                        var bpTree = from fm in allTree
                                     where
                                     (fm.Bpid == item.Id && fm.FormType >= int.Parse(formType[1]) - 10 && fm.FormType < short.Parse(formType[1]) )
                                     select fm;
                        foreach (FormListInfo itemForm in bpTree)
                        {
                            // Form nodes hang under the type node through itemMenu.Id and carry
                            // the form's FormType as their last argument.
                            listMenu.Add(new TreeInfo(itemForm.Id, itemForm.Id.ToString(),
                            itemForm.FormName, itemMenu.Id, itemForm.FormType));
                        }
                    }



                }

            }
            return listMenu;
        }

        /// <summary>自动在库中生成视图数据，用于集成表单时，没有对多表的视图自动生成。
        /// 该视图仅用于查询。其中表个数大于1张，两张表级联。
        /// 创建日期：2008-6-10
        /// </summary>
        /// <param name="formList">表单信息</param>
        private void AutoSaveQuery(FormListInfo formList)
        {
            // Regenerates the query-only definition for an integrated tree form. It collects
            // renamed copies of the main table's fields and a UNION SELECT over every form table,
            // then saves both under one TableMapInfo, creating that map the first time and reusing
            // it after.
            IList<FieldMapInfo> listFieldMap = new List<FieldMapInfo>();
            IList<TableMapInfo> listFormTable = TableMapDao.Instance.GetFormTable(formList.Id);
            IList<FieldMapInfo> listFieldMapChild = new List<FieldMapInfo>();
            StringBuilder queryExpress
                = new StringBuilder();

            // An existing query definition keeps its Id, so anything that references the view
            // stays valid; only its field list is rebuilt.
            TableMapInfo tMapInfo = TableMapDao.Instance.GetFormDefineQuery(formList.Id);
            if (tMapInfo == null)
            {
                // The first time, a new map is built with the numeric arguments shown. Single()
                // requires exactly one form table with OtherType 0 and throws
                // InvalidOperationException when there are none or several.
                tMapInfo = new TableMapInfo(Guid.NewGuid(), formList.Id, "集成_" + formList.FormName,
                   "V_" + formList.FormName, (short)1, (short)22, (short)0, null, (short)1, formList.Bpid,
                   listFormTable.Where(tm => tm.OtherType == 0).Single().Id, (short)0);
            }
            else
            {
                // The old field maps of the reused definition are removed first; otherwise the
                // regenerated list would be saved next to the previous one.
                FieldMapDao.Instance.DeleteGetObject("Tableid", tMapInfo.Id);
            }
            #region 集成视图

            //集成视图
            for (int i = 0; i < listFormTable.Count; i++)
            {
                // The OtherType 0 table contributes all of its fields, while every other table
                // contributes only ID, ParentID and Name.
                if (listFormTable[i].OtherType == 0)
                {
                    // Each source field is copied into a new FieldMapInfo owned by the view. Its
                    // name gets the table name as a prefix, so for table "Dept" and field "Code"
                    // the view field is "Dept_Code".
                    listFieldMapChild = FieldMapDao.Instance.GetDataListByTableId(listFormTable[i].Id);
                    for (int k = 0; k < listFieldMapChild.Count; k++)
                    {
                        FieldMapInfo fieldMap = new FieldMapInfo();
                        fieldMap.Id = Guid.NewGuid();
                        fieldMap
                            = FieldMapDao.Instance.UpdateChange(fieldMap, listFieldMapChild[k]);
                        fieldMap.Name = listFormTable[i].Name + "_" + listFieldMapChild[k].Name;
                        fieldMap.Tableid = tMapInfo.Id;
                        listFieldMap.Add(fieldMap);
                    }
                    // The separator goes in only after the first SELECT. Two tables produce
                    // "SELECT ID, ParentID, {0} FROM T1 UNION SELECT ID, ParentID, Name AS {0}
                    // FROM T2".
                    if (queryExpress.Length > 0)
                    {
                        queryExpress.Append(" UNION ");
                    }
                    // "{0}" is stored literally; it is not formatted here, so whoever reads
                    // QueryExpress has to supply the column text for it.
                    queryExpress.Append("SELECT ID, ParentID, {0} FROM " + listFormTable[i].TrueName);
                }
                else
                {
                    if (queryExpress.Length > 0)
                    {
                        queryExpress.Append(" UNION ");
                    }
                    queryExpress.Append("SELECT ID, ParentID, Name AS {0} FROM " + listFormTable[i].TrueName);
                }
            }
            // The SQL is stored in the form returned by RSA.Encrypt rather than as plain text, so
            // readers of QueryExpress must apply the matching counterpart.
            tMapInfo.QueryExpress = RSA.Encrypt(queryExpress.ToString());
            // Saves the table map and its new field list together.
            TableMapDao.Instance.SaveView(tMapInfo, listFieldMap);
            #endregion

        }


        /// <summary>自动在库中生成视图数据，用于集成表单时，没有对多表的视图自动生成。
        /// 该视图仅用户查询，不能用于更新。
        /// 创建日期：2008-6-10
        /// </summary>
        /// <param name="formList">表单界面参数</param>
        private void AutoSaveView(FormListInfo formList)
        {
            // Regenerates the tree view of a base-data form: one join links the OtherType 0
            // table's ParentID field to the other table's ID field. The join and on rows are
            // reused when stored. Existing view columns are reused when their source and
            // destination pair is still valid, and any other source field gets a new view column
            // through AddViewField.
            IList<FieldMapInfo> listFieldMap = new List<FieldMapInfo>();
            IList<ViewColInfo> listViewCol = new List<ViewColInfo>();
            IList<ViewOnInfo> listViewOn = new List<ViewOnInfo>();
            IList<ViewJoinInfo> listViewJoin = new List<ViewJoinInfo>();
            // Both objects are created up front, but each is added to its list only when no stored
            // row can be reused.
            ViewJoinInfo viewJoin = new ViewJoinInfo();
            ViewOnInfo viewOn = new ViewOnInfo();

            // A null result means this form has never had a tree view, so every row has to be
            // created.
            TableMapInfo tMapInfo = TableMapDao.Instance.GetBaseDataDefineView(formList.Id);
            if (tMapInfo == null)
            {
                // New view map, join row and on row are linked by Id: the join points at the view,
                // the on row at the join. The numeric constants shown are stored as they are.
                tMapInfo = new TableMapInfo(Guid.NewGuid(), formList.Id, "树表_" + formList.FormName,
                 "V_" + formList.FormName, (short)1, (short)21, (short)0, null, (short)1, formList.Bpid, (short)0);

                viewJoin.Id = Guid.NewGuid();
                viewJoin.Viewid = tMapInfo.Id;
                viewJoin.JoinSign = 2;
                listViewJoin.Add(viewJoin);

                viewOn.Id = Guid.NewGuid();
                viewOn.Operate = 0;
                viewOn.Vjid = viewJoin.Id;
                listViewOn.Add(viewOn);
            }
            else
            {
                // For an existing view, only the first stored join and its on-conditions are used;
                // any further joins are loaded but never changed.
                listViewJoin = ViewJoinDao.Instance.GetViewJoinList(tMapInfo.Id);
                if (listViewJoin.Count > 0)
                {
                    listViewOn = ViewOnDao.Instance.GetViewOnList(listViewJoin[0].Id);
                }
                else
                {
                    // A stored view without a join gets a new one. The on-list is still empty in
                    // this case, so the next check also creates its on row.
                    viewJoin.Id = Guid.NewGuid();
                    viewJoin.Viewid = tMapInfo.Id;
                    viewJoin.JoinSign = 2;
                    listViewJoin.Add(viewJoin);
                }
                // Covers both an existing join that lacks on rows and a join created just above.
                // The new on row links to listViewJoin[0], whichever of the two that is.
                if (listViewOn.Count == 0)
                {
                    viewOn.Id = Guid.NewGuid();
                    viewOn.Operate = 0;
                    viewOn.Vjid = listViewJoin[0].Id;
                    listViewOn.Add(viewOn);
                }
            }

            // Stored view columns, the view's current fields and the form's tables are loaded once
            // before matching, so the loops below work in memory only.
            IList<ViewColInfo> listViewColHistory = ViewColDao.Instance.GetViewColList(tMapInfo.Id);
            IList<FieldMapInfo> listFieldMapChild = FieldMapDao.Instance.GetListByTableId23(tMapInfo.Id);
            IList<TableMapInfo> listFormTable = TableMapDao.Instance.GetFormTable(formList.Id);
            IList<FieldMapInfo> listFieldMapFatherTable = new List<FieldMapInfo>();
            bool flag;
            #region 集成视图

            //集成视图
            for (int i = 0; i < listFormTable.Count; i++)
            {
                // The OtherType 0 table supplies Tableid1 and the FrontField ParentID; any other
                // table supplies Tableid2 and the BackField ID. If several tables share a kind,
                // the last one wins. Each table must have the named field, because .Id is read
                // from the lookup result.
                if (listFormTable[i].OtherType == 0)
                {
                    listViewJoin[0].Tableid1 = listFormTable[i].Id;
                    listViewOn[0].FrontField
                        = FieldMapDao.Instance.GetByTrueName(listFormTable[i].Id, "ParentID").Id; //主表
                }
                else
                {
                    listViewJoin[0].Tableid2 = listFormTable[i].Id;
                    listViewOn[0].BackField
                        = FieldMapDao.Instance.GetByTrueName(listFormTable[i].Id, "ID").Id;  //子表
                }
                // Every field of the current source table must appear in the view, either reused
                // or newly added.
                listFieldMapFatherTable = FieldMapDao.Instance.GetListByTableId(listFormTable[i].Id);
                //取主表元数据
                for (int j = 0; j < listFieldMapFatherTable.Count; j++)
                {
                    // flag records whether this source field already has a stored view field plus
                    // a matching view column.
                    flag = false;
                    for (int k = 0; k < listFieldMapChild.Count; k++)
                    {
                        // A view field belongs to a source field when its ParentId equals the
                        // source Id. Only the first such view field is examined, because of the
                        // break after the inner search.
                        if (listFieldMapChild[k].ParentId == listFieldMapFatherTable[j].Id)
                        {
                            foreach (ViewColInfo modelViewCol in listViewColHistory)
                            {
                                // Reuse needs a stored view column that links exactly this view
                                // field to this source field. Without one, the stored view field
                                // is left out and a fresh one is generated.
                                if (modelViewCol.Dfieldid == listFieldMapChild[k].Id &&
                                    modelViewCol.Sfieldid == listFieldMapFatherTable[j].Id)  //联合唯一键VID、FID1、FID2
                                {
                                    flag = true;
                                    listFieldMap.Add(listFieldMapChild[k]);
                                    listViewCol.Add(modelViewCol);

                                    break;
                                }
                            }
                            break;
                        }
                    }
                    // No reusable pair was found, so AddViewField creates a new view field and
                    // view column that point back to the source field.
                    if (!flag)
                    {
                        AddViewField(ref listFieldMap, ref listViewCol,
                                     listFieldMapFatherTable[j], listFormTable[i], tMapInfo.Id);
                    }
                }
            }
            #endregion

            // Saves the view map with its fields, join, on-condition and columns in one call.
            TableMapDao.Instance.SaveView(tMapInfo, listFieldMap,
                                          listViewJoin, listViewOn, listViewCol);
        }
        /// <summary>取基础档案报表的信息
        /// 创建日期：2008-3-17
        /// </summary>
        /// <param name="cell">Cell控件</param>
        /// <param name="formList">表单信息</param>
        /// <param name="tableMap">表信息</param>
        /// <param name="fieldMapList">域信息</param>
        /// <param name="formItemList">表单项信息</param>
        protected void GetCellInfo(AxCell cell, FormListInfo formList,
                                   ref TableMapInfo tableMap, ref IList<FieldMapInfo> fieldMapList,
                                   ref IList<FormItemInfo> formItemList)

        {
            // Fills tableMap from the form and reads the definition sheet row by row, each data
            // row giving one FieldMapInfo and one FormItemInfo. Column 1 holds the name (with the
            // Guid in its note), column 2 the cell type, column 4 the unique flag and column 5 the
            // nullable flag. tableMap.Id must already be set, because both lists copy it.
            string cellType = null;
            tableMap.Formid = formList.Id; //表单Id
            tableMap.Name = formList.FormName; //表名，通常是表单名
            // The physical table name is the form name prefixed with "B", so the form "Dept" maps
            // to table "BDept".
            tableMap.TrueName = "B" + tableMap.Name;  //实际名，通过B + 表名构造
            tableMap.OtherType = 0; //表类型，常规自定义表
            tableMap.State = 0; //表状态
            tableMap.TableType = 0; //表类型，业务主表
            tableMap.IdType = 1;  //id类型Guid
            tableMap.Oid = formList.Bpid; //业务域Id

            // Only SubjectBaseData gets DefineType 1; plain, tree and unknown form types all get
            // 0.
            switch (formList.FormType)
            {
                case (int)FormBaseType.BaseData: //普通档案
                    tableMap.DefineType = 0; //
                    break;
                case (int)FormBaseType.TreeBaseData: //树形档案
                    tableMap.DefineType = 0; //业务表单定义表的-视图定义方式，0：导航，1：自定义，2：集成
                    //后两项都是基础档案所独有的
                    break;
                case (int)FormBaseType.SubjectBaseData: //匹配档案
                    tableMap.DefineType = 1; //后两项都是基础档案所独有的
                    break;
                default:
                    tableMap.DefineType = 0;
                    break;
            }
            // Row 0 is the header, so a sheet with 5 rows yields 4 fields, from rows 1 to 4.
            for (int i = 1; i < cell.GetRows(0); i++) //数据项赋值，默认提前定义A1:FA1-- J1：JA1
            {
                FieldMapInfo fieldMap = new FieldMapInfo();
                //数据项英文名
                fieldMap.Name = cell.GetCellString(1, i, 0);
                // Physical column names are the item name prefixed with "F", so the item "Code"
                // becomes column "FCode".
                fieldMap.TrueName = "F" + fieldMap.Name;//实际名，通过F + 表名构造
                //表数据项Id
                string td = cell.GetCellNote(1, i, 0);
                if (RegexExpression.IsGuid(td))
                {
                    fieldMap.Id = new Guid(td);
                }
                else
                {
                    // A row without a Guid note stops the read, but fields and items from earlier
                    // rows are already in the caller's lists.
                    throw new WarningException("未取到ID值！");
                }
                //数据项数据类型
                cellType = cell.GetCellString(2, i, 0);
                // The data type is derived from the cell type text, so changing the cell type in
                // column 2 changes the column type on the next save.
                fieldMap.DataType = FieldMapDao.Instance.GetCellDataType(cellType);
                fieldMap.IsCalculate = 0;  //是否计算列
                // Only the exact text "是" (yes) in column 5 sets IsNull to 1; any other text,
                // including an empty cell, gives 0.
                if (cell.GetCellString2(5, i, 0) == "是")
                {
                    fieldMap.IsNull = 1;  //可否为空
                }
                else
                {
                    fieldMap.IsNull = 0;  //可否为空
                }
                // The same exact "是" test on column 4 sets IsPk, the flag that GetFormCellTempFile
                // turns into a uniqueness check.
                if (cell.GetCellString2(4, i, 0) == "是")
                {
                    fieldMap.IsPk = 1; //可否重复
                }
                else
                {
                    fieldMap.IsPk = 0;  //可否重复
                }
                fieldMap.State = 0; //状态

                // The field is bound to tableMap.Id, so a TableMapInfo created with a fresh Id
                // must get that Id before this method runs.
                fieldMap.Tableid = tableMap.Id;  //表Id

                fieldMapList.Add(fieldMap);
                //表单项列表赋值，默认提前定义A1:FA1-- J1：JA1

                //表单域项属性赋值
                FormItemInfo formItem = new FormItemInfo();
                formItem.CellType = cellType;  //表格类型
                formItem.Extend = 1;//Extend为可扩展
                formItem.Fieldid = fieldMap.Id;
                formItem.Formid = formList.Id;
                formItem.Id = Guid.NewGuid();
                formItem.Length = 0;

                formItem.Tableid = tableMap.Id;
                // X is the definition row index and Y is fixed at 1, matching the cell in row 1
                // that GetFormCellTempFile fills with this item's expression.
                formItem.X = i; //域的位置
                formItem.Y = 1; //域的位置
                formItemList.Add(formItem);
            }
        }
        /// <summary>取CELLXML
        /// 创建日期：2008-7-1
        /// </summary>
        /// <param name="cell">cell控件</param>
        /// <returns>form的XML</returns>
        protected byte[] GetFormCellTempFile(ref AxCell cell)
        {
            // Turns the definition sheet into the form layout. Item names go from column 1 into
            // row 0, each expression from column 6 goes into row 1, the 是 flags become validity
            // and uniqueness rules, and the definition rows and extra columns are deleted. The
            // control is changed in place, so GetCellInfo must read the rows first.
            int dataSource = 1; //单元格表达式数据源
            int dataSourceCol = 6;//单元格表达式数据列F6
            int row = 1;//数据项从第二行开始

            // The transposed items need one column per sheet row. For example, 6 rows and 4
            // columns insert 2 columns at position 4, which gives 6 columns before any copying
            // starts.
            if (cell.GetCols(0) < (cell.GetRows(0) - row + 1))
            {
                //为了方便统一的赋值，提前创建存储数据项及表达式单元的位置。
                cell.InsertCol(cell.GetCols(0),
                               cell.GetRows(0) - cell.GetCols(0) - row + 1, 0);
            }
            // With row equal to 1, definition row i lands in column i of row 0; the note is copied
            // as well, so the field Guid stays with its item.
            for (int i = row; i < (cell.GetRows(0)); i++)
            {
                string str = cell.GetCellString(dataSource, i, 0); //数据项
                cell.S(i - row + 1, 0, 0, str);
                cell.SetCellNote(i - row + 1, 0, 0, cell.GetCellNote(dataSource, i, 0));
            }

            // The unique-area name is built from the item name, so "Code" gives the variable
            // "PK_Code"; two items with the same name would share a name.
            for (int i = row; i < (cell.GetRows(0)); i++)
            {
                string tempPk = "PK_" + cell.GetCellString(1, i, 0);
                // The expression cell in column 6 of row i is copied and pasted into column i of
                // row 1, under the item name.
                cell.mfCopyRange(dataSourceCol, i, dataSourceCol, i);  // 多区域复制
                cell.mfPaste(i - row + 1, 1, 0, 1, 0);
                cell.Clear(1);    //去除表达式再粘贴到数据项的框
                // The same 是 flag in column 5 that GetCellInfo maps to IsNull drives the validity
                // settings below; the numeric arguments are passed to the control as shown.
                if (cell.GetCellString2(5, i, 0) == "是")
                {
                    cell.SetCellVldType(i - row + 1, 1, 0, false, 1);
                    cell.SetCellVldType(i - row + 1, 1, 0, false, 2);
                    cell.SetCellVldType(i - row + 1, 1, 0, true, 3);
                    cell.SetCellVldType(i - row + 1, 1, 0, false, 0);
                    //设置单元格数据合法性
                    cell.SetCellVld(i - row + 1, 1, 0, 6, 4, 0.0, 0.0);
                }
                // For a unique item, a one-cell area is defined over its input cell and registered
                // under the PK_ name, so the control checks duplicates within that area.
                if (cell.GetCellString2(4, i, 0) == "是")
                {
                    cell.DefineAreaVar(tempPk, i - row + 1, 1, i - row + 1, 1, 0);
                    cell.SetCellCheckUnique(i - row + 1, 1, 0, tempPk);
                }
            }
            //去除临时数据项，删除临时数据项单元格
            if ((cell.GetCols(0) - cell.GetRows(0)) > 0)
            {
                cell.DeleteCol(cell.GetRows(0), cell.GetCols(0) - cell.GetRows(0), 0);
            }
            // Only rows 0 and 1, the names and the expression cells, are kept; every definition
            // row from 2 down is removed.
            if ((cell.GetRows(0) - 2) > 0)
            {
                cell.DeleteRow(2, cell.GetRows(0) - 2, 0);
            }
            object buffer = null;
            // SaveToBuffer fills an object reference, and the cast expects a byte array, so any
            // other buffer type throws InvalidCastException.
            cell.SaveToBuffer(ref buffer);
            return (byte[])buffer;
        }
        /// <summary>保存基础档案
        /// 创建日期：2008-1-31
        /// 修改日期：2008-3-14
        /// </summary>
        /// <param name="formList">表单对象</param>
        /// <param name="formCell">cell内容</param>
        /// <param name="cellTypeList">数据项cell属性</param>
        /// <returns>保存成功，返回true；反之，返回false</returns>
        public bool SaveBaseData(FormListInfo formList,
            FormCellInfo formCell, IList<CellTypeInfo> cellTypeList)
        {
            // A null form returns false without touching storage; every other problem is thrown as
            // WarningException.
            if (formList == null)
                return false;
            // UpdTime is stamped before branching, so both the insert path and the update path
            // store the same time.
            formList.UpdTime = DateTime.Now;
            IList<FormItemInfo> listFI = null;

            //表单名不能重复
            if (FormListDao.Instance.ExistFormName(formList.Bpid, formList.FormName, formList.Id))
            {
                throw new WarningException("基础档案名已存在，请修改！");
            }

            // oldForm decides between insert and update; tableMap decides separately whether the
            // table map is inserted or updated (flag).
            FormListInfo oldForm = FormListDao.Instance.Get(formList.Id); //表单对象
            TableMapInfo tableMap = TableMapDao.Instance.GetBaseData(formList.Id);
            IList<FieldMapInfo> fieldMapList = new List<FieldMapInfo>();
            bool flag = false;
            // A form without a table map gets a new one with a fresh Id; flag = true makes the
            // update path insert it rather than update it.
            if (tableMap == null)//条件为真无表单,配置表单信息
            {
                tableMap = new TableMapInfo();
                tableMap.Id = Guid.NewGuid();
                tableMap.AllowExtend = 1;
                flag = true;
            }
            // Stored fields are loaded by table Id before the cell is read, because
            // ReadBaseDataCell fills the new list that ParseChange compares against them.
            IList<FieldMapInfo> fieldMapTED = FieldMapDao.Instance.GetDataListByTableId(tableMap.Id);
            // Fills the table map, the new field and item lists, and formCell.TempFile. Both
            // branches below depend on these results, so this call must come first.
            ReadBaseDataCell(formList, ref formCell, ref tableMap, ref fieldMapList, ref listFI);
            try
            {
                if (oldForm == null) //新建表单
                {
                    // A new form is inserted only when UpdUserid is Guid.Empty; for any other
                    // value this branch writes nothing.
                    if (formList.UpdUserid == Guid.Empty)
                    {
                        formList.CreateTime = DateTime.Now;

                        // The DAO returns the extended list, which replaces fieldMapList, so the
                        // default fields are saved and also get permissions.
                        fieldMapList = FieldMapDao.Instance.AddDefaultDateCalculate(fieldMapList, tableMap);

                        // System fields are appended per form type; tree and subject archives
                        // share TreeBaseField, and unknown types get none.
                        switch (formList.FormType)
                        {
                            case (int)FormBaseType.BaseData: //普通档案
                                FieldMapDao.Instance.BaseDataField(tableMap.Id, ref fieldMapList); //加一系统域  --非计算列
                                //只是当前加到内存，为了保证和表结构一致性,在保存时执行建表语句
                                break;
                            case (int)FormBaseType.TreeBaseData: //树形档案
                                FieldMapDao.Instance.TreeBaseField(tableMap.Id, ref fieldMapList);
                                break;
                            case (int)FormBaseType.SubjectBaseData: //匹配档案
                                FieldMapDao.Instance.TreeBaseField(tableMap.Id, ref fieldMapList);
                                break;
                            default: break;
                        }

                        try
                        {
                            // Parents are inserted before children: the table map before the
                            // fields whose Tableid points to it, and the fields before the form
                            // items whose Fieldid points to them.
                            FormListDao.Instance.AddItem(formList);
                            FormCellDao.Instance.AddItem(formCell);

                            TableMapDao.Instance.AddItem(tableMap);
                            FieldMapDao.Instance.AddItem(fieldMapList);

                            //增加、删除和修改顺序不能错
                            FormItemDao.Instance.AddItem(listFI);
                            CellTypeDao.Instance.AddItem(cellTypeList);
                            if (tableMap != null)
                            {
                                // The physical table is created only when the list holds more than
                                // three field maps; with three or fewer, only metadata is stored.
                                if (fieldMapList.Count > 3)
                                {
                                    new FormList().CreateFormTable(formList.Id);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Clear is called on FormListDao before the warning is rethrown, and
                            // the original exception is kept as the inner exception.
                            FormListDao.Instance.Clear();
                            throw new WarningException("增加基础档案失败！", ex);
                        }
                    }                    
                }
                else //如果是已有表单则先修改
                {
                    #region 更改表单结构

                    // ParseChange fills this with the SQL that changes the existing physical table
                    // to match the new fields.
                    string strExecSql = "";

                    //修改表单属性数据
                    IList<FormItemInfo> oldFormItemInfo = FormItemDao.Instance.GetListByPropertyValue("Formid", formList.Id, "Tableid", tableMap.Id);
                    IList<CellTypeInfo> oldCellType = CellTypeDao.Instance.GetListByPropertyValue("Formid", formList.Id);

                    //重新定义要删除的域，删除的表单项，新加的域，新加的表单项。
                    IList<FieldMapInfo> deleteField = new List<FieldMapInfo>();
                    IList<FormItemInfo> deleteFormItem = new List<FormItemInfo>();
                    IList<CellTypeInfo> deleteCell = new List<CellTypeInfo>();

                    IList<FieldMapInfo> addField = new List<FieldMapInfo>();
                    IList<FormItemInfo> addFormItem = new List<FormItemInfo>();
                    IList<CellTypeInfo> addCell = new List<CellTypeInfo>();

                    IList<FieldMapInfo> modifyField = new List<FieldMapInfo>();
                    IList<FormItemInfo> modifyFormItem = new List<FormItemInfo>();
                    IList<CellTypeInfo> modifyCell = new List<CellTypeInfo>();

                    //重新整理数据项最新状态
                    // fieldMapList：新：数据域
                    // fieldMapTED：旧：数据域
                    FieldMapDao.Instance.ParseChange(tableMap, fieldMapList, fieldMapTED,
                                                 ref addField, ref modifyField,
                                                ref deleteField, ref strExecSql);
                    //重新整理表单项最新状态
                    for (int a = 0; a < listFI.Count; a++)
                    {
                        for (int b = 0; b < oldFormItemInfo.Count; b++)
                        {
                            if (listFI[a].Fieldid == oldFormItemInfo[b].Fieldid)
                            {
                                listFI[a].Id = oldFormItemInfo[b].Id;
                                oldFormItemInfo[b] = FormItemDao.Instance.UpdateChange(oldFormItemInfo[b], listFI[a]);
                                modifyFormItem.Add(oldFormItemInfo[b]);
                                oldFormItemInfo.Remove(oldFormItemInfo[b]);
                                listFI.Remove(listFI[a]);
                                a--;
                                break;
                            }

                        }
                    }
                    // Items left in listFI had no stored counterpart and are added; items left in
                    // the stored list no longer exist in the sheet and are deleted.
                    foreach (FormItemInfo modelFormItemInfo in listFI)
                    {
                        addFormItem.Add(modelFormItemInfo);
                    }
                    foreach (FormItemInfo modelFormItemInfo in oldFormItemInfo)
                    {
                        deleteFormItem.Add(modelFormItemInfo);
                    }

                    // Cell types are matched by Id. FormCodeInfo and FormImageInfo are merged
                    // through their own DAOs, and any other subtype is moved to the modify list
                    // unchanged.
                    for (int i = 0; i < cellTypeList.Count; i++)
                    {
                        bool empty = false;
                        for (int j = 0; j < oldCellType.Count; j++)
                        {
                            if (oldCellType[j].Id == cellTypeList[i].Id)
                            {
                                if (oldCellType[j] is FormCodeInfo)
                                {
                                    oldCellType[j] = (FormCodeDao.Instance.UpdateChange(oldCellType[j] as FormCodeInfo, cellTypeList[i] as FormCodeInfo) as CellTypeInfo);
                                }
                                else if (oldCellType[j] is FormImageInfo)
                                {
                                    oldCellType[j] = (FormImageDao.Instance.UpdateChange(oldCellType[j] as FormImageInfo, cellTypeList[i] as FormImageInfo) as CellTypeInfo);
                                }
                                modifyCell.Add(oldCellType[j]);
                                oldCellType.Remove(oldCellType[j]);
                                empty = true;
                                break;
                            }
                        }
                        if (!empty)
                            addCell.Add(cellTypeList[i]);
                    }
                    // Stored cell types not matched by any incoming Id are deleted.
                    for (int i = 0; i < oldCellType.Count; i++)
                    {
                        deleteCell.Add(oldCellType[i]);
                    }


                    #endregion

                    //被视图引用的数据项不能删除
                    foreach (FieldMapInfo modelFieldMap in deleteField)
                    {
                        if (FieldMapDao.Instance.DelFieldCheck(modelFieldMap.Id, modelFieldMap.Tableid, formList.Id))
                        {
                            IList<ViewColInfo> listViewCol = ViewColDao.Instance.GetViewColListByField(modelFieldMap.Id);
                            foreach (ViewColInfo modelViewCol in listViewCol)
                            {
                                string tableName = TableMapDao.Instance.Get(modelViewCol.Viewid).Name;
                                throw new WarningException("数据项[" + modelFieldMap.Name
                                                           + "]被视图[" + tableName + "]引用，请删除后再来！");
                            }
                        }
                    }

                    try
                    {
                        // The ALTER script runs only when fields exist, the physical table exists
                        // and ParseChange produced SQL. It runs before the metadata writes, so a
                        // SQL failure leaves the metadata unchanged.
                        if ((fieldMapList.Count > 0) && SqlBasic.CheckTableExist(tableMap.TrueName) && !string.IsNullOrEmpty(strExecSql))
                        {
                            TableMapDao.Instance.ExecuteSql(strExecSql);
                        }
                        //增加、删除和修改顺序不能错
                        oldForm = FormListDao.Instance.UpdateChange(oldForm, formList);
                        FormListDao.Instance.Update(oldForm);
                        // The form cell is found by Formid, not by formCell.Id, so the cell row is
                        // replaced even when the caller sends a different cell Id.
                        FormCellInfo fci = FormCellDao.Instance.Get("Formid", formList.Id);
                        if (fci == null)
                        {
                            FormCellDao.Instance.AddItem(formCell);
                        }
                        else
                        {
                            fci = FormCellDao.Instance.UpdateChange(fci, formCell);
                            FormCellDao.Instance.Update(fci);
                        }

                        // flag, set when the table map was created above, chooses insert over
                        // update.
                        if (flag)
                        {
                            TableMapDao.Instance.AddItem(tableMap);
                        }
                        else
                        {
                            TableMapDao.Instance.Update(tableMap);
                        }

                        // Deletes go first, form items before the fields they point to. Updates
                        // follow, and inserts come last.
                        if (deleteFormItem.Count > 0)
                        {
                            FormItemDao.Instance.Delete(deleteFormItem);
                        }

                        // 先删除数据列下对应的数据引用表达式
                        if (deleteField.Count > 0)
                        {
                            FieldMapDao.Instance.Delete(deleteField);
                        }

                        CellTypeDao.Instance.Delete(deleteCell);

                        FieldMapDao.Instance.Update(modifyField);
                        FormItemDao.Instance.Update(modifyFormItem);
                        CellTypeDao.Instance.Update(modifyCell);

                        FieldMapDao.Instance.AddItem(addField);
                        FormItemDao.Instance.AddItem(addFormItem);
                        CellTypeDao.Instance.AddItem(addCell);

                        // A table missing after the metadata writes is created from the stored
                        // definition, because CreateFormTable works from the form Id.
                        if (fieldMapList.Count > 0 && !SqlBasic.CheckTableExist(tableMap.TrueName))
                        {
                            new FormList().CreateFormTable(formList.Id);
                        }
                    }
                    catch (Exception ex)
                    {
                        FormListDao.Instance.Clear();
                        throw new WarningException("修改基础档案失败！", ex);
                    }
                }
                //如果为集成表，自动生成视图
                if (formList.FormType == (short)FormBaseType.TreeBaseData)
                {
                    AutoSaveView(formList);
                    AutoSaveQuery(formList);
                }

                //生成权限
                try
                {
                    // One permission entry is made per field, using its Id and Name, and the list
                    // includes the appended system and default fields.
                    IList<KeyValuePair<Guid, string>> rights = new List<KeyValuePair<Guid, string>>();
                    foreach (FieldMapInfo modelFieldMap in fieldMapList)
                    {
                        rights.Add(new KeyValuePair<Guid, string>(modelFieldMap.Id, modelFieldMap.Name));
                    }
                    IRight right = new Right();
                    string businessName = BusinessPackageDao.Instance.Get(formList.Bpid).BusinessName;
                    right.SaveArchivesRights(formList.Bpid, businessName, formList.Id, formList.FormName, rights.ToList());
                }
                catch (Exception ex)
                {
                    // A permission failure is only logged; the save still returns true.
                    log.Warn("生成基础档案权限时失败！", ex);
                }
            }
            catch (WarningException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                // Non-warning exceptions from any step above are wrapped with a generic
                // save-failed message.
                throw new WarningException("表单保存失败！", ex);
            }

            // Reached only when nothing threw; the base-data path never returns false after the
            // null check.
            return true;

        }

        /// <summary>读取基础档案Cell内容
        /// </summary>
        /// <param name="formList">表单信息</param>
        /// <param name="formCell">cell内容</param>
        /// <param name="tableMap">表信息</param>
        /// <param name="fieldMapList">域信息</param>
        /// <param name="formItemList">表单项信息</param>
        protected void ReadBaseDataCell(FormListInfo formList, ref FormCellInfo formCell,
                                        ref TableMapInfo tableMap, ref IList<FieldMapInfo> fieldMapList,
                                        ref IList<FormItemInfo> formItemList)
        {
            // Loads the sheet from formCell.InitTemp into a fresh control, reads the definition
            // rows into the ref lists, and stores the transformed sheet in formCell.TempFile. Any
            // error is rethrown as WarningException with its message, and the finally block always
            // releases the control.
            try
            {
                // NewCell sets the cell field on a separate STA thread; CreateControl and
                // CellLogin must follow before the buffer is read.
                NewCell();
                cell.CreateControl();
                FormListDao.Instance.CellLogin(ref cell);
                cell.ReadFromBuffer(formCell.InitTemp);
                cell.ExtendPaste = 1;
                cell.SetUserControl(1);
                // SaveBaseData passes null here, so the list is created in this method and
                // returned to it through ref.
                if (formItemList == null)
                {
                    formItemList = new List<FormItemInfo>();
                }
                // GetCellInfo must read the definition rows before GetFormCellTempFile deletes
                // them.
                GetCellInfo(cell, formList, ref tableMap, ref fieldMapList, ref formItemList);
                // The form depth is stored as the string variable Depth inside the sheet, so it
                // travels with the saved file.
                cell.DefineStringVar("Depth", formList.Depth.ToString());
                cell.SetCellNote(0, 0, 0, formList.FormType.ToString()); //设计性质（用于设计和填写时区分界面）
                // An empty workflow value is stored as "0"; the same default is applied in
                // SaveBill.
                if (string.IsNullOrEmpty(formCell.WorkFlow))
                {
                    formCell.WorkFlow = "0";
                }
                // This call changes the control in place, so TempFile receives the transposed
                // sheet while InitTemp keeps the definition.
                formCell.TempFile = GetFormCellTempFile(ref cell);
            }
            catch (Exception ex)
            {
                throw new WarningException("Cell文件处理过程中出现问题，" + ex.Message, ex);
            }
            finally
            {
                Dispose();
            }
        }
        #endregion

        #region 未完成
        /// <summary>删除单据
        /// 创建日期：2008-3-6
        /// </summary>
        /// <param name="formId">FormId</param>
        /// <returns>是否成功</returns>
        public bool DeleteBill(Guid formId)
        {
            // Returns true when DeleteForm completes; it never returns false, because every
            // failure is thrown.
            try
            {
                FormListDao.Instance.DeleteForm(formId);
                return true;
            }
            catch (Exception ex)
            {
                // Clear is called on the DAO, and the warning text includes the original message.
                FormListDao.Instance.Clear();
                throw new WarningException("删除失败：" + ex.Message, ex);
            }
        }
        /// <summary>检查单据是否有数据
        /// 创建日期：2008-5-21
        /// </summary>
        /// <param name="formId">FormId</param>
        /// <returns>是否有数据</returns>
        public bool CheckBillDataExist(Guid formId)
        {
            // Stops at the first form table that holds rows; a form with no tables returns false.
            IList<TableMapInfo> tableList = TableMapDao.Instance.GetFormTable(formId);
            bool flag = false;
            for (int i = 0; i < tableList.Count; i++)
            {
                //判断是否有数据,有数据就不能删除
                if (SqlBasic.CheckTableDataExist(tableList[i].TrueName))
                {
                    flag = true;
                    break;
                }
            }
            return flag;
        }

        /// <summary>删除前删除表单检查
        /// 创建日期：2008-9-14
        /// </summary>
        /// <param name="formId">表单Id</param>
        /// <returns>
        /// -1：检查成功可以删除；
        ///  1：旭送单被引用，不能删除；包括函数和打印模板，getBillListByFunction
        ///  2：账本被引用，不能删除；
        ///  3：表单正在被填写，不能删除。</returns>
        public string DeleteFormCheck(Guid formId, string strIP, Guid personId)
        {
            //检查表单正在被填写
            string checkResult = FormList.OpenFormCheck(formId, strIP, personId);
            // A null or empty result from OpenFormCheck means nobody has the form open, so the
            // reference checks in FormListDao decide the result; otherwise the open-form result is
            // returned as it is.
            if (string.IsNullOrEmpty(checkResult))
            {//可以被删除
                return FormListDao.Instance.DeleteFormCheck(formId);
            }
            return checkResult;
        }

        /// <summary>删除前删除表检查
        /// 创建日期：2008-9-14
        /// </summary>
        /// <param name="tableMap">表信息</param>
        /// <returns>检查结果</returns>
        public MessageInfo DeleteTableCheck(TableMapInfo tableMap)
        {

            // Both checks always run. If both hit, the second message replaces the first while
            // WarnNo stays -1. If only the reference check hits, WarnNo keeps the MessageInfo
            // default and only WarnContent shows it.
            MessageInfo message = new MessageInfo();
            if (UserFunctionsDao.Instance.CheckTableIsUse(tableMap.Formid, tableMap.Id))
            {
                message.WarnContent = "表已被函数引用，不能删除！";
                message.WarnNo = -1;
            }

            if (ReferDao.Instance.CheckTableIsUse(tableMap.Formid, tableMap.Id))
            {//某表字段被规范使用
                message.WarnContent = "表已被数据规范引用，不能删除！";
            }
            return message;
        }
        #endregion
        #region 保存表单
        /// <summary>InitCellWeb
        /// 创建日期：2008-3-4
        /// </summary>
        private void InitCellWeb()
        {
            // Runs on the thread started by NewCell, so the control is created on that STA thread
            // and stored in the shared field.
            cell = new AxCell();
        }
        /// <summary>创建Cell
        /// 创建日期：2008-2-19
        /// </summary>
        private void NewCell()
        {
            // The ActiveX control must be created on a single-threaded apartment thread. Join
            // blocks until it exists, so cell is set when NewCell returns. The lock serializes
            // concurrent NewCell calls on the same instance.
            lock (this)
            {
                Thread thread = new Thread(InitCellWeb);
                thread.Name = "ActiveX线程";
                thread.IsBackground = false;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                thread.Join();
            }
        }
        /// <summary>释放Cell资源
        /// 创建日期：2008-2-19
        /// </summary>
        private void Dispose()
        {
            // Releases the control created by NewCell; it is called from finally blocks, so it
            // runs on both success and failure.
            if (cell != null)
            {
                cell.Dispose();
            }

        }
        /// <summary>保存表单
        /// 创建日期：2008-2-19
        /// </summary>
        /// <param name="form">form表单对象</param>
        /// <param name="tableMapList">form对应的表</param>
        /// <param name="argFieldMapList">form对应的数据项</param>
        /// <param name="formItemList">form对应的表单项</param>
        /// <param name="formCell">form内容</param>
        /// <param name="cellTypeList">form数据项cell属性</param>
        /// <returns>保存成功，返回true；反之，返回false</returns>
        public bool SaveBill(FormListInfo form, IList<TableMapInfo> tableMapList,
                    IList<FieldMapInfo> argFieldMapList, FormCellInfo formCell,
                    IList<FormItemInfo> formItemList, IList<CellTypeInfo> cellTypeList)
        {
            // Saves a bill form. It validates table and field names, stores the processed cell,
            // then either inserts everything and creates the tables or diffs against storage,
            // applies the changes and alters the tables. The bill views and permissions are
            // rebuilt in both cases, and flag reports the last CreateTable result.
            log.Info("开始保存表单");
            if (form == null)
                return false;

            //表单名不能重复
            if (FormListDao.Instance.ExistFormName(form.Bpid, form.FormName, form.Id))
            {
                log.Warn("表单名已存在，业务包Id： " + form.Bpid + "表单名：" + form.FormName + "表单Id：" + form.Id);
                throw new WarningException("表单名已存在，请修改！");
            }
            //取得子表数量

            int count;
            // For each top-level table (ParentId null or empty), a stored table with the same name
            // or a second incoming table with the same TrueName aborts before any write; two
            // incoming tables named "T_A" give a count of 2.
            foreach (TableMapInfo tableItem in tableMapList)
            {
                if ((tableItem.ParentId == null) || tableItem.ParentId == Guid.Empty)
                {
                    count = tableMapList.Where(tm => tm.TrueName == tableItem.TrueName).Count();
                    if (TableMapDao.Instance.ExistTableName(tableItem.Name, tableItem.Id, form.Id)
                        || count > 1)
                        throw new WarningException("保存检查未成功！原因：表名重名或已存在；");
                }
            }

            // Fields are collected one by one, so the duplicate check compares each field only
            // with those already accepted; this list also receives the system fields and drives
            // the permissions.
            IList<FieldMapInfo> fieldMapList = new List<FieldMapInfo>();

            //判断数据项是否重名
            foreach (FieldMapInfo item in argFieldMapList)
            {
                // The data type comes from the first form item bound to the field; a field without
                // an item keeps the DataType it was sent with.
                foreach (FormItemInfo cellItem in formItemList)
                {
                    if (item.Id == cellItem.Fieldid)
                    {
                        item.DataType = FieldMapDao.Instance.GetCellDataType(cellItem.CellType);
                        break;
                    }
                }
                // Top-level fields whose name changed get their physical name rebuilt from it. The
                // name "Amount" with TrueName "FAmt" becomes "FAmount"; a TrueName equal to Name
                // is left alone.
                if (item.Name != item.TrueName && item.ParentId == Guid.Empty)
                {
                    item.TrueName = "F" + item.Name;
                }
                //修改数据项名时，判断数据项重名
                IList<FieldMapInfo> sameFieldMaps
                    = fieldMapList.Where(fm => fm.Tableid == item.Tableid && fm.Id != item.Id
                                         && fm.TrueName == item.TrueName).ToList();
                if (sameFieldMaps.Count > 0)
                {
                    string str = "";
                    foreach (FieldMapInfo itemSameFM in sameFieldMaps)
                    {
                        str += ",数据项[" + itemSameFM.Name + "]";
                    }
                    
                    log.Debug("数据项[" + item.Name
                        + "]物理名：[" + item.TrueName + "]"
                        + str + "的名重复或已存在");
                    throw new WarningException("数据项[" + item.Name + "]"
                        + str + "存在重复名称，请修改后再来！");
                }
                fieldMapList.Add(item);
            }
            log.Info("表单检查完毕");
            //处理和转换xml文件
            if (String.IsNullOrEmpty(formCell.WorkFlow))
            {
                formCell.WorkFlow = "0";
            }
            // The cell is processed before any database write, so a Cell failure aborts the save
            // cleanly; this overload keeps the layout and only protects and tags the sheet.
            formCell.TempFile = GetFormCellTempFile(formCell, form);

            // Stays true unless CreateTable runs, and each CreateTable call overwrites it, so only
            // the last one counts.
            bool flag = true;
            form.UpdTime = DateTime.Now;
            FormListInfo oldForm = FormListDao.Instance.Get(form.Id); //表单对象

            // New form path: system fields are appended per table, all metadata is inserted, then
            // physical tables are created or altered.
            if (oldForm == null) //新建表单
            {
                foreach (TableMapInfo modelTableMap in tableMapList)
                {
                    if ((modelTableMap.ParentId == null) || modelTableMap.ParentId == Guid.Empty)
                    {
                        // A top-level table whose physical name already exists stops the save
                        // here, before any metadata has been inserted.
                        if (TableMapDao.Instance.ExistTableName(modelTableMap.TrueName))
                            throw new WarningException("保存检查未成功！原因：实际表名已存在；");
                        // 保存主表项
                        if (modelTableMap.OtherType == (int)TableDefineType.FromMandM)
                        {
                            FieldMapDao.Instance.MainTableField(modelTableMap.Id, ref fieldMapList);//如果是主表，追加序号和人员信息两个数据项
                        }
                        else
                        {
                            FieldMapDao.Instance.DetailTableField(modelTableMap.Id, ref fieldMapList); // 加一系统域  --非计算列
                        }

                    }
                    else
                    {
                        // 保存子表项
                        if (modelTableMap.OtherType == (int)TableDefineType.FromMandM)
                        {
                            FieldMapDao.Instance.AppendMainTableField(modelTableMap, ref fieldMapList);//主表追加
                        }
                        else
                        {
                            FieldMapDao.Instance.AppendDetailTableField(modelTableMap, ref fieldMapList);//明细表追加
                        }
                    }
                }
                // Default calculated fields are added across all tables at once, and the returned
                // list replaces fieldMapList.
                fieldMapList = FieldMapDao.Instance.AddDefaultDateCalculate(fieldMapList, tableMapList);
                try
                {
                    //增加、删除和修改顺序不能错
                    form.CreateTime = DateTime.Now;
                    // Insert order is form, cell, tables, fields, items, cell types, so every
                    // row's foreign Id already exists when it is written.
                    FormListDao.Instance.AddItem(form);
                    FormCellDao.Instance.AddItem(formCell);
                    TableMapDao.Instance.AddItem(tableMapList);
                    FieldMapDao.Instance.AddItem(fieldMapList);
                    FormItemDao.Instance.AddItem(formItemList);
                    CellTypeDao.Instance.AddItem(cellTypeList);
                    log.Info("表单基础数据增加完毕");
                }
                catch (Exception ex)
                {
                    // A failed insert calls Clear on FormListDao and stops before any table is
                    // created.
                    FormListDao.Instance.Clear();
                    throw new WarningException("增加表单失败！", ex);
                }

                //此处为建表，建视图。
                string alterTableSql = "";
                string createTableSql = "";
                TableMapInfo tableParent = null;
                // Top-level tables get CREATE. A child whose physical table exists gets ALTER
                // statements for its own top-level fields, and a child of a parent with TableType
                // not 0 is handled as an extension of the organisation or person tables.
                foreach (TableMapInfo tableMap in tableMapList)
                {
                    if (tableMap.ParentId != Guid.Empty)
                    {
                        // The parent is reloaded from storage, where it was just inserted, to read
                        // its TableType.
                        tableParent = TableMapDao.Instance.Get(tableMap.ParentId);
                        if (tableParent.TableType != 0)
                        {
                            // If no view exists under the child's TrueName, the child is skipped
                            // entirely.
                            if (!TableMapDao.Instance.CheckViewExist(tableMap.TrueName))
                            {
                                continue;
                            }
                            //Select后续字段
                            IList<FieldMapInfo> fieldMaps
                                = fieldMapList.Where(fm => fm.Tableid == tableMap.Id).ToList();
                            foreach (FieldMapInfo modelFieldMap in fieldMaps)
                            {
                                if ((modelFieldMap.ParentId == null) || modelFieldMap.ParentId == Guid.Empty)
                                {
                                    // Only the names Departement and Team map to OrganizationInfo,
                                    // and Persons maps to PersonInfo; any other name adds no SQL.
                                    switch (tableMap.TrueName)
                                    {
                                        case "Departement"://支持账本部门表
                                        case "Team":
                                            alterTableSql
                                                += TableMapDao.Instance.AlterTableSql("OrganizationInfo", modelFieldMap, true);
                                            break;
                                        case "Persons": //支持账本人员表
                                            alterTableSql
                                                += TableMapDao.Instance.AlterTableSql("PersonInfo", modelFieldMap, true);
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                            // The generated SQL names the view, so its name is replaced with the
                            // real table name; the replacement runs over the whole accumulated
                            // script.
                            switch (tableMap.TrueName)
                            {
                                case "Departement":
                                    alterTableSql
                                        = alterTableSql.Replace("Departement", "OrganizationInfo");
                                    break;
                                case "Team":
                                    alterTableSql
                                        = alterTableSql.Replace("Team", "OrganizationInfo");
                                    break;
                                case "Persons":
                                    alterTableSql
                                        = alterTableSql.Replace("Persons", "PersonInfo");
                                    break;
                                default:
                                    break;
                            }
                            continue;
                        }
                    }
                    // An existing physical table is an error only for a top-level table. A child
                    // table adds its own fields to it with ALTER and moves on.
                    if (SqlBasic.CheckTableExist(tableMap.TrueName))
                    {
                        if ((tableMap.ParentId == null) || tableMap.ParentId == Guid.Empty)
                        {
                            throw new WarningException("生成表失败！原因：实际表已存在；");
                        }
                        IList<FieldMapInfo> fieldMaps
                                    = fieldMapList.Where(fm => fm.Tableid == tableMap.Id).ToList();
                        foreach (FieldMapInfo modelFieldMap in fieldMaps)
                        {
                            if ((modelFieldMap.ParentId == null) || modelFieldMap.ParentId == Guid.Empty)
                            {
                                alterTableSql
                                    += TableMapDao.Instance.AlterTableSql(tableMap.TrueName, modelFieldMap, true);
                            }
                        }
                        continue;
                    }
                    // Remaining tables get a CREATE built from the stored definition; an empty
                    // script skips creation and leaves flag unchanged.
                    createTableSql = TableMapDao.Instance.CreateTableSql(tableMap.Id, (FormBaseType)form.FormType);
                    if (!string.IsNullOrEmpty(createTableSql))
                        flag = TableMapDao.Instance.CreateTable(createTableSql);
                }
                // All ALTER statements run together after every CREATE, so they can reference
                // tables created in this loop.
                if (!string.IsNullOrEmpty(alterTableSql))
                {
                    TableMapDao.Instance.ExecuteSql(alterTableSql);
                }
                log.Info("表单增加建表完毕");
            }
            else //如果是已有表单则先修改
            {
                // ts collects rename statements for tables whose physical name changed; they run
                // only after the structural changes.
                StringBuilder ts = new StringBuilder();
                //修改表单映射数据
                oldForm = FormListDao.Instance.UpdateChange(oldForm, form);
                FormListDao.Instance.Update(oldForm);
                // Unlike SaveBaseData, the stored cell is found by formCell.Id.
                FormCellInfo fci = FormCellDao.Instance.Get(formCell.Id);
                if (fci == null)
                {
                    FormCellDao.Instance.AddItem(formCell);
                }
                else
                {
                    fci = FormCellDao.Instance.UpdateChange(fci, formCell);
                    FormCellDao.Instance.Update(fci);
                }
                IList<TableMapInfo> tableMapListHistory
                    = TableMapDao.Instance.GetFormTable(form.Id);
                IList<FieldMapInfo> fieldMapListHistory
                                = new List<FieldMapInfo>();
                // The stored table Ids become one quoted list such as 'id1','id2', with the
                // trailing comma removed; a form with no stored tables keeps an empty field
                // history.
                StringBuilder tableIdListHistory = new StringBuilder();
                foreach (TableMapInfo tableMap in tableMapListHistory)
                {
                    tableIdListHistory.Append("'" + tableMap.Id + "',");
                }
                if (tableIdListHistory.Length > 0)
                {
                    tableIdListHistory.Remove(tableIdListHistory.Length - 1, 1);
                    fieldMapListHistory
                        = FieldMapDao.Instance.GetDataListByTableId(tableIdListHistory.ToString());
                }

                //修改表单项
                IList<FormItemInfo> formItemListHistory
                    = FormItemDao.Instance.GetListByPropertyValue("Formid", form.Id);
                IList<CellTypeInfo> cellTypeListHistory
                    = CellTypeDao.Instance.GetListByPropertyValue("Formid", form.Id);

                //重新定义要删除的域，删除的表单项，新加的域，新加的表单项。
                IList<TableMapInfo> deleteTableMapList
                    = new List<TableMapInfo>();
                IList<FieldMapInfo> deleteFieldMapList
                    = new List<FieldMapInfo>();
                IList<FormItemInfo> deleteFormItemList
                    = new List<FormItemInfo>();
                IList<CellTypeInfo> deleteCellTypeList
                    = new List<CellTypeInfo>();

                IList<TableMapInfo> addTableMapList
                    = new List<TableMapInfo>();
                IList<FieldMapInfo> addFieldMapList
                    = new List<FieldMapInfo>();
                IList<FormItemInfo> addFormItemList
                    = new List<FormItemInfo>();
                IList<CellTypeInfo> addCellTypeList
                    = new List<CellTypeInfo>();

                IList<TableMapInfo> modifyTableMapList
                    = new List<TableMapInfo>();
                IList<FieldMapInfo> modifyFieldMapList
                    = new List<FieldMapInfo>();
                IList<FormItemInfo> modifyFormItemList
                    = new List<FormItemInfo>();
                IList<CellTypeInfo> modifyCellTypeList
                    = new List<CellTypeInfo>();

                //重新整理表最新状态
                for (int i = 0; i < tableMapList.Count; i++)
                {
                    bool empty2 = false;
                    for (int j = 0; j < tableMapListHistory.Count; j++)
                    {
                        if (tableMapList[i].Id == tableMapListHistory[j].Id)
                        {

                            if (tableMapList[i].TrueName != tableMapListHistory[j].TrueName)
                            {
                                ts.Append(TableMapDao.Instance.ReNameTable(tableMapListHistory[j].TrueName, tableMapList[i].TrueName));
                            }
                            tableMapListHistory[j]
                                = TableMapDao.Instance.UpdateChange(tableMapListHistory[j],
                                                                    tableMapList[i]);
                            modifyTableMapList.Add(tableMapListHistory[j]);
                            tableMapListHistory.Remove(tableMapListHistory[j]);
                            empty2 = true;
                            break;
                        }
                    }
                    if (!empty2)
                        addTableMapList.Add(tableMapList[i]);
                }

                for (int j = 0; j < tableMapListHistory.Count; j++)
                {
                    deleteTableMapList.Add(tableMapListHistory[j]);
                }

                //重新整理数据项最新状态
                //addFieldMap: 新增数据项，modifyFieldMap：修改数据项，deleteFieldMap：删除数据项
                string strExecSql = "";
                // This overload also receives the table-level lists, so fields of added and
                // deleted tables can be sorted into the right change lists and into the ALTER
                // text.
                FieldMapDao.Instance.ParseChange(addTableMapList, modifyTableMapList, deleteTableMapList,
                    fieldMapList, fieldMapListHistory,
                                                ref addFieldMapList, ref modifyFieldMapList,
                                                ref deleteFieldMapList, ref strExecSql);

                //重新整理表单项最新状态
                for (int i = 0; i < formItemList.Count; i++)
                {
                    bool empty = false;
                    for (int j = 0; j < formItemListHistory.Count; j++)
                    {
                        if (formItemListHistory[j].Id == formItemList[i].Id)
                        {
                            formItemListHistory[j]
                                = FormItemDao.Instance.UpdateChange(formItemListHistory[j],
                                                                    formItemList[i]);
                            modifyFormItemList.Add(formItemListHistory[j]);
                            formItemListHistory.Remove(formItemListHistory[j]);
                            empty = true;
                            break;
                        }
                    }
                    if (!empty)
                        addFormItemList.Add(formItemList[i]);
                }

                for (int j = 0; j < formItemListHistory.Count; j++)
                {
                    deleteFormItemList.Add(formItemListHistory[j]);
                }

                // Cell types follow the same Id matching as in SaveBaseData, with the
                // subtype-specific merge for code and image cells.
                for (int i = 0; i < cellTypeList.Count; i++)
                {
                    bool empty = false;
                    for (int j = 0; j < cellTypeListHistory.Count; j++)
                    {
                        if (cellTypeListHistory[j].Id == cellTypeList[i].Id)
                        {
                            if (cellTypeListHistory[j] is FormCodeInfo)
                            {
                                cellTypeListHistory[j] = (FormCodeDao.Instance.UpdateChange(cellTypeListHistory[j] as FormCodeInfo, cellTypeList[i] as FormCodeInfo) as CellTypeInfo);
                            }
                            else if (cellTypeListHistory[j] is FormImageInfo)
                            {
                                cellTypeListHistory[j] = (FormImageDao.Instance.UpdateChange(cellTypeListHistory[j] as FormImageInfo, cellTypeList[i] as FormImageInfo) as CellTypeInfo);
                            }
                            modifyCellTypeList.Add(cellTypeListHistory[j]);
                            cellTypeListHistory.Remove(cellTypeListHistory[j]);
                            empty = true;
                            break;
                        }
                    }
                    if (!empty)
                        addCellTypeList.Add(cellTypeList[i]);
                }
                for (int j = 0; j < cellTypeListHistory.Count; j++)
                {
                    deleteCellTypeList.Add(cellTypeListHistory[j]);
                }

                //增加、删除和修改顺序不能错
                try
                {
                    // New tables get their system fields added to addFieldMapList before they are
                    // inserted, using the same main, detail and child rules as the new-form path.
                    if (addTableMapList.Count > 0)
                    {
                        foreach (TableMapInfo tableMap in addTableMapList)
                        {
                            if ((tableMap.ParentId == null) || tableMap.ParentId == Guid.Empty)
                            {
                                if (tableMap.OtherType == (int)TableDefineType.FromMandM)
                                {
                                    FieldMapDao.Instance.MainTableField(tableMap.Id, ref addFieldMapList);
                                }
                                else
                                {
                                    FieldMapDao.Instance.DetailTableField(tableMap.Id, ref addFieldMapList); // 加一系统域  --非计算列
                                }

                            }
                            else
                            {
                                if (tableMap.OtherType == (int)TableDefineType.FromMandM)
                                {
                                    FieldMapDao.Instance.AppendMainTableField(tableMap, ref addFieldMapList);
                                }
                                else
                                {
                                    FieldMapDao.Instance.AppendDetailTableField(tableMap, ref addFieldMapList);
                                }

                            }
                        }
                        TableMapDao.Instance.AddItem(addTableMapList);
                    }
                    // Updates run first. Deletes follow with children first (items, fields,
                    // tables, cell types), and inserts come last, so a field moved between tables
                    // never meets a duplicate Id.
                    TableMapDao.Instance.Update(modifyTableMapList);
                    FieldMapDao.Instance.Update(modifyFieldMapList);
                    FormItemDao.Instance.Update(modifyFormItemList);
                    CellTypeDao.Instance.Update(modifyCellTypeList);

                    FormItemDao.Instance.Delete(deleteFormItemList);
                    FieldMapDao.Instance.Delete(deleteFieldMapList);
                    TableMapDao.Instance.Delete(deleteTableMapList);
                    CellTypeDao.Instance.Delete(deleteCellTypeList);

                    FieldMapDao.Instance.AddItem(addFieldMapList);
                    FormItemDao.Instance.AddItem(addFormItemList);
                    CellTypeDao.Instance.AddItem(addCellTypeList);

                    log.Info("表单基础数据修改完毕");
                }
                catch (Exception ex)
                {
                    FormListDao.Instance.Clear();
                    throw new WarningException("修改表单失败！", ex);
                }
                //以下为删除旧表，创建新表。
                try
                {
                    // Only deleted top-level tables lose their physical table, and only if it
                    // exists; child tables share their parent's storage.
                    foreach (TableMapInfo tableMap in deleteTableMapList)
                    {
                        if ((tableMap.ParentId == null) || tableMap.ParentId == Guid.Empty)
                        {
                            if (SqlBasic.CheckTableExist(tableMap.TrueName))
                            {
                                TableMapDao.Instance.DropTable(tableMap.TrueName);
                            }
                        }

                    }
                    // Physical tables are created only for added top-level tables; an added child
                    // gets metadata only.
                    foreach (TableMapInfo tableMap in addTableMapList)
                    {
                        if ((tableMap.ParentId == null) || tableMap.ParentId == Guid.Empty)
                        {
                            string createTableSql = "";
                            createTableSql = TableMapDao.Instance.CreateTableSql(tableMap.Id, (FormBaseType)form.FormType);
                            if (!string.IsNullOrEmpty(createTableSql))
                                flag = TableMapDao.Instance.CreateTable(createTableSql);
                        }
                    }
                    //修改表结构
                    if (strExecSql.Length > 0)
                    {
                        if (modifyTableMapList.Count > 0)
                        {
                            TableMapDao.Instance.ExecuteSql(strExecSql);
                        }
                    }
                    //修改表更名
                    if (ts.Length > 0)
                    {
                        if (modifyTableMapList.Count > 0)
                        {
                            TableMapDao.Instance.ExecuteSql(ts.ToString());
                        }
                    }

                }
                catch (Exception ex)
                {
                    // The metadata writes above are not undone when this step fails; the error is
                    // wrapped with its inner exception.
                    throw new WarningException("更改表结构过程中发生错误！", ex);
                }
            }
            log.Info("表单自动视图开始");
            // Bill views are rebuilt after both paths, so they reflect the final table and field
            // set.
            AutoSaveBillView(form);
            log.Info("表单自动视图完毕");
            //生成权限
            {
                try
                {
                    // Every field in fieldMapList, including the system fields appended on a new
                    // form, becomes a permission entry with its Id and Name.
                    IList<KeyValuePair<Guid, string>> rights = new List<KeyValuePair<Guid, string>>();
                    foreach (FieldMapInfo modelFieldMap in fieldMapList)
                    {
                        rights.Add(new KeyValuePair<Guid, string>(modelFieldMap.Id, modelFieldMap.Name));
                    }
                    string businessName = BusinessPackageDao.Instance.Get(form.Bpid).BusinessName;
                    IRight right = new Right();
                    log.Info("开始保存表单权限！");
                    right.SaveFormRights(form.Bpid, businessName, form.Id, form.FormName, rights.ToList());
                    log.Info("保存表单权限结束！");
                }
                catch(Exception ex)
                {
                    // A permission failure is logged and does not change the returned flag.
                    log.Warn("生成表单权限时失败！", ex);
                }
                return flag;
            }

        }
        
        /// <summary>得到cell内容
        /// 创建日期：2008-3-10
        /// </summary>
        /// <param name="formCell">Form对象</param>
        /// <returns>Cell内容</returns>
        protected byte[] GetFormCellTempFile(FormCellInfo formCell, FormListInfo formList)
        {

            // Same control sequence as ReadBaseDataCell, but the layout stays unchanged: the sheet
            // is only protected and tagged with the form type before being saved to a byte array.
            try
            {
                NewCell();
                cell.CreateControl();
                FormListDao.Instance.CellLogin(ref cell);
                cell.ReadFromBuffer(formCell.InitTemp);
                cell.ExtendPaste = 1;
                cell.SetUserControl(1);
                // SetCellProtected is applied before saving, so the stored TempFile carries the
                // protection while InitTemp does not.
                FormListDao.Instance.SetCellProtected(ref cell);
                cell.SetCellNote(0, 0, 0, formList.FormType.ToString()); //设计性质（用于设计和填写时区分界面）
                object buffer = null;
                cell.SaveToBuffer(ref buffer);
                return (byte[])buffer;
            }

            catch (Exception ex)
            {
                throw new WarningException("Cell文件处理过程中出现问题，" + ex.Message, ex);
            }
            finally
            {
                Dispose();
            }
        }
        /// <summary>自动创建单据视图
        /// 创建日期：2008-9-20
        /// </summary>
        /// <param name="form">表单对象</param>
        private void AutoSaveBillView(FormListInfo form)
        {
            // Keeps one generated view per detail table, joining the main table to that detail on
            // their FrId fields. It creates missing views, rebuilds existing ones in place and
            // deletes views whose detail table is gone.
            TableMapInfo mainTable = TableMapDao.Instance.GetBillMain(form.Id);
            IList<TableMapInfo> detailTable = TableMapDao.Instance.GetBillDetail(form.Id);
            IList<TableMapInfo> viewTable = TableMapDao.Instance.GetBillDefineView(form.Id);
            // Without a main table or any detail table no view can exist, so every stored bill
            // view is deleted.
            if (mainTable == null || detailTable.Count == 0)
            {
                foreach (TableMapInfo tm in viewTable)
                {
                    TableMapDao.Instance.DeleteView(tm.Id);
                }
                return;
            }
            // No stored views at all means every detail table gets a fresh view.
            if (viewTable.Count == 0)
            {
                foreach (TableMapInfo item in detailTable)
                {
                    AddDetailView(mainTable, item, form);
                }
            }
            else
            {
                foreach (TableMapInfo item in detailTable)
                {
                    // A detail's view is found by ParentId, which AddDetailView sets to the
                    // detail's Id. Only the first match is rebuilt, and the others stay in
                    // viewTable and are deleted at the end.
                    IList<TableMapInfo> listTM = viewTable.Where(v => v.ParentId == item.Id).ToList();
                    if (listTM.Count == 0)
                    {
                        AddDetailView(mainTable, item, form);
                    }
                    else
                    {
                        IList<ViewColInfo> listViewCol = new List<ViewColInfo>();
                        IList<ViewOnInfo> listViewOn = new List<ViewOnInfo>();
                        IList<ViewJoinInfo> listViewJoin = new List<ViewJoinInfo>();
                        IList<FieldMapInfo> listFieldMap = new List<FieldMapInfo>();
                        IList<FieldMapInfo> listFieldMapMandM = new List<FieldMapInfo>();
                        IList<ViewJoinInfo> listViewJoinHistory = ViewJoinDao.Instance.GetViewJoinList(listTM[0].Id);
                        IList<FieldMapInfo> listFieldMapChild
                            = FieldMapDao.Instance.GetDataListByTableId(listTM[0].Id);
                        IList<ViewColInfo> listViewColHistory = ViewColDao.Instance.GetViewColList(listTM[0].Id);
                        listTM[0].Formid = form.Id;
                        // The view is renamed from the current form and detail names; form "Order"
                        // with detail "Items" gives the physical name "V_Order_Items".
                        listTM[0].Name = "合并_" + form.FormName + "_" + item.Name;
                        listTM[0].TrueName = "V_" + form.FormName + "_" + item.Name;
                        listTM[0].IdType = 1;
                        listTM[0].Oid = form.Bpid;
                        listTM[0].DefineType = 21;

                        ViewJoinInfo viewJoin = new ViewJoinInfo();
                        ViewOnInfo viewOn = new ViewOnInfo();
                        bool hasJoinList = false;
                        // A stored join is reused only when it joins this main table (Tableid1) to
                        // this detail (Tableid2). Its on row is reused when there is exactly one;
                        // otherwise a new FrId-to-FrId on row is built for it.
                        for (int i = 0; i < listViewJoinHistory.Count; i++)
                        {
                            if (listViewJoinHistory[i].Tableid2 == item.Id &&
                                listViewJoinHistory[i].Tableid1 == mainTable.Id)
                            {
                                hasJoinList = true;
                                listViewJoin.Add(listViewJoinHistory[i]);
                                IList<ViewOnInfo> listViewOnHistory
                                    = ViewOnDao.Instance.GetViewOnList(listViewJoinHistory[i].Id);
                                if (listViewOnHistory.Count == 1)
                                {
                                    viewOn = listViewOnHistory[0];
                                    break;
                                }
                                else
                                {
                                    viewOn.Id = Guid.NewGuid();
                                    viewOn.Operate = 0;
                                    viewOn.Vjid = listViewJoinHistory[i].Id;
                                    viewOn.FrontField
                                        = FieldMapDao.Instance.GetByTrueName(mainTable.Id, "FrId").Id;
                                    viewOn.BackField
                                        = FieldMapDao.Instance.GetByTrueName(item.Id, "FrId").Id;
                                    break;
                                }
                            }
                        }
                        // Without a matching stored join, a new join and on row are built between
                        // the main and detail FrId fields.
                        if (!hasJoinList)
                        {
                            viewJoin.Id = Guid.NewGuid();
                            viewJoin.Viewid = listTM[0].Id;
                            viewJoin.JoinSign = 0;
                            viewJoin.Tableid1 = mainTable.Id;
                            viewJoin.Tableid2 = item.Id;
                            listViewJoin.Add(viewJoin);

                            viewOn.Id = Guid.NewGuid();
                            viewOn.Operate = 0;
                            viewOn.Vjid = viewJoin.Id;
                            viewOn.FrontField
                                        = FieldMapDao.Instance.GetByTrueName(mainTable.Id, "FrId").Id;
                            viewOn.BackField
                                = FieldMapDao.Instance.GetByTrueName(item.Id, "FrId").Id;
                        }
                        // The view always ends up with exactly one on-condition.
                        listViewOn.Add(viewOn);
                        // Detail fields come first and main-table fields second, the same order
                        // AddDetailView uses, so view columns keep a stable order.
                        listFieldMapMandM = FieldMapDao.Instance.GetDataListByTableId(item.Id);
                        for (int i = 0; i < listFieldMapMandM.Count; i++)
                        {
                            FieldMapInfo fieldMap = new FieldMapInfo();
                            ViewColInfo viewCol = new ViewColInfo();
                            hasJoinList = false;
                            for (int j = 0; j < listFieldMapChild.Count; j++)
                            {
                                // A stored view field is reused when it points to this source
                                // field and a stored view column links the two. It is then merged
                                // from the source, renamed "detail__field" and given an empty
                                // TrueName; everything else goes through AddViewField.
                                if (listFieldMapChild[j].ParentId == listFieldMapMandM[i].Id)
                                {
                                    foreach (ViewColInfo modelViewCol in listViewColHistory)
                                    {
                                        if (modelViewCol.Dfieldid == listFieldMapChild[j].Id &&
                                            modelViewCol.Sfieldid == listFieldMapMandM[i].Id)
                                        {
                                            hasJoinList = true;
                                            listFieldMapChild[j]
                                                = FieldMapDao.Instance.UpdateChange(listFieldMapChild[j],
                                                                                   listFieldMapMandM[i]);
                                            //该修改可能导致视图无法与表结构联动
                                            listFieldMapChild[j].Tableid = listTM[0].Id;
                                            listFieldMapChild[j].Name
                                                = item.Name + "__" + listFieldMapMandM[i].Name;
                                            listFieldMapChild[j].TrueName = "";
                                            listFieldMapChild[j].ParentId = listFieldMapMandM[i].Id;
                                            listFieldMap.Add(listFieldMapChild[j]);
                                            listViewCol.Add(modelViewCol);
                                            break;
                                        }
                                    }
                                    break;
                                }
                            }
                            if (!hasJoinList)
                            {
                                AddViewField(ref listFieldMap, ref listViewCol,
                                     listFieldMapMandM[i], item, listTM[0].Id);
                            }
                        }
                        // The main table's fields are matched the same way, but renamed with the
                        // main table's name as prefix.
                        listFieldMapMandM = FieldMapDao.Instance.GetDataListByTableId(mainTable.Id);
                        for (int i = 0; i < listFieldMapMandM.Count; i++)
                        {
                            FieldMapInfo fieldMap = new FieldMapInfo();
                            ViewColInfo viewCol = new ViewColInfo();
                            hasJoinList = false;
                            for (int j = 0; j < listFieldMapChild.Count; j++)
                            {
                                if (listFieldMapChild[j].ParentId == listFieldMapMandM[i].Id)
                                {
                                    foreach (ViewColInfo modelViewCol in listViewColHistory)
                                    {
                                        if (modelViewCol.Dfieldid == listFieldMapChild[j].Id &&
                                            modelViewCol.Sfieldid == listFieldMapMandM[i].Id)
                                        {
                                            hasJoinList = true;
                                            listFieldMapChild[j]
                                                = FieldMapDao.Instance.UpdateChange(listFieldMapChild[j],
                                                                                   listFieldMapMandM[i]);
                                            //该修改可能导致视图无法与表结构联动
                                            listFieldMapChild[j].Tableid = listTM[0].Id;
                                            listFieldMapChild[j].Name
                                                = mainTable.Name + "__" + listFieldMapMandM[i].Name;
                                            listFieldMapChild[j].TrueName = "";
                                            listFieldMapChild[j].ParentId = listFieldMapMandM[i].Id;
                                            listFieldMap.Add(listFieldMapChild[j]);
                                            listViewCol.Add(modelViewCol);
                                            break;
                                        }
                                    }
                                    break;
                                }
                            }
                            if (!hasJoinList)
                            {
                                AddViewField(ref listFieldMap, ref listViewCol,
                                     listFieldMapMandM[i], mainTable, listTM[0].Id);
                            }
                        }
                        // Saves the rebuilt view, then removes it from viewTable so the cleanup
                        // loop below keeps it.
                        TableMapDao.Instance.SaveView(listTM[0], listFieldMap, listViewJoin, listViewOn, listViewCol);
                        viewTable.Remove(listTM[0]);

                    }
                }
                // Views left in viewTable belong to no current detail table and are deleted.
                foreach (TableMapInfo tm in viewTable)
                {
                    TableMapDao.Instance.DeleteView(tm.Id);
                }
            }
        }


        /// <summary>增加视图列
        /// 创建日期：2008-10-2
        /// </summary>
        /// <param name="fieldMapList">视图列数据项列表</param>
        /// <param name="viewColList">视图列列表</param>
        /// <param name="oldFieldMap">旧数据项</param>
        /// <param name="tableMap">表格</param>
        /// <param name="viewId">视图Id</param>
        private void AddViewField(ref IList<FieldMapInfo> fieldMapList, ref IList<ViewColInfo> viewColList,
            FieldMapInfo oldFieldMap, TableMapInfo tableMap, Guid viewId)
        {
            // Creates one view field copied from a source field and one view column linking them.
            // The view field gets a new Id, points to the source through ParentId and belongs to
            // the view through Tableid.
            FieldMapInfo fieldMap = new FieldMapInfo();
            ViewColInfo viewCol = new ViewColInfo();
            fieldMap.Id = Guid.NewGuid();
            fieldMap = FieldMapDao.Instance.UpdateChange(fieldMap, oldFieldMap);

            // For OtherType 1 tables, the ID and ParentID fields keep their source names; every
            // other field is renamed "table__field" with an empty TrueName, so table "Items" and
            // field "Qty" give "Items__Qty".
            if (tableMap.OtherType == 1 && (fieldMap.TrueName == "ID" || fieldMap.TrueName == "ParentID"))
            {
                /************零拷贝******************/
            }
            else
            {
                if (tableMap.OtherType == 12 ||
                    tableMap.OtherType == 13)
                {
                    fieldMap.Name = tableMap.Name + "__" + oldFieldMap.Name;
                }
                else
                {
                    fieldMap.Name = tableMap.Name + "__" + oldFieldMap.Name;
                }
                fieldMap.TrueName = "";
            }


            fieldMap.ParentId = oldFieldMap.Id;
            fieldMap.Tableid = viewId;
            fieldMapList.Add(fieldMap);

            // The last list entry is the field just added, so the view column links the new view
            // field (Dfieldid) to its source (Sfieldid).
            viewCol.Dfieldid = fieldMapList[fieldMapList.Count - 1].Id;
            viewCol.Sfieldid = oldFieldMap.Id;
            viewCol.Viewid = viewId;
            viewCol.Id = Guid.NewGuid();
            viewColList.Add(viewCol);

        }
        /// <summary>增加明细报表视图
        /// 创建日期：2008-10-2
        /// </summary>
        /// <param name="mainTableMap">主表</param>
        /// <param name="detail">明细表</param>
        /// <param name="form">表单对象</param>
        private void AddDetailView(TableMapInfo mainTableMap, TableMapInfo detail, FormListInfo form)
        {
            //主附子表的视图设计都是将主表和附表父子关系进行整合，如果视图存在过，只要更新以下关系的结构就可以，无需重建。
            IList<FieldMapInfo> fieldMapList = new List<FieldMapInfo>();
            // Builds a brand-new view for one detail table: a view map whose parent is the detail,
            // a join from the main table to the detail on their FrId fields, and one view field
            // and column per source field, detail fields first, then main.
            IList<ViewColInfo> viewColList = new List<ViewColInfo>();
            IList<ViewOnInfo> listViewOn = new List<ViewOnInfo>();
            IList<ViewJoinInfo> listViewJoin = new List<ViewJoinInfo>();
            IList<FieldMapInfo> listFieldMap = new List<FieldMapInfo>();
            TableMapInfo tableMap
                = new TableMapInfo(Guid.NewGuid(), detail.Formid,
                    "合并_" + form.FormName + "_" + detail.Name,
                    "V_" + form.FormName + "_" + detail.Name,
                    (short)1, (short)21, (short)0, null,
                    (short)1, form.Bpid, detail.Id, (short)0);
            ViewJoinInfo viewJoin = new ViewJoinInfo();
            viewJoin.Id = Guid.NewGuid();
            viewJoin.Viewid = tableMap.Id;
            viewJoin.JoinSign = 0; //内连接
            viewJoin.Tableid1 = mainTableMap.Id;
            viewJoin.Tableid2 = detail.Id;
            listViewJoin.Add(viewJoin);

            ViewOnInfo viewOn = new ViewOnInfo();
            viewOn.Id = Guid.NewGuid();
            viewOn.Operate = 0;
            viewOn.Vjid = viewJoin.Id;
            // Both tables must have a field whose TrueName is FrId, because .Id is read straight
            // from each lookup.
            viewOn.FrontField = FieldMapDao.Instance.GetByTrueName(mainTableMap.Id, "FrId").Id;
            viewOn.BackField = FieldMapDao.Instance.GetByTrueName(detail.Id, "FrId").Id;
            listViewOn.Add(viewOn);
            listFieldMap = FieldMapDao.Instance.GetDataListByTableId(detail.Id);
            for (int i = 0; i < listFieldMap.Count; i++)
            {
                AddViewField(ref fieldMapList, ref viewColList,
                                listFieldMap[i], detail, tableMap.Id);
            }
            //关联主表数据项
            listFieldMap = FieldMapDao.Instance.GetDataListByTableId(mainTableMap.Id);
            for (int i = 0; i < listFieldMap.Count; i++)
            {
                AddViewField(ref fieldMapList, ref viewColList,
                                listFieldMap[i], mainTableMap, tableMap.Id);
            }
            // All five lists are saved in one call, so the view never exists without its join or
            // columns.
            TableMapDao.Instance.SaveView(tableMap, fieldMapList, listViewJoin, listViewOn, viewColList);
        }
        #endregion

        #region 保存表单数据修改联动的数据

        /// <summary>根据条件集合设置表单数据中的工作流变量
        /// 创建日期：2008-05-06
        /// 修改日期：2009-09-01
        /// </summary>
        /// <param name="formId">表单Id</param>
        /// <param name="dataId">数据Id</param>
        /// <param name="condition">条件结果宴</param>
        public void SetCellDate(string formId, string dataId, Conditions condition)
        {
            // Writes workflow variables into a saved form record. Each condition key names a
            // workflow node in the record's XML, whose value attribute is replaced with the
            // escaped condition data, and the record is stored again. An invalid dataId throws
            // FormatException.
            FormRecordInfo record = FormRecordDao.Instance.Get(new Guid(dataId));
            XmlDocument doc = new XmlDocument();
            // With XmlResolver set to null, loading the stored XML does not resolve external
            // entities or DTDs.
            doc.XmlResolver = null;
            doc.LoadXml(record.CellXml);
            XmlNode formWorkFlow;
            foreach (string key in condition.GetConditionXY)
            {
                // Keys without a matching workflow node are skipped silently, so unknown variables
                // leave the document unchanged.
                formWorkFlow = doc.SelectSingleNode("document/workflow[@var='" + key.ToString() + "']");
                if (formWorkFlow != null)
                {
                    // A matching node must carry a value attribute, because the indexer result is
                    // dereferenced directly.
                    formWorkFlow.Attributes["value"].Value = RSA.Escape(condition.Condition[key].Data);
                }
            }
            record.CellXml = doc.OuterXml;
            // DateTime.Today stores the date without a time of day, unlike the DateTime.Now stamps
            // used in the save methods.
            record.UpdateDate = DateTime.Today;
            FormRecordDao.Instance.Update(record);
            log.Info("SetCellDate后CellXml值为：" + record.CellXml);
        }
        #endregion

        #region IBill 成员

        /// <summary>单据明细数据
        /// 创建日期：08-01-22
        /// </summary>
        /// <param name="formId">表单Id</param>
        /// <param name="dataId">数据Id</param>
        /// <returns>单据明细数据</returns>
        [Obsolete("Not Use")]
        public string GetFormDetailData(Guid formId, Guid dataId)
        {

            // Loads the form's data set, writes it through OperateXmlByDataSet under the XML_TEMP
            // folder named by dataId, and returns the same data as XML text.
            DataSet ds = FormListDao.Instance.GetFormDetailData(formId, dataId);
            OperateXmlByDataSet operateXml = new OperateXmlByDataSet();

            operateXml.SaveXmlByDataSet("\\XML_TEMP\\", dataId.ToString(), ds);
            return ds.GetXml();
        }

        #endregion

        #region IBill 成员
        /// <summary>转填操作
        /// 创建日期：2009-5-17
        /// </summary>
        /// <param name="list">数据对照集合，A为源表，B为目标表</param>
        /// <param name="sourceFormId">源单据Id</param>
        /// <param name="dataId">源单据数据</param>
        /// <param name="targetFormId">目标单据Id</param>
        /// <returns>转填后单据Id</returns>
        public IList<Guid> ShuntBill(IList<TableReflection> list, string sourceFormId, string dataId, string targetFormId)
        {
            //转填需增加日志系统，便于查错。
            log.Info("开始处理转填表单数据；源表单Id[" + sourceFormId + "]数据Id[" + dataId);
            // Copies data from one filled source form into a new record of the target form,
            // following the field mappings in list. It returns the target data Ids that received
            // mapped rows, and any failure is logged and rethrown as WarningException.
            IList<Guid> listFormDataId = new List<Guid>();
            try
            {
                Guid formId = new Guid(targetFormId);
                // Single quotes are doubled so the id can sit inside the quoted SQL literal below;
                // "a'b" becomes "a''b", and a null id becomes empty.
                string safeDataId = (dataId ?? "").Replace("'", "''");
                //根据表类型相应的规律确定数据个数
                IList<TableMapInfo> formTable = TableMapDao.Instance.GetFormTable(formId);
                // One target Guid per call is shared by all tables, so the main row's id and frid
                // and the detail rows' parentid and frid all point to the same record.
                Guid target = Guid.NewGuid();
                foreach (TableMapInfo tableMapItem in formTable)
                {
                    string fields = "";
                    string tables = "";
                    string sqlWhere = "";
                    string sql = "";
                    // Maps source column names to target column names; Dictionary.Add throws
                    // ArgumentException if two mappings into this table use the same source
                    // column.
                    Dictionary<string, string> reflectFields = new Dictionary<string, string>();// key 原 ， value 目的
                    // A target table without mappings gets a blank row only when it is the main
                    // table; unmapped detail tables get no rows.
                    if (list.Where(tr => tr.TableB == tableMapItem.Id).ToList().Count == 0)
                    {
                        //非空表不增加空行
                        if (tableMapItem.OtherType == (int)(TableDefineType.FromMandM))//主表
                        {
                            #region 空行赋值
                            log.Info("写入主表数据项空行");
                            DataTable dtM = TableMapDao.Instance.GetTableData(tableMapItem.Id,
                                (FormBaseType)((int)TableDefineType.FromMandM));
                            DataRow rowTargetM = dtM.NewRow();
                            // The blank main row uses the shared target Guid for both id and frid.
                            rowTargetM["id"] = target;
                            rowTargetM["frid"] = target;
                            // The state column is optional: it is set to 2 when present and logged
                            // as a warning when missing.
                            if (dtM.Columns.IndexOf("State") >= 0)
                            {
                                rowTargetM["state"] = 2;
                            }
                            else
                            {
                                log.Warn("未找到转填目标表中的[state]列，程序继续运行！");
                            }
                            dtM.Rows.Add(rowTargetM);
                            TableMapDao.Instance.SetTableData(dtM, tableMapItem.Id,
                                (FormBaseType)((int)TableDefineType.FromMandM));
                            // 单据初始数据入库
                            FormRecordDao.Instance.AddItem(new FormRecordInfo(target, formId,
                            new Guid?(Guid.Empty), Guid.Empty,
                                                   DateTime.Now, "bumen", "zhuantian", "index",
                                                   "", Guid.Empty, "workflow", 0,
                                                   Guid.Empty, "openuser", 0, DateTime.Now, 2));
                            #endregion
                        }
                    }
                    else
                    {
                        // All mappings into this target table are merged into one SELECT over
                        // their source tables.
                        IList<TableReflection> tableSource = list.Where(tr => tr.TableB == tableMapItem.Id).ToList();
                        foreach (TableReflection tr in tableSource)
                        {
                            TableMapInfo tableMapA = TableMapDao.Instance.Get(tr.TableA);
                            if (!string.IsNullOrEmpty(tables))
                                tables += ",";
                            tables += tableMapA.TrueName;
                            if (!string.IsNullOrEmpty(sqlWhere))
                                sqlWhere += " and ";
                            // Source main tables are filtered on id and source detail tables on
                            // parentid. For main M and detail D this gives "SELECT a,b FROM M,D
                            // WHERE M.id = 'x' and D.parentid = 'x'".
                            if (tableMapA.OtherType == (int)TableDefineType.FromMandM)
                                sqlWhere += tableMapA.TrueName + ".id = '" + safeDataId + "'";
                            else
                                sqlWhere += tableMapA.TrueName + ".parentid = '" + safeDataId + "'";
                            foreach (KeyValuePair<Guid, Guid> kv in tr.Reflections)
                            {
                                if (!string.IsNullOrEmpty(fields))
                                    fields += ",";
                                // Both ends of each mapping are resolved to physical column names;
                                // an unknown field Id throws, because TrueName is read from the
                                // lookup result.
                                string fieldNameA
                                    = FieldMapDao.Instance.Get(kv.Key).TrueName;
                                string fieldNameB
                                    = FieldMapDao.Instance.Get(kv.Value).TrueName;
                                fields += fieldNameA;
                                reflectFields.Add(fieldNameA, fieldNameB);
                            }
                        }
                        if (tables.Length > 0)
                        {
                            // Fields come from several tables listed after FROM with commas, so
                            // the result is their cross product narrowed by the WHERE conditions.
                            sql = "SELECT " + fields + " FROM " + tables + " WHERE " + sqlWhere;
                            DataTable dt =
                                TableMapDao.Instance.GetSqlQueryData(sql);
                            // The target table is loaded with its current rows, so the rows added
                            // below are what SetTableData writes back.
                            DataTable dtTarget = TableMapDao.Instance.GetTableData(tableMapItem.Id,
                                (FormBaseType)((int)TableDefineType.FromMandM));
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                //目前主表 和 明细表 不是一个表单，不用循环。
                                DataRow rowTarget = dtTarget.NewRow();
                                if (dtTarget.Columns.IndexOf("State") >= 0)
                                {
                                    rowTarget["state"] = 2;
                                }
                                else
                                {
                                    log.Warn("未找到转填目标表中的[state]列，程序继续运行！");
                                }
                                // Every source row of a main mapping adds a form record with Id
                                // target; listFormDataId still holds target only once because of
                                // the Contains check.
                                if (tableMapItem.OtherType == (int)(TableDefineType.FromMandM))//主表
                                {
                                    #region 赋值数据项
                                    log.Info("转填主表数据项行");
                                    rowTarget["id"] = target;
                                    rowTarget["frid"] = target;
                                    if (!listFormDataId.Contains(target))
                                        listFormDataId.Add(target);
                                    FormRecordDao.Instance.AddItem(new FormRecordInfo(target, formId,
                                        new Guid?(Guid.Empty), Guid.Empty,
                                                               DateTime.Now, "bumen", "zhuantian", "index",
                                                               "", Guid.Empty, "workflow", 0,
                                                               Guid.Empty, "openuser", 0, DateTime.Now, 2));
                                    #endregion
                                }
                                else//明细表
                                {
                                    #region 赋值数据项
                                    log.Info("转填明细表数据项行");
                                    // Detail rows get new Ids and link to the shared target
                                    // through parentid and frid.
                                    rowTarget["id"] = Guid.NewGuid();
                                    if (!listFormDataId.Contains(target))
                                        listFormDataId.Add(target);
                                    rowTarget["parentid"] = target;
                                    rowTarget["frid"] = target;
                                    #endregion
                                }
                                foreach (KeyValuePair<string, string> kv in reflectFields)
                                {
                                    //如果映射字段的格式不一致会出现赋值不成功的情况
                                    try
                                    {
                                        // Values are copied by column name; a value that cannot be
                                        // assigned, such as text into a numeric column, is logged
                                        // and skipped, and the row is still added.
                                        rowTarget[kv.Value] = dt.Rows[i][kv.Key];
                                    }
                                    catch (Exception ex)
                                    {
                                        log.Warn("警告转填赋值时出错，但继续运行；", ex);
                                    }
                                }
                                dtTarget.Rows.Add(rowTarget);
                            }
                            // All new rows of this target table are written in one call after the
                            // loop.
                            TableMapDao.Instance.SetTableData(dtTarget, tableMapItem.Id,
                                (FormBaseType)((int)TableDefineType.FromMandM));
                        }
                    }
                }
                log.Info("转填表单数据完毕；");
            }
            catch (Exception ex)
            {
                log.Warn(ex.Message, ex);
                // Tables written before the failure are not rolled back; the warning keeps the
                // original exception.
                throw new WarningException("转填数据记录时发生错误！", ex);
            }
            // The result lists target only when a mapped table returned rows; a transfer that only
            // added the blank main row returns an empty list.
            return listFormDataId;
        }

        /// <summary>复制表单原有数据记录
        /// 创建日期：2009-8-28
        /// </summary>
        /// <param name="formId">表单Id</param>
        /// <param name="dataIdList">已填表单Id序列</param>
        /// <param name="copyNum">复制份数</param>
        /// <returns>数据Id</returns>
        public IList<IList<Guid>> CopyData(string formId, List<string> dataIdList, int copyNum)
        {
            // Makes copyNum copies of every listed record. Each copy gets a new Guid that replaces
            // the keys in every form table, plus a copied form record. The result has one list per
            // round, so ids [a, b] with copyNum 2 give [[a1, b1], [a2, b2]].
            IList<Guid> dataIdCopyList = new List<Guid>();
            IList<IList<Guid>> allDataIdCopyList = new List<IList<Guid>>();
            try
            {
                // Tables and form type are loaded once, outside both loops, because they are the
                // same for every copy.
                IList<TableMapInfo> listForm = TableMapDao.Instance.GetFormTable(new Guid(formId));
                FormListInfo fli = FormListDao.Instance.Get(new Guid(formId));
                for (int copyTimes = 0; copyTimes < copyNum; copyTimes++)
                {
                    dataIdCopyList = new List<Guid>();
                    for (int iDataId = 0; iDataId < dataIdList.Count; iDataId++)
                    {
                        // The source data and its record are reloaded for each copy round, so
                        // every round starts from the stored originals.
                        DataSet standSet = FormListDao.Instance.GetFormData(new Guid(formId), new Guid(dataIdList[iDataId]));
                        FormRecordInfo standFormRecordInfo = FormRecordDao.Instance.Get(new Guid(dataIdList[iDataId]));
                        FormRecordInfo copyFormRecordInfo = new FormRecordInfo();
                        // The copied record takes its values from the original through
                        // UpdateChange; its Id is replaced after the table rows are saved.
                        copyFormRecordInfo = FormRecordDao.Instance.UpdateChange(copyFormRecordInfo, standFormRecordInfo);

                        Guid copyDataGuid = Guid.NewGuid();
                        dataIdCopyList.Add(copyDataGuid);

                        foreach (TableMapInfo table in listForm)
                        {
                            // Each form table is looked up in the data set by TrueName; a missing
                            // table makes Copy throw, and the catch below wraps the error.
                            DataTable orig = standSet.Tables[table.TrueName];
                            DataTable dataTable = orig.Copy();
                            if (table.OtherType == (int)(TableDefineType.FromMandM))
                            {
                                for (int i = 0; i < dataTable.Rows.Count; i++)
                                {
                                    DataRow dataRow = dataTable.Rows[i];

                                    // SetAdded marks a loaded Unchanged row as new so SetTableData
                                    // inserts it; DataRow.SetAdded throws
                                    // InvalidOperationException for rows in any other state.
                                    dataRow.SetAdded();
                                    // Main-table rows take the copy Guid as id and frid, so the
                                    // copy's main row matches its new form record.
                                    dataRow["id"] = copyDataGuid;
                                    dataRow["frid"] = copyDataGuid;
                                }
                            }
                            else
                            {
                                for (int i = 0; i < dataTable.Rows.Count; i++)
                                {
                                    DataRow dataRow = dataTable.Rows[i];

                                    dataRow.SetAdded();
                                    // Detail rows get new ids and point to the copy through frid
                                    // and parentid.
                                    dataRow["id"] = Guid.NewGuid();
                                    dataRow["frid"] = copyDataGuid;
                                    dataRow["parentid"] = copyDataGuid;
                                }
                            }
                            // Each table is saved right after its keys are rewritten, using the
                            // form's own FormType.
                            TableMapDao.Instance.SetTableData(dataTable, table.Id, (FormBaseType)((int)fli.FormType));
                        }
                        copyFormRecordInfo.Id = copyDataGuid;
                        // The record is added only after all of its table rows, so it never exists
                        // without data.
                        FormRecordDao.Instance.AddItem(copyFormRecordInfo);
                    }
                    allDataIdCopyList.Add(dataIdCopyList);
                }
                return allDataIdCopyList;
            }
            catch (Exception ex)
            {
                throw new WarningException("复制过程出现错误！", ex);
            }

        }
        #endregion

        #region IBill 成员
        /// <summary>获取单据条件
        /// 创建日期：2009-7-1
        /// </summary>
        /// <param name="formId">表单Id</param>
        /// <param name="dataId">数据Id</param>
        /// <param name="xmldata">表单CellXml</param>
        /// <param name="conditions">条件结果宴</param>
        /// <returns>条件结果宴</returns>
        public Dictionary<Guid, Conditions> SetConditionsData(string formId, string dataId, string xmldata, Dictionary<Guid, Conditions> conditions)
        {
            // Null, empty, or "undefined" in any letter case means the client sent no sheet XML,
            // so the conditions are returned untouched.
            if (string.IsNullOrEmpty(xmldata) || (xmldata.ToLower() == "undefined"))
                return conditions;
            try
            {

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                log.Info("工作流传入的CellXml为：" + xmldata);
                doc.LoadXml(xmldata);
                string data;
                // Each condition key names a workflow node; a matching node's value attribute is
                // unescaped and written into the condition in place, and missing nodes are
                // skipped.
                foreach (Conditions condition in conditions.Values)// 查找所有条件中工作流数 
                {
                    foreach (string key in condition.GetConditionXY)
                    {
                        XmlNode formWorkFlow = doc.SelectSingleNode("document/workflow[@var='" + key.ToString() + "']");
                        if (formWorkFlow != null)
                        {
                            data = RSA.Unescape(formWorkFlow.Attributes["value"].Value);
                            condition.SetValue(key, data);
                        }
                    }
                }
                return conditions;
            }
            catch (Exception ex)
            {
                // Errors are logged, and the same dictionary is returned; since values are set in
                // place, conditions handled before the error keep their new values.
                log.Warn("赋值失败！", ex);
                return conditions;
            }
        }
        #endregion
        #region IBill 成员
        /// <summary>取字段列表
        /// 创建日期：2009-6-23
        /// </summary>
        /// <param name="formId">表单Id</param>
        /// <returns>数据表</returns>
        public DataTable GetListFieldName(Guid formId)
        {
            // Pass-through to FieldMapDao for the field name table of the form.
            return FieldMapDao.Instance.GetListFieldName(formId);
        }

        #endregion
        #region IBill 成员
        /// <summary>保存规范函数
        /// 创建日期：2009-9-21
        /// </summary>
        /// <param name="referId">规范Id</param>
        /// <param name="userFunList">函数集合</param>
        /// <param name="funParamList">参数集合</param>
        /// <param name="funFilterList">过滤集合</param>
        /// <param name="funSortList">排序集合</param>
        /// <param name="paramRangeList">参数控制集合</param>
        public void SaveFunByRefer(Guid referId, IList<UserFunctionsInfo> userFunList, IList<FunParameterInfo> funParamList,
            IList<FunFilterInfo> funFilterList, IList<FunSortInfo> funSortList, IList<ParamRangeInfo> paramRangeList)
        {
            // Data-specification functions use type "4", which SaveFun loads through
            // GetReferUserFunList; they have no field list.
            SaveFun(referId, userFunList, funParamList, funFilterList, null, funSortList, paramRangeList, "4");
        }

        /// <summary>保存控制函数
        /// 创建日期：2009-9-24
        /// </summary>
        /// <param name="formId">表单Id</param>
        /// <param name="userFunList">函数集合</param>
        /// <param name="funParamList">参数集合</param>
        /// <param name="funFilterList">过滤集合</param>
        /// <param name="funSortList">排序集合</param>
        /// <param name="paramRangeList">参数控制集合</param>
        public void SaveFunByRight(Guid formId, IList<UserFunctionsInfo> userFunList, IList<FunParameterInfo> funParamList,
            IList<FunFilterInfo> funFilterList, IList<FunSortInfo> funSortList, IList<ParamRangeInfo> paramRangeList)
        {
            // Control functions use type "5", loaded through GetRightUserFunList; they have no
            // field list.
            SaveFun(formId, userFunList, funParamList, funFilterList, null, funSortList, paramRangeList, "5");
        }

        /// <summary>保存报表函数
        /// 创建日期：2009-9-21
        /// </summary>
        /// <param name="formId">表单Id</param>
        /// <param name="userFunList">函数集合</param>
        /// <param name="funParamList">参数集合</param>
        /// <param name="funFilterList">过滤集合</param>
        /// <param name="funSortList">排序集合</param>
        /// <param name="paramRangeList">参数控制集合</param>
        public void SaveFunByReport(Guid formId, IList<UserFunctionsInfo> userFunList, IList<FunParameterInfo> funParamList,
            IList<FunFilterInfo> funFilterList, IList<FunSortInfo> funSortList, IList<ParamRangeInfo> paramRangeList)
        {
            // Report functions use type "3", loaded through GetRFVUserFunList; they have no field
            // list.
            SaveFun(formId, userFunList, funParamList, funFilterList, null, funSortList, paramRangeList, "3");
        }

        /// <summary>保存单据函数
        /// 创建日期：2009-9-21
        /// </summary>
        /// <param name="formId">表单Id</param>
        /// <param name="userFunList">函数集合</param>
        /// <param name="funParamList">参数集合</param>
        /// <param name="funFilterList">过滤集合</param>
        public void SaveFun(Guid formId, IList<UserFunctionsInfo> userFunList, IList<FunParameterInfo> funParamList,
            IList<FunFilterInfo> funFilterList)
        {
            // Bill functions use type "2", loaded through GetFillUserFunList; sort and
            // parameter-range lists are not passed.
            SaveFun(formId, userFunList, funParamList, funFilterList, null, null, null, "2");
        }

        /// <summary>保存单据函数，基类
        /// 创建日期：2009-9-21
        /// </summary>
        /// <param name="formId">表单Id</param>
        /// <param name="userFunList">函数集合</param>
        /// <param name="funParamList">参数集合</param>
        /// <param name="funFilterList">过滤集合</param>
        /// <param name="funFieldList">字段集合</param>
        /// <param name="funSortList">排序集合</param>
        /// <param name="paramRangeList">参数控制集合</param>
        public void SaveFun(Guid formId, IList<UserFunctionsInfo> userFunList, IList<FunParameterInfo> funParamList,
            IList<FunFilterInfo> funFilterList, IList<FunFieldInfo> funFieldList, IList<FunSortInfo> funSortList, IList<ParamRangeInfo> paramRangeList)
        {
            // The full overload uses type "0", loaded through GetValueUserFunList, and is the only
            // public caller that passes a field list.
            SaveFun(formId, userFunList, funParamList, funFilterList, funFieldList, funSortList, paramRangeList, "0");
        }

        /// <summary>保存单据函数，基类
        /// 创建日期：2009-9-21
        /// </summary>
        /// <param name="formId">表单Id</param>
        /// <param name="userFunList">函数集合</param>
        /// <param name="funParamList">参数集合</param>
        /// <param name="funFilterList">过滤集合</param>
        /// <param name="funFieldList">字段集合</param>
        /// <param name="funSortList">排序集合</param>
        /// <param name="paramRangeList">参数控制集合</param>
        /// <param name="funType">数据规范、单据函数、报表函数、单据控制（必填、只读、隐藏）、单据取值集合0;1，控制段集合；2，单据函数；3，报表函数；4，数据规范函数；5，表单控制函数</param>
        private void SaveFun(Guid formId, IList<UserFunctionsInfo> userFunList, IList<FunParameterInfo> funParamList,
            IList<FunFilterInfo> funFilterList, IList<FunFieldInfo> funFieldList, IList<FunSortInfo> funSortList,
            IList<ParamRangeInfo> paramRangeList, string funType)
        {
            #region 函数名检查
            // Names must be unique within the incoming list only. Names [a, b, a] throw on the
            // first a, and a null userFunList throws before anything is read.
            foreach (UserFunctionsInfo item in userFunList)
            {
                int count =userFunList.Where(fun => fun.Name == item.Name).Count();
                if (count > 1)
                    throw new WarningException("函数名[" + item.Name + "]已存在！");
                
            }
            #endregion
            IList<UserFunctionsInfo> userFunTED = null;
            // The type code chooses which stored set is compared. An unknown code leaves
            // userFunTED null, and the method returns without saving anything.
            switch (funType)
            {
                case "0":
                    userFunTED = UserFunctionsDao.Instance.GetValueUserFunList(formId);
                    break;
                case "2":
                    userFunTED = UserFunctionsDao.Instance.GetFillUserFunList(formId);
                    break;
                case "3":
                    userFunTED = UserFunctionsDao.Instance.GetRFVUserFunList(formId);
                    break;
                case "4":
                    userFunTED = UserFunctionsDao.Instance.GetReferUserFunList(formId);
                    break;
                case "5":
                    userFunTED = UserFunctionsDao.Instance.GetRightUserFunList(formId);
                    break;
                default:
                    break;
            }
            if (userFunTED == null) return;
            // When nothing is stored yet for this type, every incoming list is inserted as it is,
            // and the function cache is reset.
            if (userFunTED.Count == 0)
            {
                UserFunctionsDao.Instance.AddItem(userFunList);
                FunParameterDao.Instance.AddItem(funParamList);
                FunFilterDao.Instance.AddItem(funFilterList);
                FunFieldDao.Instance.AddItem(funFieldList);
                FunSortDao.Instance.AddItem(funSortList);
                ParamRangeDao.Instance.AddItem(paramRangeList);
                UserFunctionsDao.Instance.AllUserFunctions = null;

                return;
            }

            // Stored function Ids become a quoted list such as 'id1','id2'. It is never empty here
            // because the stored set has at least one entry, and it selects the child rows below.
            StringBuilder funIds = new StringBuilder();
            foreach (UserFunctionsInfo item in userFunTED)
            {
                funIds.Append("'" + item.Id.ToString() + "',");
            }
            funIds.Remove(funIds.Length - 1, 1);


            //重新整理字段最新状态
            IList<UserFunctionsInfo> addFun = new List<UserFunctionsInfo>();
            IList<UserFunctionsInfo> modifyFun = new List<UserFunctionsInfo>();
            IList<UserFunctionsInfo> deleteFun = new List<UserFunctionsInfo>();
            // Functions are matched by Id: matches are merged and moved to the modify list, new
            // ones are added, and stored ones not sent are deleted. A null list adds and deletes
            // nothing.
            if (userFunList != null)
            {
                for (int i = 0; i < userFunList.Count; i++)
                {
                    bool empty = false;
                    for (int j = 0; j < userFunTED.Count; j++)
                    {
                        if (userFunTED[j].Id == userFunList[i].Id)
                        {
                            userFunTED[j]
                                = UserFunctionsDao.Instance.UpdateChange(userFunTED[j],
                                                                    userFunList[i]);
                            modifyFun.Add(userFunTED[j]);
                            userFunTED.Remove(userFunTED[j]);
                            empty = true;
                            break;
                        }
                    }
                    if (!empty)
                        addFun.Add(userFunList[i]);
                }

                for (int j = 0; j < userFunTED.Count; j++)
                {
                    deleteFun.Add(userFunTED[j]);
                }
            }



            #region 重新整理参数最新状态
            IList<FunParameterInfo> addFunParam = new List<FunParameterInfo>();
            IList<FunParameterInfo> modifyFunParam = new List<FunParameterInfo>();
            IList<FunParameterInfo> deleteFunParam = new List<FunParameterInfo>();
            // Only parameters of stored functions are loaded, so parameters of newly added
            // functions always land in the add list.
            IList<FunParameterInfo> funParameterTED
                = FunParameterDao.Instance.GetListByFunId(funIds.ToString());

            // A null parameter list skips this block, and stored parameters stay in place instead
            // of being deleted.
            if (funParamList != null)
            {
                for (int i = 0; i < funParamList.Count; i++)
                {
                    bool empty = false;
                    for (int j = 0; j < funParameterTED.Count; j++)
                    {
                        if (funParameterTED[j].Id == funParamList[i].Id)
                        {
                            funParameterTED[j]
                                = FunParameterDao.Instance.UpdateChange(funParameterTED[j],
                                                                    funParamList[i]);
                            modifyFunParam.Add(funParameterTED[j]);
                            funParameterTED.Remove(funParameterTED[j]);
                            empty = true;
                            break;
                        }
                    }
                    if (!empty)
                        addFunParam.Add(funParamList[i]);
                }

                for (int j = 0; j < funParameterTED.Count; j++)
                {
                    deleteFunParam.Add(funParameterTED[j]);
                }
            }

            #endregion

            #region 重新整理过滤字段最新状态
            IList<FunFilterInfo> addFunFilter = new List<FunFilterInfo>();
            IList<FunFilterInfo> modifyFunFilter = new List<FunFilterInfo>();
            IList<FunFilterInfo> deleteFunFilter = new List<FunFilterInfo>();
            IList<FunFilterInfo> funFilterTED
                = FunFilterDao.Instance.GetListByFunId(funIds.ToString());

            // Filters use the same Id matching; a null filter list keeps all stored filters.
            if (funFilterList != null)
            {
                for (int i = 0; i < funFilterList.Count; i++)
                {
                    bool empty = false;
                    for (int j = 0; j < funFilterTED.Count; j++)
                    {
                        if (funFilterTED[j].Id == funFilterList[i].Id)
                        {
                            funFilterTED[j]
                                = FunFilterDao.Instance.UpdateChange(funFilterTED[j],
                                                                    funFilterList[i]);
                            modifyFunFilter.Add(funFilterTED[j]);
                            funFilterTED.Remove(funFilterTED[j]);
                            empty = true;
                            break;
                        }
                    }
                    if (!empty)
                        addFunFilter.Add(funFilterList[i]);
                }

                for (int j = 0; j < funFilterTED.Count; j++)
                {
                    deleteFunFilter.Add(funFilterTED[j]);
                }


            }

            #endregion

            #region 重新整理取单据数据字段

            IList<FunFieldInfo> addFunField = new List<FunFieldInfo>();
            IList<FunFieldInfo> modifyFunField = new List<FunFieldInfo>();
            IList<FunFieldInfo> deleteFunField = new List<FunFieldInfo>();
            // Field entries use the same Id matching; all overloads except the full one pass null
            // here, which keeps the stored fields.
            IList<FunFieldInfo> funFieldTED
                = FunFieldDao.Instance.GetListByFunId(funIds.ToString());

            if (funFieldList != null)
            {
                for (int i = 0; i < funFieldList.Count; i++)
                {
                    bool empty = false;
                    for (int j = 0; j < funFieldTED.Count; j++)
                    {
                        if (funFieldTED[j].Id == funFieldList[i].Id)
                        {
                            funFieldTED[j]
                                = FunFieldDao.Instance.UpdateChange(funFieldTED[j],
                                                                    funFieldList[i]);
                            modifyFunField.Add(funFieldTED[j]);
                            funFieldTED.Remove(funFieldTED[j]);
                            empty = true;
                            break;
                        }
                    }
                    if (!empty)
                        addFunField.Add(funFieldList[i]);
                }

                for (int j = 0; j < funFieldTED.Count; j++)
                {
                    deleteFunField.Add(funFieldTED[j]);
                }
            }



            #endregion



            #region 重新整理排序字段最新状态

            IList<FunSortInfo> addFunSort = new List<FunSortInfo>();
            IList<FunSortInfo> modifyFunSort = new List<FunSortInfo>();
            IList<FunSortInfo> deleteFunSort = new List<FunSortInfo>();
            IList<FunSortInfo> funSortTED
                = FunSortDao.Instance.GetListByFunId(funIds.ToString());

            // Sort entries use the same Id matching; a null list keeps the stored sorts.
            if (funSortList != null)
            {
                for (int i = 0; i < funSortList.Count; i++)
                {
                    bool empty = false;
                    for (int j = 0; j < funSortTED.Count; j++)
                    {
                        if (funSortTED[j].Id == funSortList[i].Id)
                        {
                            funSortTED[j]
                                = FunSortDao.Instance.UpdateChange(funSortTED[j],
                                                                    funSortList[i]);
                            modifyFunSort.Add(funSortTED[j]);
                            funSortTED.Remove(funSortTED[j]);
                            empty = true;
                            break;
                        }
                    }
                    if (!empty)
                        addFunSort.Add(funSortList[i]);
                }

                for (int j = 0; j < funSortTED.Count; j++)
                {
                    deleteFunSort.Add(funSortTED[j]);
                }
            }

            #endregion
            #region 重新整理参数控制字段最新状态

            IList<ParamRangeInfo> addParamRange = new List<ParamRangeInfo>();
            IList<ParamRangeInfo> modifyParamRange = new List<ParamRangeInfo>();
            IList<ParamRangeInfo> deleteParamRange = new List<ParamRangeInfo>();
            IList<ParamRangeInfo> paramRangeTED
                = ParamRangeDao.Instance.GetListByFunId(funIds.ToString());

            // Parameter ranges use the same Id matching; a null list keeps the stored ranges.
            if (paramRangeList != null)
            {
                for (int i = 0; i < paramRangeList.Count; i++)
                {
                    bool empty = false;
                    for (int j = 0; j < paramRangeTED.Count; j++)
                    {
                        if (paramRangeTED[j].Id == paramRangeList[i].Id)
                        {
                            paramRangeTED[j]
                                = ParamRangeDao.Instance.UpdateChange(paramRangeTED[j],
                                                                    paramRangeList[i]);
                            modifyParamRange.Add(paramRangeTED[j]);
                            paramRangeTED.Remove(paramRangeTED[j]);
                            empty = true;
                            break;
                        }
                    }
                    if (!empty)
                        addParamRange.Add(paramRangeList[i]);
                }

                for (int j = 0; j < paramRangeTED.Count; j++)
                {
                    deleteParamRange.Add(paramRangeTED[j]);
                }
            }
            #endregion

            // Child rows are deleted before their functions, parent updates come before child
            // updates, and parent inserts come before child inserts, so no child ever points to a
            // missing function.
            try
            {
                //增加、删除和修改顺序不能错
                ParamRangeDao.Instance.Delete(deleteParamRange);

                FunParameterDao.Instance.Delete(deleteFunParam);
                FunFilterDao.Instance.Delete(deleteFunFilter);
                FunFieldDao.Instance.Delete(deleteFunField);
                FunSortDao.Instance.Delete(deleteFunSort);
                UserFunctionsDao.Instance.Delete(deleteFun);

                UserFunctionsDao.Instance.Update(modifyFun);
                FunParameterDao.Instance.Update(modifyFunParam);
                FunFilterDao.Instance.Update(modifyFunFilter);
                FunFieldDao.Instance.Update(modifyFunField);
                FunSortDao.Instance.Update(modifyFunSort);
                ParamRangeDao.Instance.Update(modifyParamRange);

                UserFunctionsDao.Instance.AddItem(addFun);
                FunParameterDao.Instance.AddItem(addFunParam);
                FunFilterDao.Instance.AddItem(addFunFilter);
                FunFieldDao.Instance.AddItem(addFunField);
                FunSortDao.Instance.AddItem(addFunSort);
                ParamRangeDao.Instance.AddItem(addParamRange);
                //修改函数必须刷新缓存
                UserFunctionsDao.Instance.AllUserFunctions = null;
            }
            catch (Exception ex)
            {
                // The DAO is cleared and only the message is rethrown; the original exception is
                // not attached.
                UserFunctionsDao.Instance.Clear();
                throw new WarningException(ex.Message);
            }
        }
        #endregion

        #region IBill 成员
        /// <summary>取报表业务设置
        /// 创建日期：2009-9-23
        /// </summary>
        /// <param name="formId">表单Id</param>
        /// <returns>报表业务设置</returns>
        public ReportSetInfo GetReportSet(Guid formId)
        {
            // Pass-through to ReportSetDao for the form's report settings.
            return ReportSetDao.Instance.GetByFormId(formId);
        }
        /// <summary>取报表源表
        /// 创建日期：2009-9-23
        /// </summary>
        /// <param name="formId">表单Id</param>
        /// <returns>源表</returns>
        public TableMapInfo GetReportSourceTable(Guid formId)
        {
            // Pass-through to ReportDao for the form's source table.
            return ReportDao.Instance.GetReportSourceTable(formId);
        }
        /// <summary>取报表过滤
        /// 创建日期：2009-9-23
        /// </summary>
        /// <param name="formId">表单Id</param>
        /// <returns>报表过滤集合</returns>
        public IList<ReportFilterInfo> GetReportFilterListByFormId(Guid formId)
        {
            // Pass-through for the stored design-time report filters.
            return ReportFilterDao.Instance.GetListByFormId(formId);
        }
        /// <summary>取报表过滤（运行时）
        /// 创建日期：2009-9-23
        /// </summary>
        /// <param name="formId">表单Id</param>
        /// <returns>报表过滤（运行时）集合</returns>
        public IList<ReportFilterrtInfo> GetReportFilterRTListByFormId(Guid formId)
        {
            // Pass-through for the runtime report filters.
            return ReportFilterRTDao.Instance.GetListByFormId(formId);
        }
        /// <summary>取报表行结构
        /// 创建日期：2009-9-23
        /// </summary>
        /// <param name="formId">表单Id</param>
        /// <returns>报表行结构集合</returns>
        public IList<ReportrcInfo> GetRowListByFormId(Guid formId)
        {
            // Returns only the row entries of the report's row and column structure.
            return ReportRCDao.Instance.GetRowListByFormId(formId);
        }
        /// <summary>取报表列结构
        /// 创建日期：2009-9-23
        /// </summary>
        /// <param name="formId">表单Id</param>
        /// <returns>报表列结构集合</returns>
        public IList<ReportrcInfo> GetColListByFormId(Guid formId)
        {
            // Returns only the column entries.
            return ReportRCDao.Instance.GetColListByFormId(formId);
        }
        /// <summary>取报表行列结构
        /// 创建日期：2009-10-21
        /// </summary>
        /// <param name="formId">表单Id</param>
        /// <returns>报表行列结构集合</returns>
        public IList<ReportrcInfo> GetRowColListByFormId(Guid formId)
        {
            // Returns rows and columns together; SaveComplexReport diffs against this combined
            // list.
            return ReportRCDao.Instance.GetListByFormId(formId);
        }
        /// <summary>取报表值域
        /// 创建日期：2009-9-23
        /// </summary>
        /// <param name="formId">表单Id</param>
        /// <returns>报表值域集合</returns>
        public IList<ReportValueInfo> GetReportValueListByFormId(Guid formId)
        {
            // Pass-through for the report value definitions.
            return ReportValueDao.Instance.GetListByFormId(formId);
        }
        /// <summary>清除报表
        /// 创建日期：2009-10-20
        /// </summary>
        /// <param name="oCell">Cell控件</param>
        /// <returns>清除后Cell</returns>
        public object ResetCellArea(object oCell)
        {
            // Loads the passed sheet into a fresh control, clears the report area of sheet 0 and
            // returns the sheet as an object buffer. Errors become WarningException, and the
            // control is always disposed.
            try
            {
                NewCell();
                cell.CreateControl();
                // Here the buffer is read before CellLogin, the reverse of the other Cell methods.
                cell.ReadFromBuffer(oCell);
                // 必须登录
                FormListDao.Instance.CellLogin(ref cell);

                int sheet = 0;
                ReportDao.Instance.ResetCellArea(ref cell, sheet);

                // The returned path name is compared with the names of the RegionFile members.
                // exp_path exports every business package and imp_path runs an import, both with
                // an empty file name.
                string region = FormCellDao.Instance.GetSavePath();

                if (region == RegionFile.exp_path.ToString())
                {
                    IList<BusinessPackageInfo> list = BusinessPackageDao.Instance.GetAll();
                    foreach (BusinessPackageInfo itemBP in list)
                    {
                        ExpTableDao.Instance.ExpBusinessPackage(itemBP.Id, "");
                    }
                }

                if (region == RegionFile.imp_path.ToString())
                {
                    ExpTableDao.Instance.ImpBusinessPackage("");
                }

                object buffer = null;
                cell.SaveToBuffer(ref buffer);
                // The buffer is returned as the object SaveToBuffer filled, without the byte-array
                // cast used elsewhere.
                return buffer;
            }
            catch (Exception ex)
            {
                throw new WarningException("清除报表时发生错误", ex);
            }
            finally
            {
                Dispose();
            }
        }

        /// <summary>取Cell文件（复合报表）
        /// 创建日期：2009-10-12
        /// </summary>
        /// <param name="oCell">Cell控件</param>
        /// <param name="reportRowList">行结构集合</param>
        /// <param name="reportColList">列结构集合</param>
        /// <param name="reportFilterList">过滤集合</param>
        /// <param name="reportValueList">值域集合</param>
        /// <param name="reportSet">报表设置</param>
        /// <param name="reportCellList">报表文字</param>
        /// <returns>清除后cell文件</returns>
        public object SetComplexReport(object oCell,
                                       IList<ReportrcInfo> reportRowList,
                                       IList<ReportrcInfo> reportColList,
                                       IList<ReportFilterInfo> reportFilterList,
                                       IList<ReportValueInfo> reportValueList,
                                       ReportSetInfo reportSet,
                                       IList<ReportCellInfo> reportCellList)
        {
            try
            {
                // The value definitions are checked before the control is created, so an invalid
                // custom type fails without Cell work.
                ReportDao.Instance.CheckCustomType(reportValueList);
                NewCell();
                cell.CreateControl();
                // 必须登录
                FormListDao.Instance.CellLogin(ref cell);
                cell.ReadFromBuffer(oCell);
                //根据计算类型和行列类型自动排序
                reportColList = reportColList.OrderBy(c => c.OrderNo).ToList();
                reportRowList = reportRowList.OrderBy(r => r.OrderNo).ToList();
                reportValueList = reportValueList.OrderBy(v => v.OrderNo).ToList();
                Report report = new Report(reportRowList, reportColList, reportValueList, reportSet);
                report.SetComplexReport(ref cell, reportFilterList, null, null);
                // Sheet 0 is recalculated after Report fills it, so formulas in the returned
                // buffer show the filled values.
                cell.CalculateSheet(0);

                object buffer = null;
                cell.SaveToBuffer(ref buffer);
                return buffer;
            }
            catch (WarningException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                // The type name check matches only NullReferenceException itself, which is
                // reported as empty data; other exceptions get the generic report message.
                if (ex.GetType().ToString() == "System.NullReferenceException")
                {
                    throw new WarningException("统计报表处理过程发生错误，数据为空！", ex);
                }
                else if (ex is WarningException)
                {
                    throw ex;
                }
                else
                {
                    throw new WarningException("统计报表处理过程发生错误", ex);
                }

            }
            finally
            {
                Dispose();
            }
        }
        /// <summary>取Cell文件（明细报表）
        /// 创建日期：2009-07-13
        /// </summary>
        /// <param name="oCell">Cell控件</param>
        /// <param name="reportRCList">行列结构集合</param>
        /// <param name="reportFilterList">过滤集合</param>
        /// <returns>清除后cell文件</returns>
        public object SetGeneralReport(object oCell, IList<ReportrcInfo> reportRCList, IList<ReportFilterInfo> reportFilterList, ReportSetInfo reportSet, IList<ReportCellInfo> reportCellList)
        {
            try
            {
                // Same sequence as the complex report, without sorting; the Report is built from
                // the settings only and gets the row and column list in the call.
                NewCell();
                cell.CreateControl();
                FormListDao.Instance.CellLogin(ref cell);
                cell.ReadFromBuffer(oCell);

                Report report = new Report(reportSet);
                report.SetGeneralReport(ref cell, reportRCList, reportFilterList, null, null);
                cell.CalculateSheet(0);

                object buffer = null;
                cell.SaveToBuffer(ref buffer);
                return buffer;
            }
            catch (WarningException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new WarningException("明细报表处理过程发生错误", ex);
            }
            finally
            {
                Dispose();
            }
        }
        /// <summary>保存报表(明细报表)
        /// 创建日期：2009-10-16
        /// </summary>
        /// <param name="form">表单信息</param>
        /// <param name="formCell">cell流</param>
        /// <param name="reportRcList">行列结构</param>
        /// <param name="reportFilterList">过滤</param>
        /// <param name="reportFilterrtList">过滤运行时</param>
        /// <param name="reportSet">报表设置</param>
        /// <param name="reportCellList">报表文字</param>
        /// <returns>保存成功，返回true；反之，返回false</returns>
        public bool SaveGeneralReport(FormListInfo form, FormCellInfo formCell, IList<ReportrcInfo> reportRcList, IList<ReportFilterInfo> reportFilterList,
            IList<ReportFilterrtInfo> reportFilterrtList, ReportSetInfo reportSet, IList<ReportCellInfo> reportCellList)
        {
            // A detail report is saved as a complex report with no value definitions.
            return SaveComplexReport(form, formCell, reportRcList, reportFilterList, reportFilterrtList, null, reportSet, reportCellList);
        }

        /// <summary>保存报表(复合报表)
        /// 创建日期：2009-10-16
        /// </summary>
        /// <param name="form">表单信息</param>
        /// <param name="formCell">cell流</param>
        /// <param name="reportRcList">行列结构</param>
        /// <param name="reportFilterList">过滤</param>
        /// <param name="reportFilterrtList">过滤运行时</param>
        /// <param name="reportValueList">值域</param>
        /// <param name="reportSet">报表设置</param>
        /// <param name="reportCellList">报表文字</param>
        /// <returns>保存成功，返回true；反之，返回false</returns>
        public bool SaveComplexReport(FormListInfo form, FormCellInfo formCell, IList<ReportrcInfo> reportRcList, IList<ReportFilterInfo> reportFilterList,
            IList<ReportFilterrtInfo> reportFilterrtList, IList<ReportValueInfo> reportValueList, ReportSetInfo reportSet, IList<ReportCellInfo> reportCellList)
        {
            //表单名不能重复
            if (FormListDao.Instance.ExistFormName(form.Bpid, form.FormName, form.Id))
            {
                // A duplicate form name in the package aborts before the value check and before
                // any write.
                throw new WarningException("表单名已存在，请修改！");
            }
            //检查自定义问题
            ReportDao.Instance.CheckCustomType(reportValueList);
            FormListInfo oldForm = FormListDao.Instance.Get(form.Id); //表单对象
            // Reports store the sheet as received, so TempFile is simply InitTemp, with no Cell
            // processing.
            formCell.TempFile = formCell.InitTemp;
            if (oldForm == null) //新建表单
            {
                try
                {
                    // A new report inserts the form, cell, structure, filters, runtime filters,
                    // values, settings and text; a failure calls Clear on FormListDao and keeps
                    // the original message.
                    form.CreateTime = DateTime.Now;
                    FormListDao.Instance.AddItem(form);
                    FormCellDao.Instance.AddItem(formCell);
                    ReportRCDao.Instance.AddItem(reportRcList);
                    ReportFilterDao.Instance.AddItem(reportFilterList);
                    ReportFilterRTDao.Instance.AddItem(reportFilterrtList);
                    ReportValueDao.Instance.AddItem(reportValueList);
                    ReportSetDao.Instance.AddItem(reportSet);
                    ReportCellDao.Instance.AddItem(reportCellList);

                }
                catch (Exception ex)
                {
                    FormListDao.Instance.Clear();
                    throw new WarningException(ex.Message, ex);
                }
            }
            else //如果是已有表单则先修改
            {
                //修改表单映射数据
                oldForm = FormListDao.Instance.UpdateChange(oldForm, form);
                FormListDao.Instance.Update(oldForm);
                FormCellInfo feGet = FormCellDao.Instance.Get(formCell.Id);
                if (feGet == null)
                {
                    FormCellDao.Instance.AddItem(formCell);
                }
                else
                {
                    feGet = FormCellDao.Instance.UpdateChange(feGet, formCell);
                    FormCellDao.Instance.Update(feGet);
                }

                //修改行列结构
                IList<ReportrcInfo> reportRowListTED
                    = ReportRCDao.Instance.GetListByFormId(form.Id);
                IList<ReportrcInfo> addRow = new List<ReportrcInfo>();
                IList<ReportrcInfo> modifyRow = new List<ReportrcInfo>();
                IList<ReportrcInfo> deleteRow = new List<ReportrcInfo>();
                // Rows and columns are matched by Id into add, modify and delete lists; a null
                // list leaves all stored entries in place.
                if (reportRcList != null)
                {
                    for (int i = 0; i < reportRcList.Count; i++)
                    {
                        bool empty = false;
                        for (int j = 0; j < reportRowListTED.Count; j++)
                        {
                            if (reportRowListTED[j].Id == reportRcList[i].Id)
                            {
                                reportRowListTED[j]
                                    = ReportRCDao.Instance.UpdateChange(reportRowListTED[j],
                                                                        reportRcList[i]);
                                modifyRow.Add(reportRowListTED[j]);
                                reportRowListTED.Remove(reportRowListTED[j]);
                                empty = true;
                                break;
                            }
                        }
                        if (!empty)
                            addRow.Add(reportRcList[i]);
                    }
                    for (int j = 0; j < reportRowListTED.Count; j++)
                    {
                        deleteRow.Add(reportRowListTED[j]);
                    }
                }



                //修改过滤
                IList<ReportFilterInfo> reportFilterTED
                    = ReportFilterDao.Instance.GetListByFormId(form.Id);
                IList<ReportFilterInfo> addFilter = new List<ReportFilterInfo>();
                IList<ReportFilterInfo> modifyFilter = new List<ReportFilterInfo>();
                IList<ReportFilterInfo> deleteFilter = new List<ReportFilterInfo>();
                // Design-time filters use the same Id matching.
                if (reportFilterList != null)
                {
                    for (int i = 0; i < reportFilterList.Count; i++)
                    {
                        bool empty = false;
                        for (int j = 0; j < reportFilterTED.Count; j++)
                        {
                            if (reportFilterTED[j].Id == reportFilterList[i].Id)
                            {
                                reportFilterTED[j]
                                    = ReportFilterDao.Instance.UpdateChange(reportFilterTED[j],
                                                                    reportFilterList[i]);
                                modifyFilter.Add(reportFilterTED[j]);
                                reportFilterTED.Remove(reportFilterTED[j]);
                                empty = true;
                                break;
                            }
                        }
                        if (!empty)
                            addFilter.Add(reportFilterList[i]);
                    }
                    for (int j = 0; j < reportFilterTED.Count; j++)
                    {
                        deleteFilter.Add(reportFilterTED[j]);
                    }
                }



                //修改过滤运行时
                IList<ReportFilterrtInfo> reportFilterrtTED
                    = ReportFilterRTDao.Instance.GetListByFormId(form.Id);
                IList<ReportFilterrtInfo> addFilterrt = new List<ReportFilterrtInfo>();
                IList<ReportFilterrtInfo> modifyFilterrt = new List<ReportFilterrtInfo>();
                IList<ReportFilterrtInfo> deleteFilterrt = new List<ReportFilterrtInfo>();
                // Runtime filters use the same Id matching; DeleteFieldGroup checks these before a
                // field group can be removed.
                if (reportFilterrtList != null)
                {
                    for (int i = 0; i < reportFilterrtList.Count; i++)
                    {
                        bool empty = false;
                        for (int j = 0; j < reportFilterrtTED.Count; j++)
                        {
                            if (reportFilterrtTED[j].Id == reportFilterrtList[i].Id)
                            {
                                reportFilterrtTED[j]
                                    = ReportFilterRTDao.Instance.UpdateChange(reportFilterrtTED[j],
                                                                    reportFilterrtList[i]);
                                modifyFilterrt.Add(reportFilterrtTED[j]);
                                reportFilterrtTED.Remove(reportFilterrtTED[j]);
                                empty = true;
                                break;
                            }
                        }
                        if (!empty)
                            addFilterrt.Add(reportFilterrtList[i]);
                    }
                    for (int j = 0; j < reportFilterrtTED.Count; j++)
                    {
                        deleteFilterrt.Add(reportFilterrtTED[j]);
                    }
                }

                //修改值域
                IList<ReportValueInfo> reportValueTED
                    = ReportValueDao.Instance.GetListByFormId(form.Id);
                IList<ReportValueInfo> addValue = new List<ReportValueInfo>();
                IList<ReportValueInfo> modifyValue = new List<ReportValueInfo>();
                IList<ReportValueInfo> deleteValue = new List<ReportValueInfo>();
                // Value definitions use the same Id matching; detail reports pass null, which
                // keeps any stored values.
                if (reportValueList != null)
                {
                    for (int i = 0; i < reportValueList.Count; i++)
                    {
                        bool empty = false;
                        for (int j = 0; j < reportValueTED.Count; j++)
                        {
                            if (reportValueTED[j].Id == reportValueList[i].Id)
                            {
                                reportValueTED[j]
                                    = ReportValueDao.Instance.UpdateChange(reportValueTED[j],
                                                                    reportValueList[i]);
                                modifyValue.Add(reportValueTED[j]);
                                reportValueTED.Remove(reportValueTED[j]);
                                empty = true;
                                break;
                            }
                        }
                        if (!empty)
                            addValue.Add(reportValueList[i]);
                    }
                    for (int j = 0; j < reportValueTED.Count; j++)
                    {
                        deleteValue.Add(reportValueTED[j]);
                    }
                }



                //修改报表设置
                ReportSetInfo reportSetInfo = ReportSetDao.Instance.GetByFormId(form.Id);
                // Existing settings are merged now and updated inside the try below; missing
                // settings are inserted at once, outside it.
                if (reportSetInfo != null)
                {
                    reportSetInfo = ReportSetDao.Instance.UpdateChange(reportSetInfo, reportSet);
                }
                else
                {
                    ReportSetDao.Instance.AddItem(reportSet);
                }



                //修改报表文字
                IList<ReportCellInfo> reportCellListTED
                    = ReportCellDao.Instance.GetListByFormId(form.Id);
                IList<ReportCellInfo> addCell = new List<ReportCellInfo>();
                IList<ReportCellInfo> modifyCell = new List<ReportCellInfo>();
                IList<ReportCellInfo> deleteCell = new List<ReportCellInfo>();
                // Report text cells use the same Id matching.
                if (reportCellList != null)
                {
                    for (int i = 0; i < reportCellList.Count; i++)
                    {
                        bool empty = false;
                        for (int j = 0; j < reportCellListTED.Count; j++)
                        {
                            if (reportCellListTED[j].Id == reportCellList[i].Id)
                            {
                                reportCellListTED[j]
                                    = ReportCellDao.Instance.UpdateChange(reportCellListTED[j],
                                                                    reportCellList[i]);
                                modifyCell.Add(reportCellListTED[j]);
                                reportCellListTED.Remove(reportCellListTED[j]);
                                empty = true;
                                break;
                            }
                        }
                        if (!empty)
                            addCell.Add(reportCellList[i]);
                    }
                    for (int j = 0; j < reportCellListTED.Count; j++)
                    {
                        deleteCell.Add(reportCellListTED[j]);
                    }
                }
                try
                {
                    //增加、删除和修改顺序不能错
                    ReportRCDao.Instance.AddItem(addRow);
                    ReportFilterDao.Instance.AddItem(addFilter);
                    ReportFilterRTDao.Instance.AddItem(addFilterrt);
                    ReportValueDao.Instance.AddItem(addValue);
                    ReportCellDao.Instance.AddItem(addCell);

                    ReportRCDao.Instance.Update(modifyRow);
                    ReportFilterDao.Instance.Update(modifyFilter);
                    ReportFilterRTDao.Instance.Update(modifyFilterrt);
                    ReportValueDao.Instance.Update(modifyValue);
                    if (reportSetInfo != null)
                    {
                        ReportSetDao.Instance.Update(reportSetInfo);
                    }
                    ReportCellDao.Instance.Update(modifyCell);

                    ReportRCDao.Instance.Delete(deleteRow);
                    ReportFilterDao.Instance.Delete(deleteFilter);
                    ReportFilterRTDao.Instance.Delete(deleteFilterrt);
                    ReportValueDao.Instance.Delete(deleteValue);
                    ReportCellDao.Instance.Delete(deleteCell);
                }
                catch (Exception ex)
                {
                    FormListDao.Instance.Clear();
                    throw new WarningException(ex.Message, ex);
                }
            }
            //生成权限
            try
            {
                // Report permissions are generated from the package and form only; a failure is
                // logged and the save still returns true.
                IRight right = new Right();
                string businessName = BusinessPackageDao.Instance.Get(form.Bpid).BusinessName;
                right.SaveReportRights(form.Bpid, businessName, form.Id, form.FormName);
            }
            catch (Exception ex)
            {
                log.Warn("生成报表权限时失败！", ex);
            }
            return true;
        }

        #endregion

        #region IBill 成员
        /// <summary>取字段组集合
        /// 创建日期：2009-12-3
        /// </summary>
        /// <param name="fieldGroupId">字段组Id</param>
        /// <returns>字段组集合</returns>
        public IList<FieldGroupSetInfo> GetListFieldGroupSet(Guid fieldGroupId)
        {
            // Pass-through to FieldGroupDao for the members of one field group.
            return FieldGroupDao.Instance.GetListFieldGroupSet(fieldGroupId);
        }
        /// <summary>按表取字段组集合
        /// 创建日期：2009-12-3
        /// </summary>
        /// <param name="tablieId">表Id</param>
        /// <returns>数据表</returns>
        public IList<FieldGroupInfo> GetFieldGroupListByTableId(Guid tablieId)
        {
            // The table's field Ids become a quoted list such as 'id1','id2'; a table without
            // fields passes an empty string.
            StringBuilder fieldIds = new StringBuilder();
            IList<FieldMapInfo> fieldList = FieldMapDao.Instance.GetListByTableId(tablieId);
            foreach (FieldMapInfo item in fieldList)
            {
                if (fieldIds.Length > 0)
                {
                    fieldIds.Append(",");
                }
                fieldIds.Append("'" + item.Id + "'");
            }
            return FieldGroupDao.Instance.GetListByField(fieldIds.ToString());
        }

        /// <summary>保存字段组
        /// 创建日期：2009-12-2
        /// </summary>
        /// <param name="item">字段组</param>
        /// <param name="fieldGroupSetList">字段组集合</param>
        public void Save(FieldGroupInfo item, IList<FieldGroupSetInfo> fieldGroupSetList)
        {
            // Pass-through that saves the group together with its member list.
            FieldGroupDao.Instance.Save(item, fieldGroupSetList);
        }
        /// <summary>删除字段组
        /// 创建日期：2009-12-3
        /// </summary>
        /// <param name="fieldGroupId">字段组Id</param>
        public void DeleteFieldGroup(Guid fieldGroupId)
        {
            // A group still used by a report row or column, or by a runtime filter, cannot be
            // deleted; the row and column check runs first, so its message wins when both apply.
            IList<ReportrcInfo> reportRC = ReportRCDao.Instance.GetListByFieldGroup(fieldGroupId);
            if (reportRC.Count > 0)
            {
                throw new WarningException("此分组已被使用不能删除，请在报表行列区去除使用并保存后再来！");
            }
            IList<ReportFilterrtInfo> reportFilterRT = ReportFilterRTDao.Instance.GetListByFieldGroup(fieldGroupId);
            if (reportFilterRT.Count > 0)
            {
                throw new WarningException("此分组已被使用不能删除，请在报表运行条件区去除使用并保存后再来！");
            }
            FieldGroupDao.Instance.DeleteGetObject("Id", fieldGroupId);
        }

        #endregion
        #region IBill 成员
        /// <summary>取控件定义器
        /// 创建日期：2009-12-26
        /// </summary>
        /// <param name="formId">表单Id</param>
        /// <returns>数据集合</returns>
        public IList<CellTypeInfo> GetCellTypeList(Guid formId)
        {
            // All cell type definitions of the form, looked up by the Formid property.
            return CellTypeDao.Instance.GetListByPropertyValue("Formid", formId);
        }
        #endregion

        #region IBill 成员
        /// <summary>获取数据项转换类型的值
        /// 创建日期：2010-2-3
        /// </summary>
        /// <param name="fieldId">数据项Id</param>
        /// <param name="cellType">转换类型</param>
        /// <returns>
        ///     0:为数据一致可转换
        ///     3:为数据不为日期
        ///     4:为数据不为浮点
        ///     5:为数据不为整数
        ///     6:为精度丢失，如果选择转换则为精度损失
        ///     7:数据表数据不为空；
        ///     </returns>
        public int ConvertTypeCheck(Guid fieldId, string cellType)
        {
            // Returns -1 when the field is unknown; otherwise the field's own table Id is used for
            // the DAO check, whose codes are listed above.
            FieldMapInfo fieldItem = FieldMapDao.Instance.Get(fieldId);
            if (fieldItem == null)
            {
                return -1;
            }
            return TableMapDao.Instance.ConvertTypeCheck(fieldItem.Tableid, fieldId, cellType);
        }
        /// <summary>获取数据项转换类型的值
        /// 创建日期：2010-2-3
        /// </summary>
        /// <param name="tableId">表Id</param>
        /// <param name="fieldId">数据项Id</param>
        /// <param name="cellType">转换类型</param>
        /// <returns>
        ///     0:为数据一致可转换
        ///     3:为数据不为日期
        ///     4:为数据不为浮点
        ///     5:为数据不为整数
        ///     6:为精度丢失，如果选择转换则为精度损失
        ///     7:数据表数据不为空；
        ///     </returns>
        public int ConvertTypeCheck(Guid tableId, Guid fieldId, string cellType)
        {
            // Same check as the overload above, with the table Id supplied by the caller instead
            // of looked up.
            return TableMapDao.Instance.ConvertTypeCheck(tableId, fieldId, cellType);
        }
        #endregion

        #region IBill 成员
        /// <summary>检查表单名是否存在
        /// 创建日期：2010-2-2
        /// </summary>
        /// <param name="formName">表单名</param>
        /// <param name="formId">表单Id</param>
        /// <returns>true存在</returns>
        public bool ExistFormName(string formName, Guid formId)
        {
            // Guid.Empty is passed as the package Id; the other callers pass the real package Id.
            return FormListDao.Instance.ExistFormName(Guid.Empty, formName, formId);
        }
        #endregion

        #region IBill 成员
        /// <summary>检查自定义下拉列表是否可以转换为树形
        /// 创建日期：2010-2-2
        /// </summary>
        /// <param name="userFun">函数信息</param>
        /// <param name="ddlType">下拉列表类型</param>
        /// <returns>0正常，-1未找到数据，1数据表型数据不能转树,2规则型转换树</returns>
        public MessageInfo ConvertDropDownListType(UserFunctionsInfo userFun, DropDownListType ddlType)
        {
            // Returns an empty MessageInfo when the conversion is allowed. WarnNo is -1 when the
            // source is missing, 1 when a list source would become a tree, and 2 when a fixed tree
            // specification would become a list.
            MessageInfo message = new MessageInfo();
            // Any Source value other than Table is treated as a data specification and looked up
            // through ReferDao.
            if (userFun.Source == (short)FromItemSourceType.Table) //数据表
            {
                TableMapInfo tm = TableMapDao.Instance.Get(userFun.SourceId);
                if (tm == null)
                {
                    message.WarnNo = -1;
                    message.WarnContent = "数据表未找到！";
                    return message;
                }
                switch (ddlType)
                {
                    case DropDownListType.OneListToTree:
                        // A table with DefineType 0 is list-shaped and cannot become a tree;
                        // converting a tree to a list is always allowed for tables.
                        if (tm.DefineType == 0)
                        {
                            message.WarnNo = 1;
                            message.WarnContent = "数据源为列表型不能转为树型！";
                        }
                        break;
                    case DropDownListType.TreeToOneList:
                        break;
                    default:
                        break;
                }
            }
            else //数据规范
            {
                ReferInfo refer = ReferDao.Instance.Get(userFun.SourceId);
                if (refer == null)
                {
                    message.WarnNo = -1;
                    message.WarnContent = "数据规范未找到！";
                    return message;
                }
                switch (ddlType)
                {
                    case DropDownListType.OneListToTree:
                        if (refer.DefineType == 0)
                        {
                            message.WarnNo = 1;
                            message.WarnContent = "数据源为列表型不能转为树型！";
                        }
                        break;
                    case DropDownListType.TreeToOneList:
                        // Only a FixedReference source that is tree-shaped (DefineType not 0)
                        // blocks conversion to a list.
                        if (refer.SourceType == (short)EnumDataUnionSourceType.FixedReference && refer.DefineType != 0)
                        {
                            message.WarnNo = 2;
                            message.WarnContent = "数据源为固定树型业务规范不能转为列表型！";
                        }
                        break;
                    default:
                        break;
                }
            }
            return message;
        }
        #endregion
        #region IBill 成员

        /// <summary>
        /// Checks before fields are made unique. A unique but not-required field sets a message and
        /// keeps going, so a later message can replace it. An unsaved unique field or an unsaved
        /// table returns at once, and existing duplicate data sets WarnNo 1.
        /// </summary>
        public MessageInfo CheckOnlyOrMust(IList<FieldMapInfo> fieldMap, TableMapInfo tableMap)
        {
            MessageInfo message = new MessageInfo();
            foreach (FieldMapInfo item in fieldMap)
            {
                if (item.IsPk == 1)
                {
                    if (item.IsNull == 0)
                    {
                        message.WarnContent = "唯一数据项[" + item.Name + "]必须为必填！";
                    }
                    if (FieldMapDao.Instance.Get(item.Id) == null)
                    {
                        message.WarnContent = "数据项[" + item.Name + "]未保存！";
                        return message;
                    }
                }
            }
            if (TableMapDao.Instance.Get(tableMap.Id) == null)
            {
                message.WarnContent = "数据表未保存！";
                return message;
            }
            // Only this table's unique, non-calculated fields are checked against the stored rows
            // of its physical table.
            if (!SqlBasic.CheckFieldOnly(tableMap.TrueName, fieldMap.Where(f => f.Tableid == tableMap.Id && f.IsPk == 1 && f.IsCalculate == 0).ToList()))
            {
                message.WarnContent = "数据不唯一，不能修改为唯一数据项；";
                message.WarnNo = 1;
            }
            return message;
        }
        #endregion

        #region IBill 成员

        /// <summary>导出业务包
        /// 创建时间：2010-8-31
        /// </summary>
        /// <param name="bpId">业务包guid</param>
        /// <param name="expFile">目标文件名</param>
        public void ExpBusinessPackage(Guid bpId, string expFile)
        {
            // Pass-through to the export of one package into expFile.
            Dao.ExpTableDao.Instance.ExpBusinessPackage(bpId, expFile);
        }

        /// <summary>导入业务包
        /// 创建时间：2010-83-1
        /// </summary>
        /// <param name="impFile">文件名</param>
        public void ImpBusinessPackage(string impFile)
        {
            // Pass-through to the import from impFile.
            Dao.ExpTableDao.Instance.ImpBusinessPackage(impFile);
        }
        #endregion

        #region 内部方法

        /// <summary>判断是否为管理员
        /// 创建日期：2008-3-4
        /// </summary>
        /// <param name="personId">人员Id</param>
        /// <returns>true为管理员</returns>
        private bool IsAdmin(Guid personId)
        {
            // A new Person is built for every call; the comparison with "admin" is exact and
            // case-sensitive.
            IPerson person = new Person(personId);
            if (person.CurrentInstanceInfo.UserLogin == "admin")
            {
                return true;
            }
            return false;
        }
        /// <summary>取系统
        /// 创建日期：2008-3-4
        /// </summary>
        /// <param name="personId">人员Id</param>
        /// <returns>系统</returns>
        private ISystem GetSys(Guid personId)
        {
            // Builds the system object for the person through SysFactory.CreatSystem.
            ISystem sys = null; //由状态模式替代 current
            if (sys == null)
            {
                ISystemFactory stFactory = new SysFactory();
                sys = stFactory.CreatSystem(personId);
            }
            else if (sys.CurrentUser.CurrentInstanceInfo.Userid != personId)
            {
                ISystemFactory stFactory = new SysFactory();
                sys = stFactory.CreatSystem(personId);

            }
            return sys;
        }

        #endregion

        #region 日志
        /// <summary>
        /// One static log4net logger for the Bill type, shared by every instance and used by all
        /// methods above.
        /// </summary>
        private static readonly log4net.ILog log
 = log4net.LogManager.GetLogger(typeof(Bill));
        #endregion
    }
}
