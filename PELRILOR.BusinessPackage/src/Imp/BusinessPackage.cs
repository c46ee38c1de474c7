/*
 * Implements the business package services on top of a shared BusinessPackageDao: generic CRUD
 * wrappers, a permission-filtered package list for a user, an upsert of a package with its
 * arguments, and a cascading delete. Save chooses add or update by looking the id up. It then
 * diffs the incoming arguments against the stored ones into add, update and delete batches, and
 * finally regenerates package rights. Delete removes refers, views, forms, code rules and
 * arguments before the package row, and calls Dal.Clear() on any failure before rethrowing. The
 * DAO is static and shared, while the current package is held per instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.Common;
using PELRILOR.Common.Exceptions;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Imp;
using PELRILOR.DataAccess;
using PELRILOR.BusinessPackage.Dao;
using System.ServiceModel;
using System.EnterpriseServices;
using log4net;


namespace PELRILOR.BusinessPackage.Imp
{
    [Transaction(TransactionOption.Required)]
    public class BusinessPackage : MarshalByRefObject, IBusinessPackage,IBaseBusinessPackage
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(BusinessPackage));
        #region 业务代码

        /// <summary>
        /// Static, so every instance and call goes through this one DAO singleton; all the CRUD
        /// wrappers below delegate straight to it.
        /// </summary>
        private static BusinessPackageDao Dal = BusinessPackageDao.Instance;

        #region 基本操作

        /// <summary>
        /// 获取集合
        /// </summary>
        /// <param name="propertyName">属性名称</param>
        /// <param name="propertyValue">属性参数</param>
        public IList<BusinessPackageInfo> GetList(string propertyName, Object propertyValue)
        {
            return Dal.GetListByPropertyValue(propertyName, propertyValue);
        }

        /// <summary>
        /// 获取详细信息
        /// </summary>
        /// <param name="propertyName">属性名称</param>
        /// <param name="propertyValue">属性参数</param>
        public BusinessPackageInfo GetInfo(string propertyName, Object propertyValue)
        {
            return Dal.Get(propertyName, propertyValue);
        }

        /// <summary>
        /// Holds the package last loaded by getInstance or assigned through CurrentInstanceInfo; it
        /// belongs to this object only.
        /// </summary>
        private BusinessPackageInfo _BusinessPackage;
        public BusinessPackageInfo CurrentInstanceInfo
        {
            get
            {
                return _BusinessPackage;
            }
            set
            {
                _BusinessPackage = value;
            }
        }

        /// <summary>
        /// Loads by id and stores the result as the current instance, so CurrentInstanceInfo always
        /// reflects the last lookup, including a null result (which Save below treats as "not
        /// stored").
        /// </summary>
        public BusinessPackageInfo getInstance(Object Id)
        {
            _BusinessPackage = Dal.Get(Id);
            return _BusinessPackage;
        }

        public void Add(BusinessPackageInfo item)
        {
            Dal.AddItem(item);
        }

        public void Save(BusinessPackageInfo item)
        {
            Dal.Save(item);
        }

        public void Remove(BusinessPackageInfo item)
        {
            Dal.Delete(item);
        }

        public void Add(IEnumerable<BusinessPackageInfo> items)
        {
            Dal.AddItem(items);
        }

        public void Save(IEnumerable<BusinessPackageInfo> items)
        {
            Dal.Save(items);
        }

        public void Remove(IEnumerable<BusinessPackageInfo> items)
        {
            Dal.Delete(items);
        }
        public IList<BusinessPackageInfo> GetAll()
        {
            return Dal.GetAll();
        }

        public void Update(BusinessPackageInfo item)
        {
            Dal.Update(item);
        }

        public void Update(IEnumerable<BusinessPackageInfo> data)
        {
            Dal.Update(data);
        }

        #endregion

        /// <summary>
        /// 业务包，管理业务包（帮助文档14.1节）
        /// </summary>
        /// <param name="userid">用户Id</param>
        public IList<BusinessPackageInfo> GetListByUserId(Guid userid)
        {
            // Builds the user's system context so its certificate can be asked about rights on
            // each package.
            ISystemFactory sf = new SysFactory();
            ISystem sys = sf.CreatSystem(userid);
            // Starts from every package and removes those the user may not design; a user with
            // PackageDesign on no package gets an empty list.
            IList<BusinessPackageInfo> bl = Dal.GetAll();


            // Enumerates a ToList copy because removing from bl while enumerating bl itself would
            // invalidate the enumerator.
            foreach (BusinessPackageInfo item in bl.ToList())
            {
                if (!sys.Certificate.hasRight(item.Id, Rights.PackageDesign))
                {
                    bl.Remove(item);
                }
            }
            return bl;

        }

        /// <summary>
        /// Reads arguments straight from BusinessArgDao by package id, not through Dal.
        /// </summary>
        public IList<BusinessArgInfo> GetListBPArgByBpId(Guid bpid)
        {
            return BusinessArgDao.Instance.GetListByBpId(bpid);
        }

        public void Save(BusinessPackageInfo businessPackage,IList<BusinessArgInfo> businessArgList)
        {
            
            // An empty id marks a new package. Giving it a fresh id first makes the lookup below
            // miss, so it takes the add path, and lets SavePakageRights run with a real id.
            if (businessPackage.Id == Guid.Empty)
            {
                businessPackage.Id = Guid.NewGuid();
            }
            // Add or update depends only on whether a stored row exists, so a caller-supplied id
            // that is not yet stored is also treated as new.
            BusinessPackageInfo oldobj = Dal.Get(businessPackage.Id);
            if (oldobj == null)//add
            {
                this.Add(businessPackage);
                // On the add path the argument list is inserted as given, with no diffing, since
                // nothing is stored for this package yet.
                BusinessArgDao.Instance.AddItem(businessArgList);
            }
            else//update
            {
                // UpdateChange receives the stored object and the incoming one; its result is what
                // gets written by this.Update below.
                oldobj = Dal.UpdateChange(oldobj, businessPackage);

                IList<BusinessArgInfo> oldlist = BusinessArgDao.Instance.GetListByBpId(businessPackage.Id);
                IList<BusinessArgInfo> addlist = new List<BusinessArgInfo>();
                IList<BusinessArgInfo> updatelist = new List<BusinessArgInfo>();
                IList<BusinessArgInfo> deletelist = new List<BusinessArgInfo>();
                // When businessArgList is null, no diff is built and all stored arguments stay
                // untouched. An empty list, by contrast, skips the matching loop and sends every
                // stored argument to deletelist.
                if (businessArgList != null)
                {
                    for (int i = 0; i < businessArgList.Count; i++)
                    {
                        bool isExist = false;
                        // Matches by argument id. A match is merged, queued for update and removed
                        // from oldlist, so afterwards oldlist holds exactly the stored arguments
                        // that have no incoming counterpart.
                        for (int j = 0; j < oldlist.Count; j++)
                        {
                            if (oldlist[j].Id.Equals(businessArgList[i].Id))//update
                            {

                                oldlist[j] = BusinessArgDao.Instance.UpdateChange(oldlist[j], businessArgList[i]);
                                updatelist.Add(oldlist[j]);
                                // The break right after this removal means the shifted indices of
                                // oldlist are never revisited in this inner loop.
                                oldlist.Remove(oldlist[j]);
                                isExist = true;
                                break;
                            }
                        }
                        if (!isExist)//add
                        {
                            addlist.Add(businessArgList[i]);
                        }
                    }
                    // Whatever is left in oldlist is deleted. For example, stored {A,B,C} and
                    // incoming {B,D} give updatelist {B}, addlist {D} and deletelist {A,C}.
                    for (int k = 0; k < oldlist.Count; k++)
                    {
                        deletelist.Add(oldlist[k]);
                    }
                }
                // The package row and the three argument batches are written only after the whole
                // diff is built.
                this.Update(oldobj);
                BusinessArgDao.Instance.AddItem(addlist);
                BusinessArgDao.Instance.Update(updatelist);
                BusinessArgDao.Instance.Delete(deletelist);
            }
            try
            {
                // Rights are regenerated on both the add and update paths from the package id and
                // name, after the package and arguments have already been written. Any failure
                // here is rethrown as a WarningException with the original as its inner exception.
                IRight irs = new Right();
                irs.SavePakageRights(businessPackage.Id, businessPackage.BusinessName);
            }
            catch (Exception ex)
            {
                throw new WarningException("业务包权限生成失败！", ex);
            }
        }

        public void Delete(Guid bpid)
        {
            try
            {
                // For each refer of the package, its user functions are removed before the refer
                // row itself.
                IList<ReferInfo> referlist = ReferDao.Instance.GetListByBusinessPackage(bpid);
                foreach (ReferInfo item in referlist)
                {
                    UserFunctionsDao.Instance.DeleteUserFunction(item.Id);
                    ReferDao.Instance.Delete(item.Id);
                }
                // Views of the package are dropped one at a time by id.
                IList<TableMapInfo> tableList = TableMapDao.Instance.GetBusinessPackageView(bpid);
                foreach (TableMapInfo u in tableList)
                {
                    TableMapDao.Instance.DeleteView(u.Id);
                }
                // User functions of all the package's forms are deleted in one pass, and the forms
                // themselves in a second pass below.
                IList<FormListInfo> formlist = FormListDao.Instance.GetListByBpid(bpid);
                foreach (FormListInfo item in formlist)
                {
                    UserFunctionsDao.Instance.DeleteUserFunction(item.Id);
                }
                foreach (FormListInfo item in formlist)
                {
                    FormListDao.Instance.DeleteForm(item.Id);
                }
                IList<CodeRuleInfo> codeRuleList = CodeRuleDao.Instance.GetListByBpid(bpid);
                foreach (CodeRuleInfo item in codeRuleList)
                {
                    CodeRuleDao.Instance.Delete(item.Id);
                }
                // Arguments are deleted by their IdComposite_Bpid property and the package by its
                // Id, as the last step after all dependent rows.
                BusinessArgDao.Instance.DeleteGetObject("IdComposite_Bpid", bpid);
                Dal.DeleteGetObject("Id", bpid);
            }
            catch (WarningException ex)
            {
                // Dal.Clear() runs before the rethrow on both catch paths, so the DAO is cleared
                // before the caller sees the error. WarningExceptions from the steps above keep
                // their own message.
                Dal.Clear();
                throw ex;
            }
            catch (Exception ex)
            {
                // Any other exception is wrapped in a WarningException with a fixed message and
                // keeps the original as its inner exception.
                Dal.Clear();
                throw new WarningException("业务包删除失败！", ex);
            }
        }
        /// <summary>
        /// 判断业务包名称是否存在（帮助文档：3.2.1）
        /// </summary>
        /// <param name="bpName">业务包名称</param>
        /// <param name="bpId">业务包Id</param>
        public bool ExistBPName(string bpName, Guid bpId)
        {
            // Uses the same DAO singleton as Dal and passes the package id along with the name.
            return BusinessPackageDao.Instance.ExistBPName(bpName, bpId);
        }
        #endregion
    }
}
