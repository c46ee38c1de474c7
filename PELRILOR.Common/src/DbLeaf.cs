/*
 * Implements the end node of the database tree. It holds a single record and no children, so
 * searches and list conversions look only at that record. Edits and removal follow the same state
 * rules as DbComposite. A removed leaf flags its record Delete and hands it to its parent's
 * pending deletes, or writes it at once when it has no parent. Update writes this leaf's record
 * through DbExecuteHelper together with anything queued on it.
 */
using System;
namespace PELRILOR.Common
{
	/// <summary>
	/// PELRILOR.Common.DbLeaf类说明
	/// 数据库节点为树结构在数据库中保存的内容
	/// 时间:2010-10-14
	/// 最后一次修改：2011-1-2
	/// </summary>
	/// <remarks>
	/// 数据库节点接口和抽象类，实现数据库的基本结构操作
	/// 
	/// </remarks>
	/// 
	[Serializable]
	public class DbLeaf<T> : DbComponent<T> where T : class,IDbState ,new()
	{
		#region 构造函数
		public DbLeaf(T data,IDoubleCommand<T> context)
			: base(data, context)
		{ }
		public DbLeaf(T data, IDoubleCommand<T> context,bool isReadonly)
            : base(data, context, isReadonly)
        { }

		#endregion

		public override bool IsLeaf
		{
			get
			{
				return true;
			}
		}

		#region override method

		

		/// <summary>
		/// 数据项
		/// </summary>
		public override T DataItem
		{
			get
			{
				return base.DataItem;
			}
			set
			{
                if (_readonly) return;
                // Works like the composite setter, but with no children to repoint: the new record
                // takes the old one's parent id, and an old record flagged Delete is queued so
                // that it is still deleted later.
                T tmpvalue = DbExecuteHelper.Replace(ref this.data, value);
                Component<T>.ParentIdPicker.SetValue(tmpvalue, Component<T>.ParentIdPicker.GetValue(this.data));
                //如果data本身被删除，则将其加入待删列表中
                if ((data.DataState & DataState.Delete) > 0)
                {
                    if (_pendingdeletes.ContainsKey(Command))
                        _pendingdeletes[Command].Add(data);
                    else
                        _pendingdeletes.Add(Command, new System.Collections.Generic.List<T>() {				            
				            this.data});
                }
                this.data = tmpvalue;

			}
		}

