/*
 * Shaped form that, once loaded, walks its whole control tree, sets each control's IME mode to
 * Hangul, and hooks ControlAdded so that controls added later get the same treatment. Each AxCell
 * control in the tree also gets a GotFocus handler. When that control gains focus, the handler
 * checks whether its IME is open with the full-shape bit set in the conversion mode. If so, it
 * sends the shape-toggle hotkey to that control's window.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ECellDesigner
{
    public class OcxShapeForm : Telerik.WinControls.UI.ShapedForm
    {
       //IMEエディタに全角モード指定用定数
        const int IME_CMODE_FULLSHAPE = 0x0008;
        //IMEで使うファンクションキー専用定数(ALT+漢字)
        const int IME_CHOTKEY_SHAPE_TOGGLE = 0x11;
        //IMEのハンジャ変換モード
        const int IME_CMODE_HANJACONVERT = 0x0040;
        
        /// <summary>
        /// IMEエディタのコンテキスト取得
        /// </summary>
        /// <param name="hwnd">コンテキスト取得ウィンドウハンドル</param>
        /// <returns>コンテキスト</returns>
        [DllImport("imm32.dll")]
        public static extern IntPtr ImmGetContext(IntPtr hwnd);

        /// <summary>
        /// IMEエディタのオープン状態取得
        /// </summary>
        /// <param name="himc">IMEコンテキスト</param>
        /// <returns>true:オープン</returns>
        [DllImport("imm32.dll")]
        public static extern bool ImmGetOpenStatus(IntPtr himc);

        /// <summary>
        /// IMEエディタのオープン状態設定
        /// </summary>
        /// <param name="himc">IMEコンテキスト</param>
        /// <param name="b">true:オープン</param>
        /// <returns>true:成功</returns>
        [DllImport("imm32.dll")]
        public static extern bool ImmSetOpenStatus(IntPtr himc, bool b);

        /// <summary>
        /// IMEエディタの変換ステータスを取得
        /// </summary>
        /// <param name="himc">IMEコンテキスト取得INTポインタ</param>
        /// <param name="lpdw">変換モード</param>
        /// <param name="lpdw2">文章モード</param>
        /// <returns>true:取得成功</returns>
        [DllImport("imm32.dll")]
        public static extern bool ImmGetConversionStatus(IntPtr himc, ref int lpdw, ref int lpdw2);

        /// <summary>
        /// IMEエディタへホットキー送信メソッド
        /// </summary>
        /// <param name="hwnd">送信先ウィンドウハンドル</param>
        /// <param name="lngHotkey">ファンクション指定</param>
        /// <returns>0以外:成功</returns>
        [DllImport("imm32.dll")]
        public static extern int ImmSimulateHotKey(IntPtr hwnd, int lngHotkey);

        [DllImport("imm32.dll")]
        public static extern System.IntPtr ImmCreateContext();

        //IMEエディタへ変換情報を送信用メソッド
        [DllImport("imm32.dll")]
        public static extern bool ImmSetConversionStatus(IntPtr himc, int fdwConversion, int fdwSentence);
        protected override void OnLoad(EventArgs e)
        {
            // The base call comes first, so Load event handlers run before the walk, and any
            // controls they create are included in it.
            base.OnLoad(e);
            changeIme(this);
        }
        /// <summary>
        /// Recursive: the control itself is handled before its children, so every descendant
        /// present at call time is reached.
        /// </summary>
        private void changeIme(Control ctrl)
        {
            ctrl.ImeMode = ImeMode.Hangul;
            ctrl.ControlAdded += new ControlEventHandler(ctrl_ControlAdded);
            if (ctrl is AxCELL50Lib_ECELL.AxCell)
            {
                // The lambda captures ctrl, so the IME check always runs against the AxCell that
                // received focus.
                ctrl.GotFocus += (sender, e) => changeHalfImeMode(ctrl);
            }

            foreach (Control control in ctrl.Controls) changeIme(control);
        }

        /// <summary>
        /// Runs for controls added after the initial walk.
        /// </summary>
        private void ctrl_ControlAdded(object sender, ControlEventArgs e)
        {
            // Because changeIme recurses, the added control's own children are covered too.
            changeIme(e.Control);
        }

        private void changeHalfImeMode(Control sender)
        {
            // Reading Handle creates the window handle if it does not exist yet.
            IntPtr h = OcxShapeForm.ImmGetContext(sender.Handle);
            // If the IME is closed, nothing is sent.
            if (OcxShapeForm.ImmGetOpenStatus(h) == true)
            {
                //取得変換モードを格納するための変数
                int prog = 0;
                // Only conv is tested afterwards. Example: conv 0x0009 gives 0x0009 & 0x0008 = 8,
                // so the hotkey is sent; conv 0x0001 gives 0, so nothing happens.
                int conv = 0;

                //現在のコンテキストが持つ変換情報を取得させる
                bool b = OcxShapeForm.ImmGetConversionStatus(h, ref conv, ref prog);

                //上記で変換情報が取得できた場合に以下処理
                //現在のコンテキスト変換状態がIME_CMODE_FULLSHAPEの場合に以下処理
                //全角ローマ
                if (b == true && (conv & IME_CMODE_FULLSHAPE) > 0)
                {
                    //対象コントロールのウィンドウハンドルを取得する
                    IntPtr ptrW1 = sender.Handle;
                    //IMEエディタへホットキー送信し、半角英数に強制変換させる
                    OcxShapeForm.ImmSimulateHotKey(ptrW1, IME_CHOTKEY_SHAPE_TOGGLE);
                }
            }
        }

    }
}
