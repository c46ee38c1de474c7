/*
 * Holds one WorkflowDataContext for the adapter's lifetime, created in the constructor and handed
 * out through DataContext, and releases it through the standard dispose pattern. An explicit
 * Dispose call disposes the context once and then suppresses finalization. The finalizer only
 * marks the adapter disposed and leaves the context alone.
 */
using System;
using PELRILOR.Workflows.DataModel;

namespace PELRILOR.Workflows.DataContext
{
    /// <summary>
    /// 数据操作类
    /// </summary>
    public class WfDataAdapter : IDisposable
    {
        /// <summary>
        /// Set after the first cleanup pass, so later Dispose calls do nothing.
        /// </summary>
        protected bool disposed;

        private WorkflowDataContext context;
        /// <summary>
        /// 构造函数
        /// </summary>
        public WfDataAdapter()
        {
            context = new WorkflowDataContext();
        }
        /// <summary>
        /// 原表达式查询类
        /// </summary>
        public WorkflowDataContext DataContext
        {
            get
            {
                // Returns the same instance on every call, whether or not the adapter has been
                // disposed.
                return context;
            }
        }
        #region 释放资源
        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Cleanup has already run, so the finalizer no longer needs to.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// 释放非托管资源
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Runs only on an explicit Dispose call; during finalization the context is
                    // not touched.
                    this.context.Dispose();
                }
                this.disposed = true;
            }
        }
        /// <summary>
        /// 析构函数
        /// </summary>
        ~WfDataAdapter()
        {
            Dispose(false);
        }
        #endregion
    }
}
