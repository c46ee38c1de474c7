/*
 * Read-only event data pairing an object with a name; AutoSNManagerView passes null as Obj when no
 * rule row exists, and passes itself otherwise.
 */
using System;

namespace ECellDesigner
{
    /// <summary>
    /// 界面可用状态变化事件参数
    /// </summary>
    public class UIEnabledEventArgs : EventArgs
    {
        private object _obj;
        private string _name;

        public UIEnabledEventArgs(object obj, string name)
        {
            _obj = obj;
            _name = name;
        }

        private UIEnabledEventArgs()
        {
        }

        public string Name
        {
            get
            { return _name; }

        }

        public object Obj
        {
            get
            { return _obj; }

        }
    }
}
