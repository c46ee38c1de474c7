/*
 * Shows a small progress window while long work runs on the UI thread. LoadOpen shows it over the
 * owner's form, Progress updates its label and bar, and LoadClose closes it. Each step pumps
 * messages so the window repaints while the caller keeps the thread busy.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ECellDesigner
{
    /// <summary>
    /// 长操作时在窗口中央显示的进度框
    /// </summary>
    public class Loading : Form, ILoading
    {
        private Label _label = new Label();
        private ProgressBar _bar = new ProgressBar();

        public Loading()
        {
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(320, 64);
            this.Text = "ECell设计器";
            _label.SetBounds(12, 8, 296, 20);
            _bar.SetBounds(12, 32, 296, 20);
            this.Controls.Add(_label);
            this.Controls.Add(_bar);
        }

        /// <summary>
        /// 在owner所在窗口上显示
        /// </summary>
        public void LoadOpen(Control owner)
        {
            Form f = owner == null ? null : owner.FindForm();
            // Centers the window on the owner's form by hand and switches to Manual placement so
            // this Location is used. Without a form, the window keeps its default position.
            if (f != null)
                this.Location = new Point(f.Left + (f.Width - this.Width) / 2, f.Top + (f.Height - this.Height) / 2);
            this.StartPosition = FormStartPosition.Manual;
            this.Show(f);
            Application.DoEvents();
        }

        public void Progress(string ss, int v)
        {
            _label.Text = ss;
            // Clamps the value into the bar's range. With the default range of 0 to 100, 150 shows
            // as 100 and -5 shows as 0.
            _bar.Value = Math.Max(_bar.Minimum, Math.Min(_bar.Maximum, v));
            Application.DoEvents();
        }

        public void LoadClose(Control owner)
        {
            this.Close();
            // Gives activation back to the owner's form once the progress window is closed.
            if (owner != null && owner.FindForm() != null)
                owner.FindForm().Activate();
        }
    }
}
