/*
 * Displays a grid in which each data row pairs an organization with base-data function rights, and
 * keeps grid row r in step with RightList[r - 1] (row 0 is the header). A button in column 1 opens
 * a shared organization chooser. A left click in column 2 opens a function tree dialog, and its
 * closing handler writes the chosen functions back to the cell. AddRow, DelRow and IsValided
 * change grid rows and the list together. Selection changes raise IsSelectRowEventHandler.
 * RightList must be assigned before rows are added or clicked, because every handler indexes into
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;

using System.Windows.Forms;

namespace ECellDesigner
{
    public class ProfessionalBaseDataRightControl : UserControl
    {
        public delegate void IsSelectRow(bool HasCurrentRow);
        private IsSelectRow _isSelectRow = null;

        /// <summary>
        /// Add and remove are synchronized, so subscribers are combined into or removed from
        /// _isSelectRow one at a time.
        /// </summary>
        public event IsSelectRow IsSelectRowEventHandler
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _isSelectRow = (IsSelectRow)Delegate.Combine(_isSelectRow, value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _isSelectRow = (IsSelectRow)Delegate.Remove(_isSelectRow, value); }
        }

        private List<OrgSet> _orglist = null;

        private IContainer components = null;
        private AxCELL50Lib_ECELL.AxCell axCell1;

        /// <summary>
        /// Grid row r reads and writes entry r - 1 of this list. It stays null until a caller sets
        /// it.
        /// </summary>
        public List<OrgSet> RightList
        {
            get { return _orglist; }
            set { _orglist = value; }
        }

        public ProfessionalBaseDataRightControl()
        {
            InitializeComponent();

            CellWrap.ECellLogin(axCell1);

            axCell1.ShowSheetLabel(0, 0);
            axCell1.ShowPageBreak(0);
            axCell1.WndBkColor = System.Drawing.ColorTranslator.ToWin32(Color.White);

            axCell1.AllowDragdrop = false;
            axCell1.AllowExtend = false;
            axCell1.AllowCopy = false;
            axCell1.AllowCut = false;
            axCell1.AllowPaste = false;

            axCell1.ShowSideLabel(0, 0);

            // Row 0 holds the column headers. With the side label hidden and three columns,
            // columns 1 and 2 carry the data.
            axCell1.SetCellString(1, 0, 0, "组织");
            axCell1.SetCellString(2, 0, 0, "功能");

            axCell1.SetCols(3, 0);
            // Starts with only the header row. AddRow appends the data rows.
            axCell1.SetRows(1, 0);

            axCell1.ButtonCellClicked += new AxCELL50Lib_ECELL._DCell2000Events_ButtonCellClickedEventHandler(axCell1_ButtonCellClicked);
            axCell1.MouseLClick += new AxCELL50Lib_ECELL._DCell2000Events_MouseLClickEventHandler(axCell1_MouseLClick);
            axCell1.SelChanged += new AxCELL50Lib_ECELL._DCell2000Events_SelChangedEventHandler(axCell1_SelChanged);
            
            axCell1.SetColWidth(1, 150, 1, 0);
            axCell1.SetColWidth(1, 150, 2, 0);
        }

		/// <summary>
		/// Reports false whenever only the header row exists, whichever cell is selected, and true
		/// otherwise.
		/// </summary>
		private void axCell1_SelChanged(object sender, AxCELL50Lib_ECELL._DCell2000Events_SelChangedEvent e)
		{
			if(axCell1.GetRows(0) == 1)
			{
                _isSelectRow(false);
                return;
			}
            _isSelectRow(true);
		}

		private void axCell1_ButtonCellClicked(object sender, AxCELL50Lib_ECELL._DCell2000Events_ButtonCellClickedEvent e)
		{
			if (e.col == 1)	// 选择组织
			{
				// The dialog is a shared instance, so its OrgSet is overwritten with this row's
				// entry before it is shown.
				ChooseOrgRightDlg last = ChooseOrgRightDlg.Singleton;
                last.OrgSet = _orglist[e.row - 1];
                if (last.ShowDialog(this) == DialogResult.OK)
				{
                    // The list entry and the cell text change only when the dialog returns OK.
                    _orglist[e.row - 1] = last.OrgSet;

					axCell1.SetCellString(e.col,e.row,0,ProfessionalWriteRightDlg.S_GetOrgString(last.OrgSet));
				}
			}
		}

		private void axCell1_MouseLClick(object sender, AxCELL50Lib_ECELL._DCell2000Events_MouseLClickEvent e)
		{
            if (e.col == -1) return;

			// Reacts only when updn is 1, outside the organization column and below the header
			// row.
			if(e.updn == 1 && e.col != 1 && e.row > 0)
			{
				BaseDataRightSet bdrs = _orglist[e.row - 1].RightSet as BaseDataRightSet;
				// Creates a rights set on first use so the dialog has a FunctionTree to edit.
				if (bdrs == null)
				{
                    bdrs = new BaseDataRightSet();
                    _orglist[e.row - 1].RightSet = bdrs;
				}

				if(e.col == 2)	// 设置权限
				{
					FunctionTreeDlg functionTreeDlg = new FunctionTreeDlg();
                    functionTreeDlg.InitBaseDataFunction();
					// The cell text is refreshed when the dialog closes, using the column and row
					// passed to ShowDlg.
					functionTreeDlg.FormClosing += new FormClosingEventHandler(functionTreeDlg_FormClosing);
					functionTreeDlg.ShowDlg(axCell1, e.col, e.row, bdrs.FunctionTree);
				}
			}
		}

		private void functionTreeDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			FunctionTreeDlg dlg = sender as FunctionTreeDlg;
			if (dlg == null) return ;

            // Row is the grid row given to ShowDlg, so index follows the same r - 1 mapping.
            int index = dlg.Row - 1;
            BaseDataRightSet brs = _orglist[index].RightSet as BaseDataRightSet;

			if(dlg.Col == 2)
			{
				axCell1.SetCellString(dlg.Col,dlg.Row,0,ProfessionalLookOverRightControl.S_GetFunctionEnumString(brs.FunctionTree));
			}
		}

		// 增加一行列表选项
		public void AddRow(OrgSet os)
		{
			// The new row's index equals the old row count. With a header and two rows (count 3),
			// the new row is 3 and maps to list index 2.
			int rightrow = axCell1.GetRows(0);
			axCell1.SetRows(rightrow + 1,0);
			axCell1.SetButtonCell(1,rightrow,0,"选择",0,"",1);
            axCell1.SetDroplistCell(2, rightrow, 0, "", 0);
			// A null os appends a blank OrgSet. A non-null os is only displayed and is not added
			// to the list.
			if(os == null)
			{
				// 增加一行
                _orglist.Add(new OrgSet());
			}else
			{
				axCell1.SetCellString(1,rightrow,0,ProfessionalWriteRightDlg.S_GetOrgString(os));
                BaseDataRightSet brs = os.RightSet as BaseDataRightSet;
                axCell1.SetCellString(2, rightrow, 0, ProfessionalLookOverRightControl.S_GetFunctionEnumString(brs.FunctionTree));
			}

            // Selects the new last row.
            int row_ = axCell1.GetRows(0) - 1;
            axCell1.SelectRange(1, row_, 1, row_);
		}

        public void DelRow()
        {
            // The next row is found before deleting, so it can be selected afterwards.
            int row = CellWrap.GetFirstSelectRow(axCell1);
            int nextrow = CellWrap.GetNextRow(axCell1, row);
            axCell1.DeleteRow(row,1,0);
            _orglist.RemoveAt(row - 1);

            // 设置选中
            axCell1.SelectRange(1, nextrow, 1, nextrow);
        }

        public bool IsValided()
        {
            bool ret = true;

            int total = axCell1.GetRows(0);
            // Walks from the bottom, so deleting a row never shifts rows not yet checked, and
            // stops above the header. Example: if row 1 is fully empty and row 2 has only an
            // organization, row 1 is deleted and the method returns false.
            for (int i = total - 1; i > 0; i--)
            {
                string org = axCell1.GetCellString(1, i, 0);
                string funcstring = axCell1.GetCellString(2, i, 0);

                if (org == "" && org == funcstring)
                {
                    axCell1.DeleteRow(i, 1, 0);
                    _orglist.RemoveAt(i - 1);
                }
                else if (org == "" || funcstring == "")
                {
                    ret = false;
                }
            }
            return ret;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProfessionalBaseDataRightControl));
            this.axCell1 = new AxCELL50Lib_ECELL.AxCell();
            ((ISupportInitialize)(this.axCell1)).BeginInit();
            this.SuspendLayout();
            // 
            // axCell1
            // 
            this.axCell1.Dock = DockStyle.Fill;
            this.axCell1.Enabled = true;
            this.axCell1.Location = new Point(0, 0);
            this.axCell1.Name = "axCell1";
            this.axCell1.OcxState = ((AxHost.State)(resources.GetObject("axCell1.OcxState")));
            this.axCell1.Size = new Size(478, 307);
            this.axCell1.TabIndex = 0;
            // 
            // ProfessionalBaseDataRightControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.axCell1);
            this.Name = "ProfessionalBaseDataRightControl";
            this.Size = new Size(478, 307);
            ((ISupportInitialize)(this.axCell1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
