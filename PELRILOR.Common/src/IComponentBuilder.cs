/*
 * Builder that assembles an IComponent tree step by step: a root is built first, with or without
 * data, then leaf or container children are added, optionally under a given parent, and
 * GetComponent returns the result.
 */
namespace PELRILOR.Common
{
    public interface IComponentBuilder<T>
    {   
        /// <summary>
        /// //构造根结点
        /// </summary>
        void BuilderRoot();
        //构造根结点
        void BuilderRoot(T data);
        /// <summary>
        /// 构造叶子或者容器结点
        /// </summary>
        /// <param name="canAddchild"></param>
        void AddChild(bool canAddchild);
        //构造结点,知道父结点
        void AddChild(T parent, bool canAddchild, params T[] childata);
        /// <summary>
        /// 默认结点树，根结点内容置空，叶子结点容器结点随意
        /// </summary> 
        IComponent<T> DefaultTree();
        /// <summary>
        /// 构造指定结点的默认结点树，叶子结点容器结点随意
        /// </summary> 
        IComponent<T> DefaultTree(T root);
        IComponent<T> GetComponent();
    }
}