		/// <summary>
		/// 从树中查找对应的item的节点
		/// </summary>
		/// <param name="data">数据项</param>
		/// <returns>返回查找到的节点，若没找到，则返回null</returns>
		public override IComponent<T> Find(T data)
		{

			// A leaf matches only its own record, by object.Equals, and returns null otherwise,
			// which lets a composite search move on to the next sibling.
			if (object.Equals(this.data, data))
			{
				return this;
			}
			else
			{
				return null;
			}

		}
		public override IComponent<T> FindByDataId(object Id)
		{
			if (object.Equals(Component<T>.IdPicker.GetValue(this.data), Id))
			{
				return this;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 数据操作，插入、更新、删除
		/// 将数据保存至数据库中
		/// </summary>
		public override void Update()
		{
            // With sync off, nothing happens. Otherwise the record is queued with any pending
            // deletes and passed to DoUpdate, together with the root, in one dictionary, whatever
            // its state flags say.
            if (!_syncdatabase) return;
            //将数据项本身放入待删除列表中
            if (_pendingdeletes.ContainsKey(Command))
                _pendingdeletes[Command].Add(data);
            else
                _pendingdeletes.Add(Command, new System.Collections.Generic.List<T> {				            
				        this.data});
            //执行插入和更新和删除
            DbExecuteHelper.DoUpdate(this.GetRoot(), _pendingdeletes);
            // The queue is emptied and the state set to Normal only after DoUpdate returns.
            _pendingdeletes.Clear();
            data.DataState = DataState.Normal;
		}

		public override System.Collections.Generic.Dictionary<IDoubleCommand<T>, System.Collections.Generic.List<T>> ToPendingDeletes()
		{
			// A deleted item is queued under its command once, beside any item the setter queued
			// there, so asking again neither throws nor lists it twice.
			if ((data.DataState & DataState.Delete) > 0)//被删除的数据
			{
				if (!_pendingdeletes.ContainsKey(Command))
					_pendingdeletes.Add(Command, new System.Collections.Generic.List<T> { this.data });
				else if (!_pendingdeletes[Command].Contains(this.data))
					_pendingdeletes[Command].Add(this.data);
			}

			return _pendingdeletes;
		}

		public override System.Collections.Generic.Dictionary<IDoubleCommand<T>, System.Collections.Generic.List<T>> ToUpdates()
		{
			System.Collections.Generic.Dictionary<IDoubleCommand<T>,
				System.Collections.Generic.List<T>> tmp = new System.Collections.Generic.Dictionary<IDoubleCommand<T>, System.Collections.Generic.List<T>>();
			// Always returns a fresh one-entry dictionary, so merging it in a parent never alters
			// this leaf.
			tmp.Add(Command, new System.Collections.Generic.List<T> { data});
			return tmp;
		}



		/// <summary>
		/// 移除数据
		/// 修改数据项的数据状态
		/// 
		/// 父节点为复合对象
		/// 						//0.如果删除节点状态为：未改动 正常数据状态 则持续化删除
		///						    //1.如果拥有父节点，则将需要删除的数据项，移动至父节点待删除数据项列表中
		///							//2.	移除父节点中的数据项
		///							//3.直至父节点主动删除
		///						.如果可以持久化更新，则直接删除！ 
		///						
		/// 父节点为最终对象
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
            if (_readonly) return;
            //0.如果删除节点状态为：未改动 正常数据状态 则持续化删除
            if (_syncdatabase && (data.DataState & DataState.Normal) > 0)
            {
                // Only a synced record with the Normal flag gains Delete; any other record is just
                // detached below without a deletion being queued or written.
                data.DataState = (data.DataState | DataState.Delete);
                if (Parent != null)
                {
                    // The record joins the parent's pending deletes under this leaf's command, so
                    // it is written when the parent is updated.
                    System.Collections.Generic.Dictionary<IDoubleCommand<T>, System.Collections.Generic.List<T>> parent_d_q = (Parent as DbComponent<T>).PendingDeletes;
                    //0.移动待删除项至父节点待删项队列中
                    if (parent_d_q.ContainsKey(Command))
                    {
                        parent_d_q[Command].Add(data);
                    }
                    else
                    {
                        parent_d_q.Add(Command, new System.Collections.Generic.List<T>()
                            {data});
                    }
                }
                else
                {
                    //待删列表：一级一个命令，一个命令多个数据项
                    System.Collections.Generic.List<T> datas = new System.Collections.Generic.List<T>();
                    // With no parent, the delete is written immediately through DoUpdate, using
                    // this one-item list and this leaf's command.
                    datas.Add(data);
                    //将本级数据项执行删除指令(delete)
                    DbExecuteHelper.DoUpdate(datas, Command);
                }
            }
            //从父节点中移除本节点
            if (Parent != null)
            {
                
                //父节点为复合对象,且可以持久化更新，则直接删除
                Parent.Child.Remove(this);
                // Detaching edits the parent's live child list; a parentless leaf is not disposed.
                Dispose();

            }
		}


		public override System.Collections.Generic.IList<T> ToList()
		{
			System.Collections.Generic.List<T> list = new System.Collections.Generic.List<T>();
			list.Add(data);
			return list;
		}
		/// <summary>
		/// 刷新结点
		/// </summary>
		/// <param name="builder"></param>
		public override void Reflush(IComponentBuilder<T> builder)
		{
			if (builder == null)
			{
				return ;
			}
            builder.BuilderRoot(this.DataItem);
            builder.AddChild(true);
            //获取节点，并为结点附加父节点
            IDbComponent<T> tmpComponent = builder.GetComponent() as IDbComponent<T>;
            if (tmpComponent == null) return;
            if (tmpComponent.Child != null && tmpComponent.Child.Count > 0)
            {
                // Only a leaf with a parent can be replaced. If the rebuild finds children, the
                // built subtree takes this leaf's slot in the parent's list, and this leaf is left
                // detached.
                if (this.Parent != null)
                {
                    System.Collections.Generic.IList<IComponent<T>> slist = this.Parent.Child;
                    int i = slist.IndexOf(this);
                    slist[i] = tmpComponent;
                    (tmpComponent as DbComponent<T>).Parent = this.Parent;
                    this.Parent.UpdateDepth();
                    tmpComponent.UpdateDepth();
                }
            }
            // The state is reset even when nothing was replaced.
            this.Initialize(DataState.Normal);
			
		}

		/// <summary>
		/// 将数据节点中所有节点初始化为 status中指定状态
		/// </summary>
		/// <param name="state"></param>
		public override void Initialize(DataState state)
		{
                // Assigns the state outright, replacing every earlier flag.
                data.DataState = state;
		}
		#endregion override method
	}
}
