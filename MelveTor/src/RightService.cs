/*
 * Exposes one service over a tree of rights, their assignment to people, organizations, posts and
 * levels, form design views and data restrictions. Tree edits go through the static
 * Right.RightMap, shared by every instance of this class. Each batch changes the in-memory tree
 * and then calls Update, usually once after the loop. Lookups by code, full lists, switches and
 * every assignment call go to one Right object. Design views go to a RightDesignViwe and data
 * restrictions to a DataRestrict, and these methods only pass their arguments on.
 */
using System;
using System.Collections.Generic;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Imp;
using PELRILOR.SysManager.Model;
using System.Collections;
using PELRILOR.Common;

namespace MelveTor
{
    /// <summary>
    /// Each interface method is answered by one of the four collaborators set up in the
    /// constructor; the class itself keeps no other state.
    /// </summary>
    public class RightService : IRightService, IRightAssign, IDataRestrictService
    {
        /// <summary>
        /// Stores and loads design views keyed by form id; used only by the three design-view
        /// methods.
        /// </summary>
        IRightDesignView _desview;
        IRightAssign _assign;
        /// <summary>
        /// Answers getRightByCode, getAllRight, getRightBelongChilds and RightSwitch; tree methods
        /// use RightMap instead.
        /// </summary>
        IRight _right;
        /// <summary>
        /// Receives every DataRestrictInfo call and the data-right switch calls.
        /// </summary>
        IDataRestrict _dataRestrict;

        public RightService()
        {
            _desview = new RightDesignViwe();
            // One Right object is stored under both IRight and IRightAssign, so lookups and
            // assignments share a single instance.
            Right right = new Right();
            _right = right;
            _assign = right;
            _dataRestrict = new DataRestrict();
        }

        /// <summary>
        /// 维护权限数据树
        /// </summary>
        IComponent<RightInfo> RightMap { get { return Right.RightMap; } }

        #region 树操作

        /// <summary>
        /// 保存的树方式加载该批对象
        /// </summary>
        public void Save(IEnumerable<RightInfo> data)
        {
            // item is reused on each pass: first the node matching info, then its parent if no
            // match exists.
            IComponent<RightInfo> item;
            foreach (RightInfo info in data)
            {
                //Root 的处理
                if (string.IsNullOrEmpty(info.Parentid))
                {
                    // An item with a null or empty Parentid replaces the root's data, then still
                    // goes through the lookup below like any other item.
                    this.RightMap.DataItem = info;
                }
                item = this.RightMap.Find(info); //尝试新增
                if (item == null)
                {
                    // For a batch [A(parent root), B(parent A)], A is added under the root first,
                    // so B's parent lookup then finds A; reversed, B fails at this point.
                    item = this.RightMap.FindByDataId(info.Parentid);
                    if (item == null)
                    {
                        // A missing parent ends the whole call with an error. Items before it are
                        // written first, so the stored tree matches the in-memory one. Parents
                        // must therefore come before their children in the input order.
                        this.RightMap.Update();
                        throw new ArgumentException("The parent of an item was not found in the right tree.", "data");
                    }
                    item.Add(info, false);
                }
                else
                {
                    // Only the DataItem of the existing node is replaced here; this branch makes
                    // no call that moves the node under another parent.
                    item.DataItem = info;
                }
            }
            // The tree is written out once, after the whole batch; a missing parent writes it
            // early and ends the call.
            this.RightMap.Update();
        }

        public void Add(IEnumerable<RightInfo> data)
        {
            // This works like Save but never overwrites an item that already exists. A missing
            // parent again writes the tree and ends the call with an error, and there is no root handling, so an item
            // with an empty Parentid is added only if FindByDataId finds a parent for it.
            IComponent<RightInfo> item;
            foreach (RightInfo info in data)
            {
                item = this.RightMap.Find(info); //尝试新增
                if (item == null)
                {
                    item = this.RightMap.FindByDataId(info.Parentid);
                    if (item == null)
                    {
                        this.RightMap.Update();
                        throw new ArgumentException("The parent of an item was not found in the right tree.", "data");
                    }
                    item.Add(info, false);
                }
            }
            // Even an empty batch reaches this call, so the tree is written out on every
            // successful call.
            this.RightMap.Update();
        }

        /// <summary>
        /// Unlike Save and Add, items not already in the tree are skipped without error and nothing
        /// is ever added.
        /// </summary>
        public void Update(IEnumerable<RightInfo> data)
        {
            IComponent<RightInfo> item;
            foreach (RightInfo info in data)
            {
                item = this.RightMap.Find(info);
                // A null match means info has no node in the tree; that item is simply ignored.
                if (item != null)
                {
                    item.DataItem = info;
                }
            }
            this.RightMap.Update();
        }

        /// <summary>
        /// Each item is removed from the in-memory tree by RemoveDataItem, and the tree is written
        /// out once after the whole batch.
        /// </summary>
        public void Remove(IEnumerable<RightInfo> data)
        {
            foreach (RightInfo info in data)
            {
                this.RightMap.RemoveDataItem(info);
            }
            this.RightMap.Update();
        }

