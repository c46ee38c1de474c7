/*
 * Shows a drop-down menu under a grid cell and records the key choice made for the grid's current
 * row. Singleton hands out one shared form and rebinds it to the given AxCell on each call, so it
 * must run before ShowMenuOnlyForSingle. That method stores the DataItemPK that the opening and
 * click handlers then read. A click reads a Guid from the row's column-1 note and updates the
 * DataItemPK. It lets PKChanging handlers veto the column-5 text, then sets column 6.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AxCELL50Lib_ECELL;

namespace ECellDesigner
{
    public partial class DataItemMenu : Form
    {
        /// <summary>
        /// Created on the first Singleton call and reused after that.
        /// </summary>
        private static DataItemMenu s_instance;

        private AxCell _axCell = null;
        private DataItemPK _pk;
        public void ShowMenuOnlyForSingle(int col,int row,DataItemPK pk)
        {
            _pk = pk;
            int x1 = 0;
            int y1 = 0;
            // The x of the anchor point comes from this call, with last argument 0, and the y from
            // the next call, with 1.
            _axCell.GetCellPosition(col, row,ref x1,ref y1,0);

            int x2 = 0;
            int y2 = 0;
            _axCell.GetCellPosition(col, row,ref x2, ref y2, 1);

            // GetCellPosition's coordinates are treated as screen points here and mapped into this
            // form's client space.
            Point p = this.PointToClient(new Point(x1,y2));
            menuOnlyForSingle.Show(this,p);
        }

        public static DataItemMenu Singleton(AxCell cell)
        {
            if (s_instance == null)
                s_instance = new DataItemMenu();
            // Rebound on every call, so the last caller's grid wins.
            s_instance._axCell = cell;
            return s_instance;
        }
        private DataItemMenu()
        {
            InitializeComponent();
        }

        private void menuOnlyForSingle_DropDownOpening(object sender, CancelEventArgs e)
        {
            // The range begin and range end items are offered only while their end of the range is
            // still unset (Guid.Empty).
            if (_pk.RangeBegin == Guid.Empty)
                radMenuItem2.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            else
                radMenuItem2.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;

            if (_pk.RangeEnd == Guid.Empty)
                radMenuItem3.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            else
                radMenuItem3.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
        }

        private void menuOnlyForSingleItem_Click(object sender, EventArgs e)
        {
            // Uses the grid's current row, not the row passed to ShowMenuOnlyForSingle.
            int row = _axCell.GetCurrentRow();

            Guid chosenPK = new Guid(_axCell.GetCellNote(1,row,0));

            Telerik.WinControls.UI.RadMenuItem mi = sender as Telerik.WinControls.UI.RadMenuItem;

            if (mi == radMenuItem2)
            {
                _pk.RangeBegin = chosenPK;
            }
            else
            {
                if (mi == radMenuItem3)
                {
                    _pk.RangeEnd = chosenPK;
                }
                else
                {
                    if (mi == radMenuItem1)
                    {
                        _pk.AddPk(chosenPK);
                    }
                    else
                    {
                        // Any item other than the first three, which here is radMenuItem4, clears
                        // the key from both the range and the key set.
                        _pk.RemoveRange(chosenPK);
                        _pk.RemovePk(chosenPK);
                    }
                }
            }

            if(mi.Text == "空")
            {
                PkEventArgs pkChanging = new PkEventArgs("", 5, row);
                if (PKChanging != null)
                    PKChanging(this, pkChanging);
                // A handler that sets Cancel keeps column 5 unchanged, but column 6 is still
                // updated below.
                if(!pkChanging.Cancel)
                    _axCell.SetCellString(5, row, 0, "");
            }
            else
            {
                PkEventArgs pkChanging = new PkEventArgs(mi.Text, 5, row);
                if (PKChanging != null)
                    PKChanging(this, pkChanging);
                if(!pkChanging.Cancel)
                    _axCell.SetCellString(5, row, 0, mi.Text);
            }

            if (mi.Text == "空")
            {
                _axCell.SetCellInput(6, row, 0, 0);
            }
            else
            {
                // Any item other than radMenuItem4 switches column 6 to input mode 5 and sets its
                // value to 1.
                _axCell.SetCellInput(6, row, 0, 5);
                _axCell.SetCellDouble(6, row, 0, 1);
            }
        }

        public EventHandler<PkEventArgs> PKChanging;
    }
}
