/*
 * Gives forms derived from it a Hangul input mode: on load it sets that mode on the form and every
 * nested control, and hooks ControlAdded so later controls get it too. When an AxCell control
 * takes focus, a full-shape IME is switched to half shape via the shape-toggle hotkey. On close,
 * the owner, or the main form when there is none, is activated.
 */
using System;
using System.Windows.Forms;
using AxCELL50Lib_ECELL;
using System.Runtime.InteropServices;


namespace ECellDesigner
{
	/// <summary>
	/// OcxForm에 대한 요약 설명입니다.
	/// </summary>
	public class OcxForm : System.Windows.Forms.Form
	{
		const int IME_CMODE_FULLSHAPE = 0x0008; 
		const int IME_CHOTKEY_SHAPE_TOGGLE = 0x11;
		//The conversion mode is full shape if bit IME_CMODE_FULLSHAPE is 1.  // Native mode
 
		const int IME_CMODE_HANJACONVERT = 0x00000040;
        
		[DllImport("imm32.dll")]
		public static extern IntPtr ImmGetContext(IntPtr hwnd);

		[DllImport("imm32.dll")]
		public static extern bool ImmGetOpenStatus(IntPtr himc);

		[DllImport("imm32.dll")]
		public static extern bool ImmSetOpenStatus(IntPtr himc, bool b);

		[DllImport("imm32.dll")]
		public static extern bool ImmGetConversionStatus(IntPtr himc, ref int lpdw, ref int lpdw2);
        
		[DllImport("imm32.dll")]
		public static extern int ImmSimulateHotKey(IntPtr hwnd, int lngHotkey);

		[DllImport("imm32.dll")]
		public static extern IntPtr ImmCreateContext();

		[DllImport("imm32.dll")]
		public static extern bool ImmSetConversionStatus(IntPtr himc, int fdwConversion, int fdwSentence);


		protected override void OnClosed(EventArgs e) 
		{
			//dispose()되었을때 parent form이 systemMenu에서 바로 뜨지 않는 문제

			if (this.Owner == null)
			{
				((Form) MainForm.Instance).Activate();
			}
			else
			{
				this.Owner.Activate();
			}

			base.OnClosed (e);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Runs after the base load, so the control tree built by then is walked recursively.
			changeIme(this);
		}

		private void changeIme(Control ctrl)
		{
			ctrl.ImeMode = ImeMode.Hangul;

			// Each visited control gets this handler, so controls added later at any depth are
			// converted too.
			ctrl.ControlAdded += new ControlEventHandler(ctrl_ControlAdded);
			if (ctrl is AxCell)
				ctrl.GotFocus += (a, b) =>
				{
					changeHalfImeMode(ctrl);
				};

			foreach (Control c in ctrl.Controls)
				changeIme(c);
		}
		void ctrl_ControlAdded(object sender, ControlEventArgs e)
		{
			changeIme(e.Control);
		}

		private void changeHalfImeMode(Control sender)
		{
			IntPtr context = OcxForm.ImmGetContext(sender.Handle);
			if (OcxForm.ImmGetOpenStatus(context))
			{
				int iMode = 0;
				int iSentence = 0;
				bool bSucceed = OcxForm.ImmGetConversionStatus(context, ref iMode, ref iSentence);
				// Toggles only when the IME is open, the status read succeeded and the full-shape
				// bit is set, e.g. mode 0x09 & 0x08 = 8 triggers it, while 0x01 does not.
				if (bSucceed && ((iMode & IME_CMODE_FULLSHAPE) > 0))
					OcxForm.ImmSimulateHotKey(sender.Handle, IME_CHOTKEY_SHAPE_TOGGLE);
			}
		}
        
	}

}
