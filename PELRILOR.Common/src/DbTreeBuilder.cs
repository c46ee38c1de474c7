/*
 * Makes AbstractBuilder produce database-aware nodes. The constructors pass a null node factory to
 * the base, then replace the inherited factory with a BoundFactory that pairs a database node
 * factory with one command, so every node built shares that command. CmdComponentBuilder follows
 * the same path with CmdComponentFactory and an ILinqCommand<T>, which is accepted wherever an
 * IDoubleCommand<T> is expected.
 */
using System;

namespace PELRILOR.Common
{
    /// <summary>
    /// 数据库树的建造者：按树创建器构建DbComposite/DbLeaf节点，节点用给定命令写库
    /// </summary>
    [Serializable]
    public class DbComponentBuilder<T> : AbstractBuilder<T> where T : class, IDbState, new()
    {
        /// <summary>
        /// 只读来源的树：节点没有命令，Update不写库
        /// </summary>
        public DbComponentBuilder(ITreeCreator<T> creator)
            : this(null, creator)
        {
        }

        public DbComponentBuilder(IDoubleCommand<T> command, ITreeCreator<T> creator)
            : this(command, creator, new DbComponentFactory())
        {
        }

        protected DbComponentBuilder(IDoubleCommand<T> command, ITreeCreator<T> creator, IDbComponentFactory dbfactory)
            : base(creator, null)
        {
            // This replaces the null factory handed to the base constructor. Nodes can only be
            // created after this line has run.
            factory = new BoundFactory(dbfactory, command);
        }

        /// <summary>
        /// 把数据库节点工厂和命令绑定为AbstractBuilder所用的节点工厂
        /// </summary>
        [Serializable]
        private class BoundFactory : IComponentFactory
        {
            private readonly IDbComponentFactory dbfactory;
            private readonly IDoubleCommand<T> command;

            public BoundFactory(IDbComponentFactory dbfactory, IDoubleCommand<T> command)
            {
                this.dbfactory = dbfactory;
                this.command = command;
            }

            public IComponent<TData> CreateInstance<TData>(TData data, bool compistor)
            {
                // The double cast requires TData to be T; any other type throws
                // InvalidCastException here.
                T item = (T)(object)data;
                if (item != null && item.DataState == 0) item.DataState = DataState.Normal;   // 从库读出的行（状态为0）是未改动的节点：删除时才写库
                return (IComponent<TData>)dbfactory.CreateInstance(item, command, compistor);
            }
        }
    }

    /// <summary>
    /// Linq命令树的建造者：构建CmdComposite/CmdLeaf节点
    /// </summary>
    [Serializable]
    public class CmdComponentBuilder<T> : DbComponentBuilder<T> where T : class, IDbState, new()
    {
        public CmdComponentBuilder(ILinqCommand<T> command, ITreeCreator<T> creator)
            : base(command, creator, new CmdComponentFactory())
        {
        }
    }
}
