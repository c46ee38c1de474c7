/*
 * Implements the inner node of a tree whose items are database records. It holds child nodes,
 * keeps each child's parent id and depth in step with itself, and gathers changed and deleted
 * items per IDoubleCommand so they can be written in one pass. Added or edited items get New or
 * Modify state flags. A removed node's items are marked Delete and handed to its parent's pending
 * deletes, where they wait for that node's Update or are passed further up when it is removed in
 * turn; a removed root writes them at once. Read-only and database-sync settings cascade to all
 * children.
 */
using System;
using System.Collections.Generic;
using log4net;
using PELRILOR.Common.Exceptions;

namespace PELRILOR.Common
{
	/// <summary>
	/// PELRILOR.Common.DbComposite类说明
	/// 数据库节点为树结构在数据库中保存的内容
	/// 时间:2010-10-14
	/// 最后一次修改：2011-1-2
	/// </summary>
	/// <remarks>
	/// 数据库节点接口和抽象类，实现数据库的基本结构操作
	/// 
	/// </remarks>
	[System.Serializable]
    public class DbComposite<T> : DbComponent<T>, IDisposable where T : class,IDbState, new()
    {
        /// <summary>
        /// One logger is shared by all nodes of the same closed generic type.
        /// </summary>
        static ILog log = LogManager.GetLogger(typeof(DbComposite<T>));
        #region Fields

        /// <summary>
        /// Holds direct children only; it is set to null on Dispose and replaced wholesale by
        /// Reflush on a root.
        /// </summary>
        private List<IComponent<T>> _childlist;
		#endregion Fields
		#region Constructor

		public DbComposite(T data,IDoubleCommand<T> context)
			: base(data, context)
		{
			_childlist = new List<IComponent<T>>();

		}
        public DbComposite(T data, IDoubleCommand<T> context,bool isReadonly)
            : base(data, context, isReadonly)
        {
            _childlist = new List<IComponent<T>>();
        }
        #endregion Constructor

        #region Properties

        /// <summary>
        /// 数据项
        /// </summary>
        public override T DataItem
        {
            get
            {
                return data;
            }
            set
            {
                if (_readonly) return;
                T tmpvalue = DbExecuteHelper.Replace(ref this.data, value);
                // The replacement record takes over the old record's parent id, so the node keeps
                // its link to its parent.
                Component<T>.ParentIdPicker.SetValue(tmpvalue, Component<T>.ParentIdPicker.GetValue(this.data));
                //1.修改子节点的父数据项ID
                foreach (IDbComponent<T> item in _childlist)
                {
                    // Each child is pointed at the new record's id; for example, a new record with
                    // id 7 leaves every child's parent id at 7.
                    Component<T>.ParentIdPicker.SetValue(item.DataItem, Component<T>.IdPicker.GetValue(tmpvalue));
                }
                //如果data本身被删除，则将其加入待删列表中
                if ((data.DataState & DataState.Delete) > 0)
                {
                    // A held record already flagged Delete is not lost when it is replaced: it is
                    // queued under this node's command, so the next Update still deletes it.
                    if (_pendingdeletes.ContainsKey(Command))
                        _pendingdeletes[Command].Add(data);
                    else
                        _pendingdeletes.Add(Command, new System.Collections.Generic.List<T>() {				            
				            this.data});
                }

                this.data = tmpvalue;

            }
        }
        #endregion Properties

        /// <summary>
        /// 添加子节点
        /// </summary>
        /// <param name="data">数据项</param>
        /// <param name="isleaf">数据类型</param>
        public override void Add(T data, bool isleaf)
        {
            // Read-only nodes ignore the call without any error.
            if (_readonly) return;
            DbComponent<T> tmpdata = null;
            //1、设置默认状态
            data.DataState = data.DataState | DataState.New;
            //2、设置父节点ID
            Component<T>.ParentIdPicker.SetValue(data, Component<T>.IdPicker.GetValue(this.DataItem));
            //3、构造子树的节点，并添加至列表中
            if (isleaf)
            {
                // The new node shares this node's command, so ToUpdates groups its record with
                // this node's record.
                tmpdata = new DbLeaf<T>(data, _command);

            }
            else
            {
                tmpdata = new DbComposite<T>(data, _command);


            }
            // Parent is linked first. Depth copies this node's stored depth plus one without
            // calling UpdateDepth; for example, under a depth-2 node the child gets 3.
            tmpdata.Parent = this;
            //4.深度增1
            tmpdata.Depth = Depth + 1;
            //加入列表
            _childlist.Add(tmpdata);
        }

