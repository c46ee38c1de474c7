/*
 * Closes a Loading form when a using block ends, including by an exception, unless
 * DisableAutoClose was called first; Dispose skips a form that is already disposed, so disposing
 * twice does no harm.
 */
using System;

namespace ECellDesigner
{
    /// <summary>
    /// 用于using块：离开时（包括异常）关闭进度框，除非已调用DisableAutoClose
    /// </summary>
    public class AutoCloseProcessBarHelper : IDisposable
    {
        private Loading _loading;
        private bool _autoClose = true;

        public AutoCloseProcessBarHelper(Loading loading)
        {
            _loading = loading;
        }

        public void DisableAutoClose()
        {
            _autoClose = false;
        }

        public void Dispose()
        {
            if (_autoClose && !_loading.IsDisposed)
                _loading.LoadClose(null);
        }
    }
}
