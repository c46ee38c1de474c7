/*
 * Lets the user pick levels from a checkable list and records the picked level ids in a
 * StationLevelSet's LevelList. Load fills the list from the server, ordered by OrderNo. UpdateUI
 * binds a set and checks each item whose id it holds. After that, each check change adds or
 * removes that id, and an addition is first confirmed by canSelect against the rights given
 * through ReadonlyRT. Check changes made before UpdateUI binds a set are ignored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using System.Collections;
using ECellDesigner;
using Telerik.WinControls;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;

namespace ECellDesigner
{
    public partial class StationLevelControl : UserControl
    {
        public StationLevelControl()
        {
            InitializeComponent();
            radListBox1.ItemCheckedEvent += new ListBoxDragDropEventHandler(radListBox1_ItemCheckedEvent);
        }

        public void Load()
        {
            this.radListBox1.Items.Clear();
            IList<PELRILOR.SysManager.Model.LevelInfo> collection = ServerHelper.Instance.ECellSystem.LevelCollection.ToList();
            var orderlist = from p in collection orderby p.OrderNo select p;

            foreach (var item in orderlist)
            {
                addList(item);
            }
        }

        private BillRTRight _readonlyRT;
        public BillRTRight ReadonlyRT
        {
            set { _readonlyRT = value; }
        }

        private void StationLevelControl_SizeChanged(object sender, EventArgs e)
        {
            int x = 40;
            int y = 20;
            // Keeps a 40-pixel margin on the left and right and 20 on the top and bottom. For
            // example, a 355 by 373 control gives a 275 by 333 list at (40, 20).
            int w = this.Width - x * 2;
            int h = this.Height - y * 2;

            radListBox1.Size = new System.Drawing.Size(w, h);
            radListBox1.Location = new Point(x, y);
        }

        private void addList(PELRILOR.SysManager.Model.LevelInfo levelinfo)
        {
            DataListBoxItem2 o = new DataListBoxItem2(levelinfo.Id);
            o.RealText = levelinfo.Name;
            o.Tag = levelinfo;
            radListBox1.AddItem(o);
        }

        /// <summary>
        /// Allows the id when no rights are set, when LookOverRight is unrestricted, or when the
        /// LevelList of LookOverRight or of any StationLevelSet in LookOverSet holds it. Otherwise
        /// it refuses the id.
        /// </summary>
        private bool canSelect(Guid id)
        {
            if (_readonlyRT == null)
            {
                return true;
            }
            if (_readonlyRT.LookOverRight.Type == OrgType.不限制)
            {
                return true;
            }

            var buff1 = _readonlyRT.LookOverRight as StationLevelSet;
            if (buff1 != null)
            {
                if (buff1.LevelList.Where(p => p == id).Count() > 0)
                {
                    return true;
                }
            }

            foreach (var org in _readonlyRT.LookOverSet)
            {
                var buff = org as StationLevelSet;
                if (buff != null)
                {
                    if (buff.LevelList.Where(p => p == id).Count() > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private StationLevelSet _sls;
        private void radListBox1_ItemCheckedEvent(object sender, ListBoxDragDropEventArgs e)
        {
            // Ignores changes until UpdateUI has bound a StationLevelSet. A later UpdateUI with
            // another set type unbinds it again.
            if (_sls == null)
            {
                return;
            }
            // The exist test keeps duplicates out of LevelList, and a refused check is turned back
            // off.
            if (e.src.Checked && !exist(e.src.Id))
            {
                if (!canSelect(e.src.Id))
                {
                    e.src.Checked = false;
                    return;
                }
                _sls.LevelList.Add(e.src.Id);
            }

            if (!e.src.Checked && exist(e.src.Id))
            {
                _sls.LevelList.Remove(e.src.Id);
            }
        }

        private bool exist(Guid id)
        {
            return _sls.LevelList.Where(p => p == id).Count() > 0;
        }

        public void UpdateUI(OrgSet orgset)
        {
            _sls = orgset as StationLevelSet;
            if (_sls == null)
            {
                return;
            }

            foreach (RadItem element in this.radListBox1.Items)
            {
                DataListBoxItem2 o = element as DataListBoxItem2;
                // Only items already added by Load are updated, so Load must run first.
                if (exist(o.Id))
                {
                    o.Checked = true;
                }
                else
                {
                    o.Checked = false;
                }
            }
        }
    }
}