        /// <summary>
        /// 批量添加节点 添加到当前节点持有的子节点列表中
        /// </summary>
        /// <param name="datalist"></param>
        /// <param name="isleaf"></param>
        public override void AddList(IEnumerable<T> datalist, bool isleaf)
        {
            // Follows the same steps as Add(T, bool) for each item; a null list adds nothing, and
            // read-only nodes ignore the call.
            if (_readonly) return; 
            if (datalist == null) return;

            DbComponent<T> tmpdata = null;
            foreach (T item in datalist)
            {
                // Flags are OR-ed, so an item already marked Modify keeps Modify as well as
                // gaining New.
                item.DataState = item.DataState | DataState.New;
                Component<T>.ParentIdPicker.SetValue(item, Component<T>.IdPicker.GetValue(this.DataItem));
                if (isleaf)
                {
                    tmpdata = new DbLeaf<T>(item, _command);
                }
                else
                {
                    tmpdata = new DbComposite<T>(item, _command);
                }
                tmpdata.Parent = this;
                //深度增1
                tmpdata.Depth = Depth + 1;
                _childlist.Add(tmpdata);
            }

        }

        /// <summary>
        /// 添加节点
        /// </summary>
        /// <param name="item">添加的节点</param>
        /// <param name="isNew">是否是新项</param>
        public override void Add(IDbComponent<T> item, bool isNew)
        {
            // For a new subtree, every node's state is replaced by New. For an existing one, only
            // its own record gains Modify, and its descendants keep their states.
            if (isNew)
            {
                item.Initialize(DataState.New);
            }
            else
            {
                T value = item.DataItem;
                value.DataState = value.DataState | DataState.Modify;
            }
            // Attaching goes through Add(IComponent<T>), which sets the parent, the depth and the
            // parent id.
            this.Add(item);
        }

        /// <summary>
        /// 添加子节点
        /// </summary>
        /// <param name="item">添加的节点</param>
        public override void Add(IComponent<T> item)
        {
            // Only DbComponent nodes can be attached; anything else raises WarningException. This
            // overload does not check the read-only flag.
            if (item is DbComponent<T>)
            {
                (item as DbComponent<T>).Parent = this;
            }
            else
            {
                throw new WarningException("请使用Component<T>的继承类.");
            }
            // Parent must be assigned before this call, because UpdateDepth computes depth from
            // Parent; for example, under a depth-1 node the item becomes 2 and its children 3.
            item.UpdateDepth();
            // The child's record is pointed at this node's id so that the link is saved with it.
            Component<T>.ParentIdPicker.SetValue((item as DbComponent<T>).DataItem, Component<T>.IdPicker.GetValue(this.DataItem));
            _childlist.Add(item as DbComponent<T>);
        }

        /// <summary>
        /// 更新该节点，及字节点深度
        /// </summary>
        public override void UpdateDepth()
        {
            // A root is set to 0 and returns without visiting its children. Any other node takes
            // its parent's depth plus one and then recurses, so every depth below it is
            // recomputed.
            if (Parent == null)
            {
                _Depth = 0;
                return;
            }
            _Depth = Parent.Depth + 1;
            foreach (DbComponent<T> item in this.Child)
            {
                item.UpdateDepth();
            }
        }

        /// <summary>
        /// 获取最大深度
        /// </summary>
        /// <returns></returns>
        public override int getMaxDepth()
        {
            // Works from stored depths rather than counting levels: a node at depth 1 whose
            // deepest descendant holds 3 returns 3, and a childless node returns its own depth.
            int maxDepth = _Depth;
            int tmpdepth = 0;
            foreach (IComponent<T> item in this._childlist)
            {
                tmpdepth = item.getMaxDepth();
                if (maxDepth < tmpdepth)
                {
                    maxDepth = tmpdepth;
                }
            }
            return maxDepth;
            
        }

        /// <summary>
        /// 添加子节点
        /// </summary>
        /// <param name="list">添加的节点</param>
        public override void AddList(IList<IComponent<T>> list)
        {
            // Null or empty lists add nothing. The foreach casts each element to IDbComponent<T>,
            // so any other element type throws InvalidCastException.
            if (list == null || list.Count < 1) return;
            foreach (IDbComponent<T> item in list)
            {
                // This resolves to Add(IComponent<T>), so the items keep their current state
                // flags.
                this.Add(item);
            }

        }

