/*
 * Builds a tree of T from stored data: CreateRoot makes a new root, GetChilds lists the items
 * under a parent, and BuildTree assembles them through the IComponentBuilder given by SetBuilder.
 */
using System.Collections.Generic;


namespace PELRILOR.Common
{
    /// <summary>
    /// 树创建器，从数据库中创建树,最后要设置新根结点的状态为新增
    /// </summary>
    public interface ITreeCreator<T>
    {
        IComponent<T> BuildTree(T root);
        IComponent<T> BuildTree();
        /// <summary>
        /// 设置创建器
        /// </summary>
        void SetBuilder(IComponentBuilder<T> builder);

        /// <summary>
        /// 创建根节点，且为新增状态
        /// </summary>
        /// <returns>新增状态根节点</returns>
        T CreateRoot();
        /// <summary>
        /// 根据结点获取下面的叶子结点
        /// </summary>
        /// <param name="parent">父结点</param>
        /// <returns>下面的叶子结点</returns>
        IList<T> GetChilds(T parent);
        
        T GetRoot(T root);
    }

}
