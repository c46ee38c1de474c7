/*
 * Persists per-user, per-form column layout records such as width, order, sort, filter and
 * visibility. The batch Save loads the stored rows for one user and form and matches the incoming
 * items to them by Id. It then sorts the rows into delete, update and add lists and applies the
 * three lists in that order. UpdateChange copies every layout field from an incoming item onto a
 * loaded one, and both Save overloads call it. If the batch step fails, the shared instance is
 * cleared and the error is rethrown as a WarningException.
 */
using System;
using System.Collections.Generic;
using PELRILOR.Common.Exceptions;
using PELRILOR.DataAccess;
using PELRILOR.Model;
using NHibernate.Criterion;

namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary>
    /// 页面格式定义数据操作
    /// </summary>
    public class PageLayoutDao : DataAccess<PageLayoutInfo>
    {
        /// <summary>
        /// 与Dao交互
        /// </summary>
        public static readonly PageLayoutDao Instance = new PageLayoutDao();

        /// <summary>
        /// 构造函数
        /// </summary>
        private PageLayoutDao()
        { }

        /// <summary>
        /// 获取用户某表单上的列定义
        /// </summary>
        /// <param name="userId">用户Id</param>
        /// <param name="formId">表单Id</param>
        /// <returns></returns>
        public IList<PageLayoutInfo> GetListByFormId(Guid userId, Guid formId)
        {
            return GetListByPropertyValue("UserId", userId, "FormId", formId);
        }

        /// <summary>
        /// 保存一批用户列定义
        /// </summary>
        /// <param name="userId">用户Id</param>
        /// <param name="formId">表单Id</param>
        /// <param name="pageLayoutList">列定义列表</param>
        /// <returns></returns>
        public void Save(Guid userId, Guid formId, IList<PageLayoutInfo> pageLayoutList)
        {
            IList<PageLayoutInfo> addPageLayoutList = new List<PageLayoutInfo>();
            IList<PageLayoutInfo> deletePageLayoutList = new List<PageLayoutInfo>();
            IList<PageLayoutInfo> updateePageLayoutList = new List<PageLayoutInfo>();
            // Each matched row is removed from this list, so the rows left after the loop are
            // exactly the stored rows that have no incoming counterpart.
            IList<PageLayoutInfo> pageLayoutInfos = GetListByFormId(userId, formId);

            for (int i = 0; i < pageLayoutList.Count; i++)
            {
                bool isExist = false;
                for (int j = 0; j < pageLayoutInfos.Count; j++)
                {
                    // Matching is by Id alone. Example: stored {A,B,C} and incoming {B,D} give B
                    // updated, D added, and A and C deleted.
                    if (pageLayoutInfos[j].Id == pageLayoutList[i].Id)
                    {
                        pageLayoutInfos[j] = UpdateChange(pageLayoutInfos[j], pageLayoutList[i]);
                        updateePageLayoutList.Add(pageLayoutInfos[j]);

                        // Removing inside the j loop is only possible because the loop breaks at
                        // once, and it also means each stored row can be matched at most once.
                        pageLayoutInfos.Remove(pageLayoutInfos[j]);
                        isExist = true;
                        break;
                    }
                }
                if (!isExist)
                {
                    addPageLayoutList.Add(pageLayoutList[i]);
                }
            }

            for (int i = 0; i < pageLayoutInfos.Count; i++)
            {
                deletePageLayoutList.Add(pageLayoutInfos[i]);
            }
            try
            {
                // Deletes run first, then updates, then inserts; an exception at any step skips
                // the remaining steps.
                Delete(deletePageLayoutList);
                Update(updateePageLayoutList);
                AddItem(addPageLayoutList);
            }
            catch (Exception ex)
            {
                Instance.Clear();
                // The original exception is kept as the inner exception of the WarningException.
                throw new WarningException("保存PageLayout失败！", ex);
            }          
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="item"></param>
        public override void Save(PageLayoutInfo item)
        {
            // Whether a row with this Id is already stored decides between an insert and an
            // update.
            PageLayoutInfo pageLayoutInfo = Get(item.Id);
            if (pageLayoutInfo == null)
            {
                AddItem(item);
            }
            else
            {
                pageLayoutInfo = UpdateChange(pageLayoutInfo, item);
                Update(item);
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sourceItem"></param>
        /// <param name="changeItem"></param>
        /// <returns></returns>
        public PageLayoutInfo UpdateChange(PageLayoutInfo sourceItem, PageLayoutInfo changeItem)
        {
            // Copies all twelve fields, Id included, onto the source object, mutating the caller's
            // reference, and returns that same object.
            sourceItem.Id = changeItem.Id;
            sourceItem.UserId = changeItem.UserId;
            sourceItem.FormId = changeItem.FormId;
            sourceItem.ColName = changeItem.ColName;
            sourceItem.OrderNo = changeItem.OrderNo;
            sourceItem.ColWidth = changeItem.ColWidth;
            sourceItem.SortType = changeItem.SortType;
            sourceItem.IsFilter = changeItem.IsFilter;
            sourceItem.FilterSign = changeItem.FilterSign;
            sourceItem.FilterValue1 = changeItem.FilterValue1;
            sourceItem.FilterValue2 = changeItem.FilterValue2;
            sourceItem.IsShow = changeItem.IsShow;


            return sourceItem;
        }
    }
}