        /// <summary>
        /// 子节点列表
        /// </summary>
        public override IList<IComponent<T>> Child
        {
            get
            {
                // The live list is returned, so a child's Remove changes this node's children
                // directly.
                return _childlist;
            }
        }

        /// <summary>
        /// 从树中查找对应的item的节点
        /// </summary>
        /// <param name="data">数据项</param>
        /// <returns>返回查找到的节点，若没找到，则返回null</returns>
        public override IComponent<T> Find(T data)
        {

            IComponent<T> r = null;
            object id;
            // Pre-order depth-first search by object.Equals: this node first, then each child's
            // subtree in list order, and the first match wins.
            if (object.Equals(this.data, data))
            {
                id = Component<T>.IdPicker.GetValue(data);
                log.Info("已经找到包含数据id为" + Convert.ToString(id) + "的节点。");
                return this;
            }
            // A disposed node has a null list and finds nothing beyond itself.
            if (_childlist == null)
            {
                return null;
            }
            for (int i = 0; i < _childlist.Count; i++)
            {
                r = _childlist[i].Find(data);
                if (r != null)
                {
                    return r;
                }
            }
            return r;
        }

        /// <summary>
        /// 根据数据id查找节点
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public override IComponent<T> FindByDataId(object Id)
        {
            // Uses the same search order as Find, but compares the id that IdPicker reads from
            // each record.
            if (object.Equals(Component<T>.IdPicker.GetValue(this.data), Id))
            {
                return this;
            }

            IComponent<T> r = null;
            if (_childlist == null)
            {
                return null;
            }
            for (int i = 0; i < _childlist.Count; i++)
            {
                r = _childlist[i].FindByDataId(Id);
                if (r != null)
                {
                    return r;
                }
            }
            return r;

        }

        /// <summary>
        /// 数据操作，插入、更新、删除
        /// 将数据保存至数据库中
        /// </summary>
        public override void Update()
        {
            // With database sync off, Update does nothing and leaves all states as they are.
            if (!_syncdatabase) return;

            // ToUpdates collects this node's record and every descendant's, grouped by command;
            // ToPendingDeletes collects the queued deletions from the whole subtree.
            System.Collections.Generic.Dictionary<IDoubleCommand<T>, System.Collections.Generic.List<T>> tmpUpdate = ToUpdates();
            System.Collections.Generic.Dictionary<IDoubleCommand<T>, System.Collections.Generic.List<T>> tmpDeletes = ToPendingDeletes();

            //合并待删数据和更新数据列表（动态）
            //然后执行插入和更新等数据库操作
            foreach (IDoubleCommand<T> command in tmpDeletes.Keys)
            {
                // Deletions are appended to the list for the same command, so one DoUpdate call
                // sees inserts, edits and deletes together; a command with no updates gets a
                // copied list.
                if (tmpUpdate.ContainsKey(command))
                {
                    tmpUpdate[command].AddRange(tmpDeletes[command]);
                }
                else
                {
                    tmpUpdate.Add(command, new System.Collections.Generic.List<T>(tmpDeletes[command]));
                }
            }
            // The count is of commands, not items: two commands with five items each log 2.
            log.Info("准备更新" + tmpUpdate.Count + "条数据。");
            // The root is passed along with the merged lists, even when Update is called on an
            // inner node.
            DbExecuteHelper.DoUpdate(this.GetRoot(), tmpUpdate);
            tmpUpdate.Clear();
            // Pending deletes are cleared and every state is reset to Normal only after DoUpdate
            // returns; if it throws, both stay as they were.
            this.ClearPendingDeletes();
            this.Initialize(DataState.Normal);
        }


        public override bool IsLeaf
        {
            get
            {
                // A composite with no children reports itself as a leaf.
                return _childlist.Count <= 0;
            }
        }


        /// <summary>
        /// 是否只读，设置树结构是否可以被改变
        /// 子节点的属性随之配置
        /// </summary>
        public override bool IsReadOnely
        {
            get
            {
                return _readonly;
            }
            // The setter is internal. Children are cast to DbComponent<T> so that this internal
            // setter can be reached, and the value cascades through the whole subtree.
            internal set
            {
                _readonly = value;
                foreach (IDbComponent<T> item in Child)
                {
                    (item as DbComponent<T>).IsReadOnely = value;
                }
            }
        }

