/*
 * Provides the base classes for mapped entities. DbState holds a DataState value, and DbEntity
 * raises the change events that LINQ to SQL listens for. Property setters go through Set, which
 * raises PropertyChanging before the write and PropertyChanged after it, and ORs Modify into the
 * state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using PELRILOR.Common;

namespace PELRILOR.SysManager.Model
{
    /// <summary>
    /// 带数据状态的实体基类
    /// </summary>
    [Serializable]
    [DataContract]
    public class DbState : IDbState
    {
        protected DataState _dbstate;

        /// <summary>
        /// 数据状态
        /// </summary>
        [DataMember(Order = 0)]
        public DataState DataState
        {
            get { return _dbstate; }
            set { _dbstate = value; }
        }
    }

    /// <summary>
    /// 带变更通知的实体基类：属性值改变时通知LINQ to SQL，并标记为已修改
    /// </summary>
    [Serializable]
    [DataContract]
    public abstract class DbEntity : DbState, INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        /// <summary>
        /// The handlers are excluded from serialization, so a deserialized entity starts with no
        /// subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
                this.PropertyChanging(this, emptyChangingEventArgs);
        }

        protected void SendPropertyChanged(string propertyName)
        {
            // Modify is OR-ed in and never cleared here, so any earlier state bits stay set
            // alongside it.
            this._dbstate = this._dbstate | DataState.Modify;
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void Set<T>(ref T field, T value, string propertyName)
        {
            // Returning on equal values means that reassigning the same value neither raises
            // events nor adds Modify.
            if (EqualityComparer<T>.Default.Equals(field, value))
                return;
            this.SendPropertyChanging();
            field = value;
            this.SendPropertyChanged(propertyName);
        }
    }
}