        #endregion

        /// <summary>
        /// 可重用的方法
        /// </summary>
        public RightInfo CreateRightRoot()
        {
            // Creates nothing: it returns the data currently held at the root of the shared tree,
            // such as an item last given an empty Parentid by Save.
            return this.RightMap.DataItem;
        }

        public RightInfo CreateRightRoot(RightInfo info)
        {
            // Returns the data object stored in the tree for the matching node, not the argument
            // itself, or null when no node matches.
            IComponent<RightInfo> item = this.RightMap.Find(info);
            if (item != null)
            {
                return item.DataItem;
            }
            return null;
        }

        /// <summary>
        /// Looked up through the Right object rather than the in-memory tree.
        /// </summary>
        public RightInfo getRightByCode(string code)
        {
            return _right.getInstance(code);
        }

        public IList<RightInfo> getAllRight()
        {
            return _right.GetAll();
        }

        public IList<RightInfo> getRightChilds(RightInfo info)
        {
            // A right missing from the tree and a right without children both produce an empty
            // list, so callers cannot tell the two apart.
            IComponent<RightInfo> item = this.RightMap.Find(info);
            if (item == null)
            {
                return new List<RightInfo>();
            }
            return item.ChildToList();
        }

        public IList<RightInfo> getRightBelongChilds(RightInfo info)
        {
            return _right.GetAll();
        }

        /// <summary>
        /// These four queries pass their target and flag to the assignment object unchanged.
        /// </summary>
        public IList<RightInfo> GetPersonRights(PersonInfo person, bool flag)
        {
            return _assign.GetPersonRights(person, flag);
        }

        public IList<RightInfo> GetOrganizationRights(OrganizationInfo organization, bool flag)
        {
            return _assign.GetOrganizationRights(organization, flag);
        }

        public IList<RightInfo> GetLevelRights(LevelInfo Level, bool flag)
        {
            return _assign.GetLevelRights(Level, flag);
        }

        public IList<RightInfo> GetPostRights(PostInfo post, bool flag)
        {
            return _assign.GetPostRights(post, flag);
        }

        /// <summary>
        /// Design views are keyed by form id; reading, saving and deleting all go through the same
        /// RightDesignViwe.
        /// </summary>
        public RightDesignViewInfo getRightDesignView(Guid formId)
        {
            return this._desview.getInstance(formId);
        }

        public void SaveRightDesignView(RightDesignViewInfo view)
        {
            this._desview.Save(view);
        }

        public void DeleteRightDesignView(Guid formId)
        {
            // Only FormId is set on the object handed to Remove, so the deletion can go by that id
            // alone.
            this._desview.Remove(new RightDesignViewInfo() {FormId=formId });
        }

        /// <summary>
        /// Each assign/remove pair below exists for person, organization, post and level, and every
        /// one goes to the same Right object under IRightAssign.
        /// </summary>
        public void AssignRight(PersonInfo person, RightInfo right, bool flag)
        {
            _assign.AssignRight(person, right, flag);
        }

        public void AssignRights(PersonInfo person, IEnumerable<RightInfo> data, bool flag)
        {
            _assign.AssignRights(person, data, flag);
        }

        public void RemoveRight(PersonInfo person, RightInfo right)
        {
            _assign.RemoveRight(person, right);
        }

        public void RemoveRights(PersonInfo person, IEnumerable<RightInfo> data)
        {
            _assign.RemoveRights(person, data);
        }

        public void AssignRight(OrganizationInfo org, RightInfo right, bool flag)
        {
            _assign.AssignRight(org, right, flag);
        }

        public void AssignRights(OrganizationInfo org, IEnumerable<RightInfo> data, bool flag)
        {
            _assign.AssignRights(org, data, flag);
        }

        public void RemoveRight(OrganizationInfo org, RightInfo right)
        {
            _assign.RemoveRight(org, right);
        }

        public void RemoveRights(OrganizationInfo org, IEnumerable<RightInfo> data)
        {
            _assign.RemoveRights(org, data);
        }

        public void AssignRight(PostInfo post, RightInfo right, bool flag)
        {
            _assign.AssignRight(post, right, flag);
        }

        public void AssignRights(PostInfo post, IEnumerable<RightInfo> data, bool flag)
        {
            _assign.AssignRights(post, data, flag);
        }

        public void RemoveRight(PostInfo post, RightInfo right)
        {
            _assign.RemoveRight(post, right);
        }

        public void RemoveRights(PostInfo post, IEnumerable<RightInfo> data)
        {
            _assign.RemoveRights(post, data);
        }

        /// <summary>
        /// Takes a whole batch of AsssignRightInfo entries for one form id in a single call.
        /// </summary>
        public void AssignRight(Guid formid, IEnumerable<AsssignRightInfo> assigne)
        {
            _assign.AssignRight(formid, assigne);
        }