        /// <summary>
        /// 是否开启数据库支持，不是数据库支持，就让其成为内存访问
        /// 
        /// 相应的子节点开启数据库支持
        /// </summary>
        public override bool Syncdatabase
        {
            get
            {
                return _syncdatabase;
            }
            // Switching sync cascades to every descendant, so one call on the root turns database
            // writes on or off for the whole tree.
            set
            {
                _syncdatabase = value;
                foreach (IDbComponent<T> item in Child)
                {
                    item.Syncdatabase = value;
                }
            }
        }

        /// <summary>
        /// 移除数据
        /// 修改数据项的数据状态
        /// 
        /// if 父节点为复合对象
        /// 						//0.如果删除节点状态为：未改动 正常数据状态 则持续化删除
        ///						    //1.如果拥有父节点，则将需要删除的数据项，移动至父节点待删除数据项列表中
        ///							//2.	移除父节点中的数据项
        ///							//3.直至父节点主动删除
        ///						.如果可以持久化更新，则直接删除！ 
        ///						
        /// else   父节点为最终对象
        /// 						//1.修改数据项中的数据状态
        ///						    //2.等待数据项的删除
        ///							//3.移除父节点中的该数据项
        ///							
        /// 节点删除除了表明被包括的数据项置为删除状态
        /// 进行持久化的删除
        /// 节点的删除不负责更新至数据库
        /// 
        /// </summary>
        public override void Remove()
        {
            // Does nothing on a read-only node, or on a disposed node whose child list is null.
            if (_readonly) return;
            if (Child == null)
            {
                return;
            }
            //1.移除所有子项
            for (int i = Child.Count - 1; i >= 0; i--)
            {
                if (Child[i] != null)
                {
                    Child[i].Remove();
                }
            }
            //0.如果被删除节点状态为：未改动 则向其子节点传递
            if (_syncdatabase && (data.DataState & DataState.Normal) > 0)
            {
                // This step runs only when sync is on and the record has the Normal flag. By now
                // the children are detached, so ToUpdates yields only this node's own record. That
                // record is flagged Delete, and the children's queued deletions are merged in
                // under their commands.
                System.Collections.Generic.Dictionary<IDoubleCommand<T>, System.Collections.Generic.List<T>> tmpUpdates = this.ToUpdates();
                //1.0 UPDATA COMMAND TO DELETE STATUE
                foreach (IDoubleCommand<T> com in tmpUpdates.Keys)
                {
                    //待删列表：一级一个命令，一个命令多个数据项
                    foreach (T value in tmpUpdates[com])
                    {
                        value.DataState = value.DataState | DataState.Delete;
                    }


                }
                System.Collections.Generic.Dictionary<IDoubleCommand<T>, System.Collections.Generic.List<T>> tmpPendingDel = this.ToPendingDeletes();
                foreach (IDoubleCommand<T> com in tmpPendingDel.Keys)
                {
                    if (tmpUpdates.ContainsKey(com))
                    {
                        tmpUpdates[com].AddRange(tmpPendingDel[com]);
                    }
                    else
                    {
                        tmpUpdates.Add(com, new System.Collections.Generic.List<T>(tmpPendingDel[com]));
                    }
                }
                //1.将本级DataItem和待删项列表内容更新至父节点缓存中
                if (Parent != null)
                {
                    // A non-root node hands everything to its parent's pending deletes, so nothing
                    // is written until an ancestor is updated, or is removed as a root.
                    System.Collections.Generic.Dictionary<IDoubleCommand<T>, System.Collections.Generic.List<T>> parent_d_q = (Parent as DbComponent<T>).PendingDeletes;
                    foreach (IDoubleCommand<T> com in tmpUpdates.Keys)
                    {
                        if (parent_d_q.ContainsKey(com))
                        {
                            parent_d_q[com].AddRange(tmpUpdates[com]);
                        }
                        else
                        {
                            parent_d_q.Add(com, new System.Collections.Generic.List<T>(tmpUpdates[com]));
                        }
                        log.Info(tmpUpdates[com].Count.ToString() + "备删除数据加入到父节点上");
                    }
                }
                else
                {
                    //一级一个命令，一个命令多个数据项
                    DbExecuteHelper.DoUpdate(this.GetRoot(), tmpUpdates);
                    // A root has no parent to hold the deletions, so the DoUpdate above writes
                    // them immediately; the queue is then emptied and states are set back to
                    // Normal.
                    this.ClearPendingDeletes();
                    this.Initialize(DataState.Normal);
                }

            }
            log.Info("节点删除成功，待调用Updata()更新至数据库");
            // Only a node with a parent is detached and disposed; a removed root stays usable with
            // its children gone.
            if (Parent != null)
            {
                //父节点为复合对象,且可以持久化更新，则直接删除
                Parent.Child.Remove(this);
                Dispose();

            }
        }

