/*
 * Switches between four organization-right editors stacked in one spot, showing at most one of
 * them for the chosen OrgType. It also keeps OrgSet an instance of the class that type uses. A
 * type change builds a new set carrying over only RightSet, so lists entered under the old type
 * are dropped. Turning easy mode off forces the unrestricted type and shows a notice label. OrgSet
 * must be assigned before SetOrgType, EasyMode or IsOrgSetEmpty is used, since each reads it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ECellDesigner
{
    public partial class OrgRightControl : UserControl
    {
        private OrgSet _orgSet = null;

        public OrgSet OrgSet
        {
            get { return _orgSet; }
            set { _orgSet = value; }
        }

        public OrgRightControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 更新UI时，不可用的UI干掉
        /// </summary>
        public BillRTRight ReadonlyRT
        {
            set
            {
                // Write-only; the same value goes to all four editors, whether shown or hidden.
                deptAndLevelControl1.ReadonlyRT = value;
                deptAndStationControl1.ReadonlyRT = value;
                stationLevelControl1.ReadonlyRT = value;
                groupAndPostControl1.ReadonlyRT = value;
            }
        }

        /// <summary>
        /// 有的时候，只允许按职务选择
        /// </summary>
        public void EnableLeftSingleSelectMode()
        {
            // Only the department/station and group/post editors get this mode; the other two are
            // left unchanged.
            deptAndStationControl1.EnableLeftSingleSelectMode();
            groupAndPostControl1.EnableLeftSingleSelectMode();
        }

        internal void SetOrgType(OrgType ot)
        {
            switch (ot)
            {
                case OrgType.与查看权限相同:

                    deptAndLevelControl1.Hide();
                    deptAndStationControl1.Hide();
                    stationLevelControl1.Hide();
                    groupAndPostControl1.Hide();
                    // An OrgSet that is already a SameToLookOverSet is kept; otherwise a new one
                    // takes only RightSet from the old set, which must not be null here.
                    if (!(this.OrgSet is SameToLookOverSet))
                    {
                        OrgSet tmpOrgSet = this.OrgSet;
                        this.OrgSet = new SameToLookOverSet();
                        this.OrgSet.RightSet = tmpOrgSet.RightSet;
                    }
                    break;
                case OrgType.不限制:
                    deptAndLevelControl1.Hide();
                    deptAndStationControl1.Hide();
                    stationLevelControl1.Hide();
                    groupAndPostControl1.Hide();
                    // This case tests Type rather than the class, and the replacement is a plain
                    // OrgSet carrying the old RightSet.
                    if (this.OrgSet.Type != OrgType.不限制)
                    {
                        OrgSet tmpOrgSet = this.OrgSet;
                        this.OrgSet = new OrgSet();
                        this.OrgSet.RightSet = tmpOrgSet.RightSet;
                    }
                    break;
                case OrgType.按照部门或岗位职务:

                    deptAndLevelControl1.Hide();
                    deptAndStationControl1.Show();
                    stationLevelControl1.Hide();
                    groupAndPostControl1.Hide();

                    // Each editor is loaded before UpdateUI pushes the set, possibly new and
                    // empty, into it.
                    deptAndStationControl1.Load();
                    // Example: switching from a StationLevelSet with three levels creates an empty
                    // DeptAndStationSet, so the levels are lost and only RightSet survives.
                    // Choosing the same type again keeps the existing set and its lists.
                    if (!(this.OrgSet is DeptAndStationSet))
                    {
                        OrgSet tmpOrgSet = this.OrgSet;
                        this.OrgSet = new DeptAndStationSet();
                        this.OrgSet.RightSet = tmpOrgSet.RightSet;
                    }
                    deptAndStationControl1.UpdateUI(this.OrgSet);
                    break;
                case OrgType.仅按照岗位级别:

                    deptAndLevelControl1.Hide();
                    deptAndStationControl1.Hide();
                    stationLevelControl1.Show();
                    groupAndPostControl1.Hide();

                    stationLevelControl1.Load();

                    if (!(this.OrgSet is StationLevelSet))
                    {
                        OrgSet tmpOrgSet = this.OrgSet;
                        this.OrgSet = new StationLevelSet();
                        this.OrgSet.RightSet = tmpOrgSet.RightSet;
                    }
                    stationLevelControl1.UpdateUI(this.OrgSet);

                    break;
                case OrgType.按照部门或岗位级别:
                    deptAndLevelControl1.Show();
                    deptAndStationControl1.Hide();
                    stationLevelControl1.Hide();
                    groupAndPostControl1.Hide();

                    deptAndLevelControl1.Load();

                    if (!(this.OrgSet is DeptAndLevelSet))
                    {
                        OrgSet tmpOrgSet = this.OrgSet;
                        this.OrgSet = new DeptAndLevelSet();
                        this.OrgSet.RightSet = tmpOrgSet.RightSet;
                    }

                    deptAndLevelControl1.UpdateUI(this.OrgSet);

                    break;
                case OrgType.按照组职务:

                    deptAndLevelControl1.Hide();
                    deptAndStationControl1.Hide();
                    stationLevelControl1.Hide();
                    groupAndPostControl1.Show();

                    groupAndPostControl1.Load();

                    if (!(this.OrgSet is GroupAndPostSet))
                    {
                        OrgSet tmpOrgSet = this.OrgSet;
                        this.OrgSet = new GroupAndPostSet();
                        this.OrgSet.RightSet = tmpOrgSet.RightSet;
                    }

                    groupAndPostControl1.UpdateUI(this.OrgSet);

                    break;
            }
        }

        private bool _easyMode;
        /// <summary>
        /// Reads back the value last written through the write-only EasyMode.
        /// </summary>
        public bool IsEasyMode
        {
            get { return _easyMode; }
        }

        public bool EasyMode
        {
            set
            {
                _easyMode = value;

                // Turning easy mode on re-applies the stored OrgSet.Type, which shows the matching
                // editor again.
                if (_easyMode)
                {
                    radLabel1.Visible = false;
                    SetOrgType(this.OrgSet.Type);
                }
                else
                {
                    // Turning it off shows the notice and switches to 不限制. Any set of another type
                    // is then replaced by a plain OrgSet keeping only RightSet.
                    radLabel1.Visible = true;
                    SetOrgType(OrgType.不限制);
                }
            }
        }

        private void OrgRightControl_SizeChanged(object sender, EventArgs e)
        {
            // Each editor is kept the same size as this control. Placed at Point.Empty by the Load
            // handler, they overlap exactly, and SetOrgType decides which is shown.
            deptAndLevelControl1.Size = this.Size;
            deptAndStationControl1.Size = this.Size;
            stationLevelControl1.Size = this.Size;
            groupAndPostControl1.Size = this.Size;
        }

        private void OrgRightControl_Load(object sender, EventArgs e)
        {
            // Overrides the designer positions so all editors share the top-left corner.
            deptAndLevelControl1.Location = Point.Empty;
            deptAndStationControl1.Location = Point.Empty;
            stationLevelControl1.Location = Point.Empty;
            groupAndPostControl1.Location = Point.Empty;
        }

        /// <summary>
        /// 当组织权限为空的时候，要给出提示，因为此时要弹出框确认是否一个人都不选
        /// </summary>
        public bool IsOrgSetEmpty()
        {
            // Each case casts with as, so it relies on Type agreeing with the runtime class of
            // OrgSet; a mismatch leaves the variable null and throws on Count. With two lists, a
            // set counts as empty only if both are empty, so one department and no stations is not
            // empty.
            switch (this.OrgSet.Type)
            {
                case OrgType.不限制:
                    return false;
                case OrgType.按照部门或岗位职务:

                    DeptAndStationSet d1 = (this.OrgSet as DeptAndStationSet);
                    return d1.DeptList.Count == 0 && d1.StationList.Count == 0;
                case OrgType.仅按照岗位级别:

                    StationLevelSet l1 = (this.OrgSet as StationLevelSet);
                    return l1.LevelList.Count == 0;
                case OrgType.按照部门或岗位级别:

                    DeptAndLevelSet dl1 = (this.OrgSet as DeptAndLevelSet);
                    return dl1.DeptList.Count == 0 && dl1.LevelList.Count == 0;
                case OrgType.按照组职务:
                    GroupAndPostSet gp = (this.OrgSet as GroupAndPostSet);
                    return gp.GroupList.Count == 0 && gp.PostList.Count == 0;
                case OrgType.与查看权限相同:
                    return false;
                default:
                    // Reached only for an OrgType value not listed above.
                    throw new Exception("不可能到这里");
            }
        }
    }
}
