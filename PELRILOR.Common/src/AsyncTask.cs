/*
 * Runs a caller-supplied delegate on a thread-pool thread through the delegate's BeginInvoke, and
 * finishes the call in a completion callback that calls EndInvoke on the same stored delegate.
 * Start and the callback bracket the work with startLog and endLog, whose bodies are empty. The
 * static Run overloads build an instance and start it in one step, dropping the IAsyncResult, so
 * their callers cannot wait for the task. The sender is only stored and is never handed to the
 * task.
 */
using System;
using log4net;

namespace PELRILOR.Common
{
	/// <summary>
	/// Start passes its whole parameters array as the single argument to BeginInvoke, so the task
	/// receives exactly the array given to Start or Run.
	/// </summary>
	public delegate void AsyncTaskDelegate(params object[] parameters);
	
    /// <summary>
	/// The AsyncTask class is used to conveniently run an asynchronous task.
	/// </summary>
	/// <remarks>The task delegate is started with BeginInvoke and ended in a callback.
	/// </remarks>
	public class AsyncTask
	{
		
		#region Static Methods
		
		/// <summary>
		/// Return the current local time in format YYYY-MM-DD HH:MM:SS:ssss.
		/// </summary>
        private static string thisTime
        {
            // The ffff specifier gives four fractional-second digits, joined to the seconds by a
            // colon rather than a dot.
            get { return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:ffff"); }
        }

		#endregion
		
		#region Private Methods
		
		/// <summary>
		/// Called before the task is started.
		/// </summary>
		private void startLog()
		{
		}

		/// <summary>
		/// Called after the task has ended.
		/// </summary>
		private void endLog()
		{ 
		}

        #endregion

        #region Public Methods

        /// <summary>
        /// Default constructor.
        /// </summary>
        public AsyncTask()
        {
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="task">The value to set the Task property to.</param>
        public AsyncTask(object sender, AsyncTaskDelegate task)
        {
            this._task = task;
            this._sender = sender;
        }
		/// <summary>
		/// Start the execution of the asynchronous task.
		/// </summary>
		/// <param name="parameters">The parameters passed to the task.</param>
		/// <returns>An IAsyncResult, so the state of the task can be checked at a later point.</returns>
        public IAsyncResult Start(params object[] parameters)
		{
			//Log
			startLog();
			//Execute the task with a completion callback.
                return _task.BeginInvoke(parameters, new AsyncCallback(_callback), null);
		}
		#region private members
		/// <summary>
		/// Handle the cleaning up upon task's termination.
		/// </summary>
		/// <param name="ar"></param>
		private void _callback(IAsyncResult ar)
		{
			// EndInvoke rethrows on the callback thread any exception the task threw, and in that
			// case endLog is not reached.
			_task.EndInvoke(ar);
			//Log
			endLog();
		}
		
		#endregion


		#endregion Public Methods

		#region Properties

		/// <summary>
		/// The task to be executed.
		/// </summary>
		private AsyncTaskDelegate _task;

        public AsyncTaskDelegate Task
        {
            get { return _task; }
            set { _task = value; }
        }
		/// <summary>
		/// Sender of the event.
		/// </summary>
		private object _sender;


        public object Sender
        {
            get { return _sender; }
            set { _sender = value; }
        }
        #endregion

        /// <summary>
        /// 开始异步调用
        /// </summary>
        public static void Run(object sender, AsyncTaskDelegate task, params object[] parameters)
        {
            // Start dereferences the task, so a null task fails here on the calling thread rather
            // than on the pool thread.
            new AsyncTask(sender, task).Start(parameters);
        }
        /// <summary>
        /// 开始异步调用
        /// </summary>
        public static void Run(AsyncTaskDelegate task, params object[] parameters)
        {
            new AsyncTask(null, task).Start(parameters);
        }
    }
}