        /// <summary>
        /// 按照序列位置移除子节点
        /// </summary>
        /// <param name="index"></param>
        public override void RemoveChildAt(int index)
        {
            if (_readonly) return;
            // An index past the end raises WarningException; a negative index reaches the list
            // indexer, which throws ArgumentOutOfRangeException.
            if (index >= (this.Child.Count))
            {
                throw new WarningException("超出子节点数量范围");
            }
            IComponent<T> tmpdata = this.Child[index];
            // The child's own Remove detaches it from this list and either queues or writes its
            // deletion.
            tmpdata.Remove();
        }

        /// <summary>
        /// 目的是将Component 实现为数组后的对象进行输出
        /// 包括节点和子节点
        /// </summary>
        /// <returns>返回整棵树的list</returns>
        public override IList<T> ToList()
        {
            // Flattens the subtree in pre-order: for A with children B (which holds C) and D, the
            // result is A, B, C, D.
            List<T> list = new List<T>();
            list.Add(data);
            foreach (DbComponent<T> item in this._childlist)
            {
                list.AddRange(item.ToList());
            }
            return list;
        }

        /// <summary>
        /// 得到所有节点下的子节点list
        /// </summary>
        /// <returns></returns>
        public override IList<T> ChildToList()
        {
            // Returns only the direct children's records, without this node's record or any deeper
            // levels.
            List<T> list = new List<T>();
            foreach (DbComponent<T> item in this._childlist)
            {
                list.Add(item.DataItem);
            }
            return list;
        }

        /// <summary>
        /// 数据项添加、修改 -按指令合并
        /// </summary>
        /// <returns></returns>
        public override System.Collections.Generic.Dictionary<IDoubleCommand<T>, System.Collections.Generic.List<T>> ToUpdates()
        {

            // A node without a command contributes nothing, and its children are then not visited
            // either.
            System.Collections.Generic.Dictionary<IDoubleCommand<T>,
            System.Collections.Generic.List<T>> allCommandlist = new System.Collections.Generic.Dictionary<IDoubleCommand<T>, System.Collections.Generic.List<T>>();

            //查看集合中该命令是否以存在，若没有，则添加
            if (Command == null) return allCommandlist;
            if (allCommandlist.ContainsKey(Command))
            {
                allCommandlist[Command].Add(this.DataItem);
            }
            else
            {
                allCommandlist.Add(Command, new System.Collections.Generic.List<T> { this.DataItem });
            }
            if (_childlist == null) return allCommandlist;
            // Child results are merged by command key, so a command shared by several levels ends
            // up with one list holding its records in pre-order.
            foreach (DbComponent<T> item in _childlist)
            {
                System.Collections.Generic.Dictionary<IDoubleCommand<T>,
                    System.Collections.Generic.List<T>> tmpCommandlist = item.ToUpdates();
                foreach (IDoubleCommand<T> itemCommand in tmpCommandlist.Keys)
                {
                    if (allCommandlist.ContainsKey(itemCommand))
                    {
                        allCommandlist[itemCommand].AddRange(tmpCommandlist[itemCommand]);
                    }
                    else
                    {
                        allCommandlist.Add(itemCommand, new System.Collections.Generic.List<T>(tmpCommandlist[itemCommand]));
                    }
                }
            }
            return allCommandlist;
        }

