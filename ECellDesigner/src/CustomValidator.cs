/*
 * Runs a check supplied by the caller and shows the outcome beside a control. Validate raises
 * Validating, with Valid defaulting to true, then sets or clears the ErrorProvider message on
 * ControlToValidate and returns Valid.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CommonUtil.WinForm.CustomValidatorsLibrary
{
    /// <summary>
    /// 自定义校验器：校验ControlToValidate时引发Validating，由处理者给出Valid；
    /// 不通过时在控件旁显示ErrorMessage
    /// </summary>
    public class CustomValidator : Component
    {
        public class ValidatingCancelEventArgs : CancelEventArgs
        {
            /// <summary>
            /// If no handler is attached, or a handler leaves this value unchanged, validation
            /// passes.
            /// </summary>
            private bool _valid = true;

            public bool Valid
            {
                get { return _valid; }
                set { _valid = value; }
            }
        }

        private ErrorProvider _errorProvider = new ErrorProvider();

        public Control ControlToValidate { get; set; }
        public string ErrorMessage { get; set; }

        public event EventHandler<ValidatingCancelEventArgs> Validating;

        public bool Validate()
        {
            ValidatingCancelEventArgs e = new ValidatingCancelEventArgs();
            if (Validating != null)
                Validating(this, e);
            // An empty string clears the error icon, so a passing check removes an earlier error.
            if (ControlToValidate != null)
                _errorProvider.SetError(ControlToValidate, e.Valid ? string.Empty : ErrorMessage);
            return e.Valid;
        }
    }
}
