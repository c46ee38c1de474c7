/*
 * Pops up a right-click menu of spreadsheet editing commands and routes each choice to whichever
 * page is active in the main window. ShowMenu opens the drop-down at the cursor. Each click
 * handler looks up MainForm.Instance.ActivePage() at click time and casts it: the editing items
 * need an IExcelEdit, and the two data-item entries need a BillOfDocumentView. When the cast
 * fails, the click does nothing. The two write-only properties let a caller grey out row or column
 * deletion.
 */
using System;
using System.Windows.Forms;
using ECellDesigner;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Drawing.Imaging;
using System.Resources;
namespace ECellDesigner
{
    public partial class BillMenu : Form
    {
        public BillMenu()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Enables or disables the "delete row" entry under the Delete submenu; there is no getter,
        /// so the current state is readable only from the item itself.
        /// </summary>
        public bool RowDelEnable
        {
            set
            { this.radMenuItem7.Enabled = value; }
        }

        /// <summary>
        /// Same as RowDelEnable, but for the "delete column" entry of the Delete submenu.
        /// </summary>
        public bool ColDelEnable
        {
            set
            {
                this.radMenuItem8.Enabled = value;
            }
        }

        #region 公共方法
        /// <summary>
        /// Control.MousePosition is in screen coordinates, so the menu opens at the cursor; only
        /// the drop-down is shown, never this form.
        /// </summary>
        public void ShowMenu()
        {
            this.radDropDownMenu1.Show(Control.MousePosition);
        }
        #endregion
        #region 右键菜单下的项事件

        /// <summary>
        /// Cut; the active page is fetched at click time, not when the menu opened.
        /// </summary>
        private void radMenuItem1_Click(object sender, EventArgs e)
        {
            IExcelEdit screen = MainForm.Instance.ActivePage() as IExcelEdit;
            if (screen != null)
            {
                screen.Cut();
            }
        }

        private void radMenuItem2_Click(object sender, EventArgs e)
        {
            IExcelEdit screen = MainForm.Instance.ActivePage() as IExcelEdit;
            if (screen != null)
            {
                screen.Copy();
            }
        }

        private void radMenuItem3_Click(object sender, EventArgs e)
        {
            IExcelEdit screen = MainForm.Instance.ActivePage() as IExcelEdit;
            if (screen != null)
            {
                screen.Paste(100);
            }
        }

        private void radMenuItem6_Click(object sender, EventArgs e)
        {
            IExcelEdit screen = MainForm.Instance.ActivePage() as IExcelEdit;
            if (screen != null)
            {
                screen.Clear(1);
            }
        }

        private void radMenuItem7_Click(object sender, EventArgs e)
        {
            IExcelEdit screen = MainForm.Instance.ActivePage() as IExcelEdit;
            if (screen != null)
            {
                screen.DeleteRow(0);
            }
        }

        private void radMenuItem8_Click(object sender, EventArgs e)
        {
            IExcelEdit screen = MainForm.Instance.ActivePage() as IExcelEdit;
            if (screen != null)
            {
                screen.DeleteCol(0);
            }
        }

        private void radMenuItem9_Click(object sender, EventArgs e)
        {
            IExcelEdit screen = MainForm.Instance.ActivePage() as IExcelEdit;
            if (screen != null)
            {
                screen.InsertRow(0);
            }
        }

        /// <summary>
        /// "Append row at bottom": raises the row count by one instead of calling InsertRow.
        /// </summary>
        private void radMenuItem10_Click(object sender, EventArgs e)
        {
            IExcelEdit screen = MainForm.Instance.ActivePage() as IExcelEdit;
            if (screen != null)
            {
                screen.Rows += 1;
            }
        }

        private void radMenuItem11_Click(object sender, EventArgs e)
        {
            IExcelEdit screen = MainForm.Instance.ActivePage() as IExcelEdit;
            if (screen != null)
            {
                screen.InsertCol(0);
            }
        }

        /// <summary>
        /// "Append column on the right": raises the column count by one instead of calling
        /// InsertCol.
        /// </summary>
        private void radMenuItem12_Click(object sender, EventArgs e)
        {
            IExcelEdit screen = MainForm.Instance.ActivePage() as IExcelEdit;
            if (screen != null)
            {
                screen.Cols += 1;
            }
        }
        #endregion

        /// <summary>
        /// "Main table data item": calls NewSingleDataItem, but only when the active page is a
        /// BillOfDocumentView.
        /// </summary>
        private void radMenuItem13_Click(object sender, EventArgs e)
        {
            BillOfDocumentView screen = MainForm.Instance.ActivePage() as BillOfDocumentView;
            if (screen != null)
            {
                screen.NewSingleDataItem();
            }
           
        }

        /// <summary>
        /// "Detail data item": calls NewMultiDataItem on a BillOfDocumentView; other pages are
        /// ignored.
        /// </summary>
        private void radMenuItem14_Click(object sender, EventArgs e)
        {
            BillOfDocumentView screen = MainForm.Instance.ActivePage() as BillOfDocumentView;
            if (screen != null)
            {
                screen.NewMultiDataItem();
            }
        }

    }
}
