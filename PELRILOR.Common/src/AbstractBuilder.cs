/*
 * Builds a tree of IComponent<T> nodes from data. An ITreeCreator supplies the root item and each
 * item's children, and an IComponentFactory wraps each item as either a composite node, which can
 * hold children, or a leaf. A root must be built first with one of the BuilderRoot overloads,
 * because both AddChild overloads work on the tree field that it sets. DefaultTree runs the two
 * steps in order, and GetComponent hands back the result. Without a creator, only the data-driven
 * overloads do anything.
 */
using System;
using System.Collections.Generic;
namespace PELRILOR.Common
{
	/// <summary>
	/// 抽象建造者
	/// 为构建器提供构建结构树算法接口
	///树对象结构为:			                                        root
	///												/	 \		   /	\
	///												leaf  leaf     leaf composite
	/// 
	/// 树为：组件节点 + 叶子节点
	/// 叶子为业务内容
	/// </summary>
	[Serializable]
	public abstract class AbstractBuilder<T> : IComponentBuilder<T>
	{
        protected IComponent<T> tree;
        protected ITreeCreator<T> creater;
        protected IComponentFactory factory;


        public AbstractBuilder(IComponentFactory factory)
        {
            this.factory = factory;
        }
        public AbstractBuilder(ITreeCreator<T> creater, IComponentFactory factory) : this(factory)
        {
            this.creater = creater;
        }

        /// <summary>
        /// 为树构建根节点
        /// </summary>
        public virtual void BuilderRoot()
        {
            if (creater == null)
            {
                return;
            }
            // The root is always made a composite so that children can be attached under it.
            tree = factory.CreateInstance<T>(creater.CreateRoot(), true);
        }

        /// <summary>
        /// 为树添加根节点
        /// </summary>
        /// <param name="data"></param>
        public virtual void BuilderRoot(T data)
        {
            tree = factory.CreateInstance<T>(data, true);
        }


        public void AddChild(bool canAddchild)
        {
            if (creater == null)
            {
                return;
            }
            BuilderChild(tree, canAddchild);
        }

        public virtual void AddChild(T parent, bool canAddchild, params T[] childata)
        {
            // This needs a root built first, since tree is dereferenced here; a parent item that
            // is not in the tree makes the call add nothing.
            IComponent<T> tmp = tree.Find(parent);
            if (tmp == null)
            {
                return;
            }
            // AddList takes an is-leaf flag, so canAddchild true makes the new nodes composites.
            tmp.AddList(childata, !canAddchild);

        }


        /// <summary>
        /// Works depth-first: each child item is wrapped, attached and expanded before its next
        /// sibling, so the creator is asked for the children of every composite node, and leaves
        /// end the recursion.
        /// </summary>
        protected virtual void BuilderChild(IComponent<T> parent, bool canLeafAdd)
        {
            if (parent is Leaf<T>)
            {
                return;
            }
            IList<T> childlist = creater.GetChilds(parent.DataItem);

            if (childlist == null || childlist.Count <= 0) return;
            foreach (T item in childlist)
            {
                IComponent<T> child = null;
                if (canLeafAdd)
                {
                    child = factory.CreateInstance<T>(item, true);
                }
                else
                {

                    // When leaves may not take children, an item becomes a composite only if the
                    // creator reports children for it; an item whose child list is null or empty
                    // becomes a leaf.
                    IList<T> tmplist = creater.GetChilds(item);
                    if (tmplist == null || tmplist.Count <= 0)
                    {
                        child = factory.CreateInstance<T>(item, false);
                    }
                    else
                    {
                        child = factory.CreateInstance<T>(item, true);
                    }

                }

                parent.Add(child);
                BuilderChild(child, canLeafAdd);
            }

        }

        public virtual IComponent<T> DefaultTree(T root)
        {
            if (creater == null)
            {
                return tree;
            }
            this.BuilderRoot(root);
            // Children are built only when the root holds data, and AddChild(true) makes every
            // node a composite.
            if (tree.DataItem != null)
                this.AddChild(true);
            return tree;
        }
        public virtual IComponent<T> DefaultTree()
        {
            if (creater == null)
            {
                return tree;
            }
            this.BuilderRoot();
            if (tree.DataItem != null)
                this.AddChild(true);
            return tree;
        }



        public virtual IComponent<T> GetComponent()
        {
            return tree;
        }
    }
}
