/*
 * Shows two lists side by side: the left one holds the group organizations loaded from the server,
 * and the right one holds the posts of the group currently selected on the left. Checking or
 * unchecking items edits a GroupAndPostSet bound through UpdateUI. Group checks go into its
 * GroupList and post checks into its PostList, gated by canSelect against the BillRTRight given to
 * ReadonlyRT. Call Load first to fill the groups, then UpdateUI to tick them from the set and
 * select the first group, whose posts the selection handler then lists and ticks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using DrameTix;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using PELRILOR.Common;

namespace ECellDesigner
{
    public partial class GroupAndPostControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Rights consulted by canSelect; while null, every group and post may be checked.
        /// </summary>
        BillRTRight _readonlyRT = null;
        /// <summary>
        /// Once true, at most one group can be checked, and the posts of any group other than the
        /// checked one are shown disabled.
        /// </summary>
        bool _bLeftSingleSelectMode = false;
        /// <summary>
        /// The set being edited; the check handlers add and remove ids in its lists directly, so
        /// the object passed to UpdateUI is changed in place.
        /// </summary>
        GroupAndPostSet _gaps = null;

        public GroupAndPostControl()
        {
            InitializeComponent();

            radListBox1.ItemCheckedEvent += new ListBoxDragDropEventHandler(radListBox1_ItemCheckedEvent);
            radListBox2.ItemCheckedEvent += new ListBoxDragDropEventHandler(radListBox2_ItemCheckedEvent);
        }

        private void GroupAndPostControl_SizeChanged(object sender, EventArgs e)
        {
            // Splits the width evenly between the two boxes with integer division, e.g. a width of
            // 325 gives 162 each.
            groupBox1.Width = this.Width / 2;
            groupBox2.Width = groupBox1.Width;
        }

        public BillRTRight ReadonlyRT
        {
            set
            {
                _readonlyRT = value;
            }
        }

        public void Load()
        {
            // Check marks are not restored here; UpdateUI must follow to tick groups from the
            // bound set.
            this.radListBox1.Items.Clear();

            IComponent<OrganizationInfo> theMap = new OrganizationProxy(ServerHelper.Instance, OrganizationType.Groups).getMap();
            IList<OrganizationInfo> OrganizationList = theMap.ChildToList();
            foreach (OrganizationInfo item in OrganizationList)
            {
                addGroupListItem(item);
            }
        }

        private void addGroupListItem(OrganizationInfo item)
        {
            // The item Id is the organization Id, which existGroup and the check handler compare
            // against GroupList.
            DataListBoxItem2 b = new DataListBoxItem2(item.Id);
            b.RealText = item.Name;
            b.Tag = item;
            radListBox1.AddItem(b);
        }

        private void radListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = radListBox1.SelectedIndex;
            // -1 means nothing is selected, so the post list is left as it is.
            if (index == -1)
            {
                return;
            }
            GroupInfo groupinfo = radListBox1.Items[index].Tag as GroupInfo;
            initGroupPost(groupinfo);
        }

        private void initGroupPost(GroupInfo groupinfo)
        {
            this.radListBox2.Items.Clear();

            // In single-select mode with a group already chosen, posts stay read-only unless this
            // group is the first entry of GroupList, e.g. GroupList [A] and selecting B disables
            // all of B's posts.
            bool bSingle = false;
            if (_bLeftSingleSelectMode)
            {
                if (_gaps != null && _gaps.GroupList.Count > 0)
                {
                    bSingle = groupinfo.Id != _gaps.GroupList[0];
                }
            }

            OrganizationProxy op = new OrganizationProxy(ServerHelper.Instance, OrganizationType.Groups, groupinfo.Id);
            IList<PostInfo> PostList = op.PostCollection;
            foreach (PostInfo item in PostList)
            {
                addPostListItem(item, bSingle);
            }

            // With no bound set, the posts are listed but their check marks are not synced.
            if (_gaps == null)
            {
                return;
            }

            List<Guid> spl = _gaps.PostList;
            foreach (RadItem item in radListBox2.Items)
            {
                DataListBoxItem2 i = item as DataListBoxItem2;
                if (existPost(i.Id, spl))
                {
                    i.Checked = true;
                }
                else
                {
                    i.Checked = false;
                }
            }
        }

        private void addPostListItem(PostInfo item, bool bReadOnly)
        {
            DataListBoxItem2 b = new DataListBoxItem2(item.Id);
            b.RealText = item.Name;
            b.Tag = item;

            if (bReadOnly)
            {
                b.Enabled = false;
            }
            else
            {
                b.Enabled = true;
            }
            radListBox2.AddItem(b);
        }

        /// <summary>
        /// Returns true when there are no rights, when LookOverRight is unrestricted, or when the
        /// id appears in the group or post list of LookOverRight or of any GroupAndPostSet in
        /// LookOverSet. Other set kinds in LookOverSet are skipped, and group and post ids are both
        /// searched in both lists.
        /// </summary>
        bool canSelect(Guid id)
        {
            if (_readonlyRT == null)
            {
                return true;
            }
            if (_readonlyRT.LookOverRight.Type == OrgType.不限制)
            {
                return true;
            }
            GroupAndPostSet gaps = _readonlyRT.LookOverRight as GroupAndPostSet;
            if (gaps!=null)
            {
                List<Guid> gl = gaps.GroupList;
                if (gl.Where(p=>p == id).Count() > 0)
                {
                    return true;
                }
                List<Guid> pl = gaps.PostList;
                if (pl.Where(p => p == id).Count() > 0)
                {
                    return true;
                }
            }
            foreach(OrgSet item in _readonlyRT.LookOverSet)
            {
                gaps = item as GroupAndPostSet;
                if (gaps != null)
                {
                    List<Guid> gl = gaps.GroupList;
                    if (gl.Where(p => p == id).Count() > 0)
                    {
                        return true;
                    }
                    List<Guid> pl = gaps.PostList;
                    if (pl.Where(p => p == id).Count() > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The flag is only ever set to true, and it takes effect at the next post reload and group
        /// check.
        /// </summary>
        public void EnableLeftSingleSelectMode()
        {
            _bLeftSingleSelectMode = true;
        }

        void radListBox1_ItemCheckedEvent(object sender, ListBoxDragDropEventArgs e)
        {
            // A new check is undone in single mode when a group is already stored, or when
            // canSelect refuses the id; otherwise the id is appended. An uncheck removes it, and a
            // check state that already matches the list changes nothing.
            if (e.src.Checked && !existGroup(e.src.Id))
            {
                if (_bLeftSingleSelectMode && _gaps.GroupList.Count>0)
                {
                    e.src.Checked = false;
                    return;
                }
                if(!canSelect(e.src.Id))
                {
                    e.src.Checked = false;
                    return;
                }
                _gaps.GroupList.Add(e.src.Id);
                return;
            }
            if (!e.src.Checked && existGroup(e.src.Id))
            {
                _gaps.GroupList.Remove(e.src.Id);
                return;
            }
        }

        void radListBox2_ItemCheckedEvent(object sender, ListBoxDragDropEventArgs e)
        {
            Guid g = selectGroup();
            // Post checks are ignored while no group is selected; the group id itself is not
            // stored with the post.
            if (g == Guid.Empty)
            {
                return;
            }
            // All posts from every group share this one flat list.
            List<Guid> spl = _gaps.PostList;
            if (e.src.Checked && !existPost(e.src.Id, spl))
            {
                if(!canSelect(e.src.Id))
                {
                    e.src.Checked = false;
                    return;
                }
                spl.Add(e.src.Id);
                return;
            }
            if (!e.src.Checked && existPost(e.src.Id, spl))
            {
                spl.Remove(e.src.Id);
                return;
            }
        }

        Guid selectGroup()
        {
            if (radListBox1.SelectedIndex == -1)
            {
                return Guid.Empty;
            }
            // Returns the Id of the selected left item, or Guid.Empty when none is selected.
            return radListBox1.GetItemByIndex(radListBox1.SelectedIndex).Id;
        }

        bool existPost(Guid id, List<Guid> ll)
        {
           // True if id occurs at least once in ll.
           return ll.Where(p => p == id).Count() > 0;
        }

        bool existGroup(Guid id)
        {
            return _gaps.GroupList.Where(p => p == id).Count() > 0;
        }

        public void UpdateUI(OrgSet orgset)
        {
            // When orgset is not a GroupAndPostSet, _gaps becomes null and the existing group
            // ticks are left as they are.
            _gaps = orgset as GroupAndPostSet;
            if (_gaps != null)
            {
                foreach (RadItem item in radListBox1.Items)
                {
                    DataListBoxItem2 i = item as DataListBoxItem2;
                    if (existGroup(i.Id))
                    {
                        i.Checked = true;
                    }
                    else
                    {
                        i.Checked = false;
                    }
                }
            }
            if (radListBox1.Items.Count != 0)
            {
                // Selecting the first group makes its posts load on the right.
                radListBox1.SelectedIndex = 0;
            }
        }
    }
}