        /// <summary>
        /// 数据项删除 - 按照指令合并
        /// </summary>
        /// <returns></returns>
        public override System.Collections.Generic.Dictionary<IDoubleCommand<T>, System.Collections.Generic.List<T>> ToPendingDeletes()
        {
            System.Collections.Generic.Dictionary<IDoubleCommand<T>,
                System.Collections.Generic.List<T>> allCommandlist = new System.Collections.Generic.Dictionary<IDoubleCommand<T>, System.Collections.Generic.List<T>>();
            // This node's own queue is copied first, so the returned dictionary can be changed
            // without touching _pendingdeletes.
            foreach (IDoubleCommand<T> command in _pendingdeletes.Keys)
            {
                if (allCommandlist.ContainsKey(command))
                {
                    allCommandlist[command].AddRange(_pendingdeletes[command]);
                }
                else
                {
                    allCommandlist.Add(command, new System.Collections.Generic.List<T>(_pendingdeletes[command]));

                }
            }
            if (_childlist == null) return allCommandlist;
            // Child lists are copied too. This matters because a leaf returns its live
            // pending-delete dictionary, which later merges would otherwise extend.
            foreach (DbComponent<T> item in _childlist)
            {
                System.Collections.Generic.Dictionary<IDoubleCommand<T>,
                    System.Collections.Generic.List<T>> tmpCommandlist = item.ToPendingDeletes();
                foreach (IDoubleCommand<T> itemCommand in tmpCommandlist.Keys)
                {
                    if (allCommandlist.ContainsKey(itemCommand))
                    {
                        allCommandlist[itemCommand].AddRange(tmpCommandlist[itemCommand]);
                    }
                    else
                    {
                        allCommandlist.Add(itemCommand, new System.Collections.Generic.List<T>(tmpCommandlist[itemCommand]));
                    }
                }
            }
            return allCommandlist;
        }

        /// <summary>
        /// 清除待删数据项
        /// </summary>
        public override void ClearPendingDeletes()
        {
            // Clears the queues of the whole subtree; Update and a root's Remove call this only
            // after DoUpdate.
            _pendingdeletes.Clear();
            foreach (DbComponent<T> item in _childlist)
            {
                item.ClearPendingDeletes();
            }
        }

        /// <summary>
        /// 刷新树节点
        /// </summary>
        /// <param name="builder">建造者</param>
        public override void Reflush(IComponentBuilder<T> builder)
        {
            // A null builder leaves the node unchanged, states included.
            if (builder == null)
            {
                return;
            }
            //1.替换根节点
            //2.添加子节点
            builder.BuilderRoot(this.DataItem);
            // The builder rebuilds from this node's record, with every node made a composite.
            builder.AddChild(true);
            //获取节点，并为结点附加父节点
            IDbComponent<T> tmpComponent = builder.GetComponent() as IDbComponent<T>;
            // If the built tree is not an IDbComponent<T>, the method returns with nothing
            // changed. If the built tree has no children, nothing is replaced, but states are
            // still reset below.
            if (tmpComponent == null) return;
            if (tmpComponent.Child != null && tmpComponent.Child.Count > 0)
            {
                if (this.Parent == null)
                {
                    // A root keeps itself and swaps in a fresh child list, filled through Add,
                    // which sets each child's parent, depth and parent id; the built root node
                    // itself is dropped.
                    this._childlist = new List<IComponent<T>>();
                    foreach (IDbComponent<T> item in tmpComponent.Child)
                    {
                        this.Add(item);
                    }
                }
                else
                {
                    // A non-root node is swapped for the built tree in its parent's child list.
                    // The built tree then takes that parent and the recomputed depths, and this
                    // node is left detached.
                    System.Collections.Generic.IList<IComponent<T>> slist = this.Parent.Child;
                    int i = slist.IndexOf(this);
                    slist[i] = tmpComponent;
                    (tmpComponent as DbComponent<T>).Parent = this.Parent;
                    this.Parent.UpdateDepth();
                    tmpComponent.UpdateDepth();
                }
            }

            // States are reset on this node and its current children; for a root, these are the
            // newly attached ones.
            this.Initialize(DataState.Normal);

        }


        /// <summary>
        /// 将数据节点中所有节点初始化为 status中指定状态
        /// </summary>
        /// <param name="state"></param>
        public override void Initialize(DataState state)
        {
            // The state is assigned rather than OR-ed, so earlier New, Modify or Delete flags are
            // cleared on every node.
            data.DataState = state;

            foreach (IDbComponent<T> item in Child)
            {
                item.Initialize(state);
            }
        }
        #region 销毁资源
        /// <summary>
        /// 停止对象访问
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Children are disposed before the list is dropped, so disposing a node releases its
            // whole subtree. The base call runs whether or not disposing is true.
            if (!this.disposed)
                if (disposing)
                {
                    foreach (IComponent<T> item in _childlist)
                    {
                        item.Dispose();
                    }
                    _childlist = null;
                }
            base.Dispose(disposing);
        }
        #endregion 销毁资源
    }



}