        public void AssignRight(LevelInfo level, RightInfo right, bool flag)
        {
            _assign.AssignRight(level, right, flag);
        }

        public void AssignRights(LevelInfo level, IEnumerable<RightInfo> data, bool flag)
        {
            _assign.AssignRights(level, data, flag);
        }

        public void RemoveRight(LevelInfo level, RightInfo right)
        {
            _assign.RemoveRight(level, right);
        }

        public void RemoveRights(LevelInfo level, IEnumerable<RightInfo> data)
        {
            _assign.RemoveRights(level, data);
        }

        /// <summary>
        /// From here on the data-restriction calls, single items and batches alike, are passed to
        /// DataRestrict without any tree handling or Update call.
        /// </summary>
        public void Save(Guid formId, IEnumerable<DataRestrictInfo> restrict)
        {
            _dataRestrict.Save(formId, restrict);
        }

        public void Save(DataRestrictInfo item)
        {
            _dataRestrict.Save(item);
        }

        public void Save(IEnumerable<DataRestrictInfo> data)
        {
            _dataRestrict.Save(data);
        }

        public void Add(DataRestrictInfo item)
        {
            _dataRestrict.Add(item);
        }

        public void Add(IEnumerable<DataRestrictInfo> data)
        {
            _dataRestrict.Add(data);
        }

        public void Update(DataRestrictInfo item)
        {
            _dataRestrict.Update(item);
        }

        public void Update(IEnumerable<DataRestrictInfo> data)
        {
            _dataRestrict.Update(data);
        }

        public void Remove(DataRestrictInfo item)
        {
            _dataRestrict.Remove(item);
        }

        public void Remove(IEnumerable<DataRestrictInfo> data)
        {
            _dataRestrict.Remove(data);
        }

        public DataRestrictInfo getDataRestrictById(Guid Id)
        {
            return _dataRestrict.getInstance(Id);
        }

        public IList<DataRestrictInfo> getAllDataRestrict()
        {
            return _dataRestrict.GetAll();
        }

        public List<DataRestrictInfo> getDataRestricts(Guid FormId)
        {
            return _dataRestrict.getDataRestricts(FormId);
        }

        /// <summary>
        /// Through params, a call with no arguments passes an empty array rather than null; the
        /// same holds for the post, level and person overloads below.
        /// </summary>
        public List<DataRestrictInfo> getDataRestricts(params OrganizationInfo[] orgs)
        {
            return _dataRestrict.getDataRestricts(orgs);
        }

        public List<DataRestrictInfo> getDataRestricts(params PostInfo[] posts)
        {
            return _dataRestrict.getDataRestricts(posts);
        }

        public List<DataRestrictInfo> getDataRestricts(params LevelInfo[] levels)
        {
            return _dataRestrict.getDataRestricts(levels);
        }

        public List<DataRestrictInfo> getDataRestricts(params PersonInfo[] persons)
        {
            return _dataRestrict.getDataRestricts(persons);
        }

        /// <summary>
        /// Right-level switches keyed by string go to the Right object, whereas switchDataRight
        /// below goes to DataRestrict.
        /// </summary>
        public void RightSwitch(Dictionary<string, RightState> settings)
        {
            _right.RightSwitch(settings);
        }

        /// <summary>
        /// isAnd is passed on with the right names; called with no names, rights is an empty array.
        /// </summary>
        public IList<PersonInfo> PersonHasRights(bool isAnd, params string[] rights)
        {
            return _assign.PersonHasRights(isAnd, rights);
        }

        #region 权限管理
        /// <summary>
        /// Manager lists and manager rights are read and saved per RightCategory through the
        /// assignment object.
        /// </summary>
        public IList<PersonInfo> getRightManagers(RightCategory category)
        {
            return _assign.getRightManagers(category);
        }

        public IList<RightInfo> getManagerRights(PersonInfo person, RightCategory category)
        {
            return _assign.getManagerRights(person, category);
        }

        public void SaveManagerRights(PersonInfo person, IEnumerable<RightInfo> data, RightCategory category, bool flag)
        {
            _assign.SaveManagerRights(person, data, category, flag);
        }

        /// <summary>
        /// 设置权限按钮选中状态 选中 可编辑 只读 false为不选中 未找到为false
        /// </summary>
        public void switchDataRight(Guid formId,IEnumerable<string> rights,RightState state)
        {
            // Handled by DataRestrict for the given form id; the rights are passed as strings, not
            // RightInfo objects.
            _dataRestrict.switchDataRight(formId,rights,state);
        }

        /// <summary>
        /// 清理掉不符合当前的权限
        /// </summary>
        public void clearDataRightSwitch(Guid formId)
        {
            // Forwarded to DataRestrict with only the form id; it takes no list of rights.
            _dataRestrict.clearDataRightSwitch(formId);
        }
        #endregion
    }
}
