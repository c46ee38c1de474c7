/*
 * Moves a workflow step's configuration between a Configure object held in _config and the
 * controls of this dialog. The configuration is split into base info, time limit, assignee scheme
 * and cell rights, and each part has a pair of methods: set* fills controls from _config and get*
 * rebuilds that part of _config from control state. The get* methods write into _config without a
 * null check, so Config must be assigned before they run. Cell rights are kept as cell variable
 * names defined on the bill's cell control but shown to the user as cell reference strings, with
 * PickerHelp converting between the two. The constructor binds the dialog to a bill view and takes
 * the owner id from that view's form id.
 */
using System;
using System.Collections.Generic;
using PELRILOR.Common;
using PELRILOR.Workflows;
using userControl = Telerik.WinControls.UI;
using rapid = Telerik.WinControls;
using AxCELL50Lib_ECELL;

namespace ECellDesigner.Workflow
{
    /// <summary>
    /// 工作流配置窗口类
    /// </summary>
    public partial class ConfigureDlg : OcxForm
    {
        private string _controlName;

        public string ControlName
        {
            get { return _controlName; }
            set { _controlName = value; }
        }

        /// <summary>
        /// Input-restriction helper, taken from the shared DBRestrictInput instance when the dialog
        /// is constructed.
        /// </summary>
        private IRestrictInput _RestrictInput = DBRestrictInput.Singleton;

      



        /// <summary>
        /// InitializeComponent must run first because axCell1 and resCbxBill are created there. The
        /// owner id is read from the view's FormID, so a null view throws here before the view is
        /// stored.
        /// </summary>
        public ConfigureDlg(BillOfDocumentView billofdocumnetview)
        {
            InitializeComponent();
            CellWrap.ECellLogin(axCell1);
            _functionParameterPicker = new FunctionParameterPicker (this);
            _ownerId = billofdocumnetview.BillCell.FormID.ToString();
            _billofdocumnetview = billofdocumnetview;

            resCbxBill.RefUIBuilder = WfConfigureRefUIBuilder.Singleton;
        }

        /// <summary>
        /// Assigning a view also recomputes _ownerId from its FormID. A value given to OwnerId
        /// earlier is overwritten, while one given afterwards sticks.
        /// </summary>
        public BillOfDocumentView Billofdocumnetview
        {
            get { return _billofdocumnetview; }
            set
            {
                _billofdocumnetview = value;
                _ownerId = _billofdocumnetview.BillCell.FormID.ToString();
            }
        }

        /// <summary> 
        /// 设置是否静态显示
        /// </summary>
        public bool IsStar
        {
            get { return _isStar; }
            set { _isStar = value; }
        }

        public string OwnerId
        {
            get { return _ownerId; }
            set { _ownerId = value; }
        }

        /// <summary>
        /// The setter does not store the given object; it stores the result of serializing the
        /// value and deserializing it back. A null value is ignored, so this property can never
        /// clear a configuration that is already held.
        /// </summary>
        public Configure Config
        {
            get { return _config; }
            set
            {
                if (value != null)
                {
                    _config = SerializerUtil.ObjectDeserialize<Configure>(SerializerUtil.ObjectSerializer(value));
                }
            }
        }

        public Configure.ConfigureType ConfigType
        {
            get { return _configureType; }
            set { _configureType = value; }
        }

        /// <summary>
        /// Builds a new list on each read, pairing a display label with an AssigneScheme.LevelType.
        /// It is bound to rcmbxRef, so that combo's SelectedValue is a LevelType, and getAssigne
        /// casts it back to that type.
        /// </summary>
        private List<KeyValuePair<string, AssigneScheme.LevelType>> LevelRef
        {
            get
            {
                List<KeyValuePair<string, AssigneScheme.LevelType>> leveRef = new List<KeyValuePair<string, AssigneScheme.LevelType>>();
                leveRef = new List<KeyValuePair<string, AssigneScheme.LevelType>>();
                leveRef.Add(new KeyValuePair<string, AssigneScheme.LevelType>("所有上级", AssigneScheme.LevelType.AllSuperior));
                leveRef.Add(new KeyValuePair<string, AssigneScheme.LevelType>("直接上级", AssigneScheme.LevelType.Superior));
                leveRef.Add(new KeyValuePair<string, AssigneScheme.LevelType>("同级", AssigneScheme.LevelType.Equal));
                leveRef.Add(new KeyValuePair<string, AssigneScheme.LevelType>("直接下级", AssigneScheme.LevelType.Junior));
                leveRef.Add(new KeyValuePair<string, AssigneScheme.LevelType>("所有下级", AssigneScheme.LevelType.AllJunior));
                return leveRef;
            }
        }

        /// <summary>
        /// All five time units from Minute to Month, as label/value pairs. This becomes the data
        /// source of the length, reminder-forward and reminder-alternation unit combos, and each
        /// read gives those combos a separate list instance.
        /// </summary>
        private List<KeyValuePair<string, TimeUnit>> FullTimeUnit
        {
            get
            {
                List<KeyValuePair<string, TimeUnit>> timeUnitRef = new List<KeyValuePair<string, TimeUnit>>();
                timeUnitRef = new List<KeyValuePair<string, TimeUnit>>();
                timeUnitRef.Add(new KeyValuePair<string, TimeUnit>("分钟", TimeUnit.Minute));
                timeUnitRef.Add(new KeyValuePair<string, TimeUnit>("小时", TimeUnit.Hour));
                timeUnitRef.Add(new KeyValuePair<string, TimeUnit>("天", TimeUnit.Day));
                timeUnitRef.Add(new KeyValuePair<string, TimeUnit>("周", TimeUnit.Week));
                timeUnitRef.Add(new KeyValuePair<string, TimeUnit>("月", TimeUnit.Month));
                return timeUnitRef;
            }
        }

        /// <summary>
        /// Only the Day, Week and Month units, used for the zone unit combo of a relative-point
        /// limit. With Week or Month, a zone index is also taken from rcmbZoneIndex.
        /// </summary>
        private List<KeyValuePair<string, TimeUnit>> BigTimeUnit
        {
            get
            {
                List<KeyValuePair<string, TimeUnit>> timeUnitRef = new List<KeyValuePair<string, TimeUnit>>();
                timeUnitRef = new List<KeyValuePair<string, TimeUnit>>();
                timeUnitRef.Add(new KeyValuePair<string, TimeUnit>("天", TimeUnit.Day));
                timeUnitRef.Add(new KeyValuePair<string, TimeUnit>("周", TimeUnit.Week));
                timeUnitRef.Add(new KeyValuePair<string, TimeUnit>("月", TimeUnit.Month));
                return timeUnitRef;
            }
        }

        /// <summary>
        /// Seven label/value pairs with values 1 through 7 in label order, rebuilt on each read.
        /// </summary>
        private List<KeyValuePair<string, int>> WeekList
        {
            get
            {
                List<KeyValuePair<string, int>> week = new List<KeyValuePair<string, int>>();
                week = new List<KeyValuePair<string, int>>();
                week.Add(new KeyValuePair<string, int>("星期一", 1));
                week.Add(new KeyValuePair<string, int>("星期二", 2));
                week.Add(new KeyValuePair<string, int>("星期三", 3));
                week.Add(new KeyValuePair<string, int>("星期四", 4));
                week.Add(new KeyValuePair<string, int>("星期五", 5));
                week.Add(new KeyValuePair<string, int>("星期六", 6));
                week.Add(new KeyValuePair<string, int>("星期日", 7));
                return week;
            }
        }

        /// <summary>
        /// Thirty-one entries, one per day number. Each label is the number followed by a fixed
        /// suffix character; for i = 5 the pair is ("5日", 5).
        /// </summary>
        private List<KeyValuePair<string, int>> DateList
        {
            get
            {
                List<KeyValuePair<string, int>> date = new List<KeyValuePair<string, int>>();
                date = new List<KeyValuePair<string, int>>();
                for (int i = 1; i <= 31; i++)
                {
                    date.Add(new KeyValuePair<string, int>(i.ToString() + "日", i));
                }
                return date;
            }
        }



        #region 数据显示初始化操作方法

        /// <summary>
        /// Checks the Config property, which returns _config, so it does nothing when no
        /// configuration has been assigned. Only the name and the description are copied into their
        /// text boxes.
        /// </summary>
        private void setBaseInfo()
        {
            if (Config == null)
            {
                return;
            }
            rtxtName.Text = _config.Name;
            rtxtRemarks.Text = _config.Description;
        }

        /// <summary>
        /// Both texts are trimmed before storing, so a name typed as "  A " is saved as "A".
        /// ConfigType comes from the dialog's own property, not from any control.
        /// </summary>
        private void getBaseInfo()
        {
            _config.Name = rtxtName.Text.Trim();
            _config.Description = rtxtRemarks.Text.Trim();
            _config.ConfigType = ConfigType;
        }

        /// <summary>
        /// First puts every time control into a default state: the date picker shows today, the
        /// time picker shows the current time, the unit combos are bound, the reminder is set to
        /// one-time and its checkbox is disabled. A null configuration disables all four groups. A
        /// configuration whose TimeLimit is null returns with only these defaults applied.
        /// </summary>
        private void setTimeLimit()
        {
            rdpkAtDate.Value = DateTime.Today;
            rdpkAtTime.Value = DateTime.Now;

            rcmbLengthUnit.DataSource = FullTimeUnit;
            rcmbZoneUnit.DataSource = BigTimeUnit;
            rcmbForwardUnit.DataSource = FullTimeUnit;
            rcmbAlternateUnit.DataSource = FullTimeUnit;

            rbtOneTime.ToggleState = rapid.Enumerations.ToggleState.On;
            rbtAlternate.ToggleState = rapid.Enumerations.ToggleState.Off;
            rchbxRemind.Enabled = false;
            if (_config == null)
            {
                rbtAtdateItemEnable(false);
                rbtLengthItemEnable(false);
                rbtZonePointItemEnable(false);
                rchbxRemindItemEnable(false);
                return;
            }
            else if (_config.TimeLimit == null)
            {
                return;
            }

            TimeLimit timeLimit = _config.TimeLimit;
            // Each limit type below turns on its own radio and loads its values. Every group that
            // does not match is disabled, so a stored Absolute limit leaves the length and
            // zone-point groups disabled. A None limit disables all three groups.
            if (timeLimit.Type == TimeLimit.LimitType.None)
            {
                rbtNone.ToggleState = rapid.Enumerations.ToggleState.On;
            }
            if (timeLimit.Type == TimeLimit.LimitType.Absolute)
            {
                rbtAtdate.ToggleState = rapid.Enumerations.ToggleState.On;
                rdpkAtDate.Value = timeLimit.AbsoluteTime.Date;
                rdpkAtTime.Value = timeLimit.AbsoluteTime;
            }
            else
            {
                rbtAtdateItemEnable(false);
            }
            if (timeLimit.Type == TimeLimit.LimitType.RelativeLength)
            {
                rbtLength.ToggleState = rapid.Enumerations.ToggleState.On;
                rspLength.Value = timeLimit.RelativeTime;
                rcmbLengthUnit.SelectedValue = timeLimit.RelativeUnit;
            }
            else
            {
                rbtLengthItemEnable(false);
            }
            if (timeLimit.Type == TimeLimit.LimitType.RelativePoint)
            {
                rbtZonePoint.ToggleState = rapid.Enumerations.ToggleState.On;
                rspZone.Value = timeLimit.RelativeZone;
                rcmbZoneUnit.SelectedValue = timeLimit.RelativeZoneUnit;
                // The zone index only applies to Week and Month zones. For Day, the index combo
                // keeps whatever it held.
                if (timeLimit.RelativeZoneUnit != TimeUnit.Day)
                {
                    rcmbZoneIndex.SelectedValue = timeLimit.ZoneIndex;
                }
                TimeSpan span = timeLimit.ZoneDayTime;
                // The stored time of day is placed on today's date, because the picker needs a
                // full DateTime. For example, a ZoneDayTime of 08:30 has TotalHours 8.5, which
                // gives today at 08:30.
                rdpkZoneTime.Value = DateTime.Today.AddHours(timeLimit.ZoneDayTime.TotalHours);
            }
            else
            {
                rbtZonePointItemEnable(false);
            }
            if (timeLimit.IsRuntimeAssign)
            {
                cbxAtTermTimeLimitRTDesignate.ToggleState = rapid.Enumerations.ToggleState.On;
            }
            else
            {
                cbxAtTermTimeLimitRTDesignate.ToggleState = rapid.Enumerations.ToggleState.Off;
            }

            // Reminder amounts, units, mode and runtime flag are loaded only when a Remind object
            // exists. Otherwise those controls keep their defaults.
            if (timeLimit.Remind != null)
            {
                rspForward.Value = timeLimit.Remind.Forward;
                rcmbForwardUnit.SelectedValue = timeLimit.Remind.ForwardUnit;
                rspAlternateLength.Value = timeLimit.Remind.Alternation;
                rcmbAlternateUnit.SelectedValue = timeLimit.Remind.AlternationUnit;
                if (timeLimit.Remind.WithAlternate)
                {
                    rbtAlternate.ToggleState = rapid.Enumerations.ToggleState.On;
                }
                else
                {
                    rbtOneTime.ToggleState = rapid.Enumerations.ToggleState.On;
                }
                if (timeLimit.Remind.IsRuntimeAssign)
                {
                    cbxAtTermRemindRTDesignate.ToggleState = rapid.Enumerations.ToggleState.On;
                }
                else
                {
                    cbxAtTermRemindRTDesignate.ToggleState = rapid.Enumerations.ToggleState.Off;
                }
            }
            // The reminder checkbox follows HasRemind. When it is off, the reminder controls are
            // disabled as well, so they cannot be edited until the box is ticked.
            rchbxRemind.ToggleState = timeLimit.HasRemind ? rapid.Enumerations.ToggleState.On : rapid.Enumerations.ToggleState.Off;
            if (!timeLimit.HasRemind)
            {
                rchbxRemindItemEnable(timeLimit.HasRemind);
            }
        }

        /// <summary>
        /// Builds a fresh TimeLimit from the controls on every call and replaces _config.TimeLimit
        /// with it. The runtime-assign flag is read only when the None radio is off, because the
        /// flag sits in an else-if chain after that check.
        /// </summary>
        private void getTimeLimit()
        {
            TimeLimit timeLimit = new TimeLimit();
            if (rbtNone.ToggleState == rapid.Enumerations.ToggleState.On)
            {
                timeLimit.Type = TimeLimit.LimitType.None;
            }
            else if (cbxAtTermTimeLimitRTDesignate.ToggleState == rapid.Enumerations.ToggleState.On)
            {
                timeLimit.IsRuntimeAssign = true;
            }
            else
            {
                timeLimit.IsRuntimeAssign = false;
            }
            // The type checks below are independent ifs, so a later checked radio overwrites an
            // earlier one. If several were on, RelativePoint would beat RelativeLength, which
            // would beat Absolute.
            if (rbtAtdate.ToggleState == rapid.Enumerations.ToggleState.On)
            {
                timeLimit.Type = TimeLimit.LimitType.Absolute;
                // The absolute time is the date part of the date picker plus the time of day of
                // the time picker. For example, a time picker at 09:45:00 gives TotalHours 9.75,
                // which is added to midnight of the chosen date.
                timeLimit.AbsoluteTime = rdpkAtDate.Value.Date;
                DateTime vtityme = rdpkAtTime.Value;
                TimeSpan totalHourTime = new TimeSpan(vtityme.Hour, vtityme.Minute, vtityme.Second);
                timeLimit.AbsoluteTime = timeLimit.AbsoluteTime.AddHours(totalHourTime.TotalHours);
            }
            if (rbtLength.ToggleState == rapid.Enumerations.ToggleState.On)
            {
                timeLimit.Type = TimeLimit.LimitType.RelativeLength;
                timeLimit.RelativeTime = (int)rspLength.Value;
                timeLimit.RelativeUnit = (TimeUnit)rcmbLengthUnit.SelectedValue;
            }
            if (rbtZonePoint.ToggleState == rapid.Enumerations.ToggleState.On)
            {
                timeLimit.Type = TimeLimit.LimitType.RelativePoint;
                timeLimit.RelativeZone = (int)rspZone.Value;
                timeLimit.RelativeZoneUnit = (TimeUnit)rcmbZoneUnit.SelectedValue;
                // A Day zone has no index, so 0 is stored. Week and Month zones take the index
                // from rcmbZoneIndex, and that cast needs a selection there.
                if (timeLimit.RelativeZoneUnit == TimeUnit.Day)
                {
                    timeLimit.ZoneIndex = 0;
                }
                else
                {
                    timeLimit.ZoneIndex = (int)rcmbZoneIndex.SelectedValue;
                }
                DateTime vtityme = rdpkZoneTime.Value;
                // Only hours, minutes and seconds of the picker are kept, so its date part is
                // discarded.
                timeLimit.ZoneDayTime = new TimeSpan(vtityme.Hour, vtityme.Minute, vtityme.Second);
            }
            // The reminder is built and attached whether or not reminding is enabled, so its
            // amounts and units are saved either way. Each unit cast needs its combo to have a
            // selected value, because a null SelectedValue cannot be unboxed to TimeUnit.
            Remind remind = new Remind();
            remind.Forward = (int)rspForward.Value;
            remind.ForwardUnit = (TimeUnit)rcmbForwardUnit.SelectedValue;
            remind.Alternation = (int)rspAlternateLength.Value;
            remind.AlternationUnit = (TimeUnit)rcmbAlternateUnit.SelectedValue;
            remind.WithAlternate = rbtAlternate.ToggleState == rapid.Enumerations.ToggleState.On;
            timeLimit.Remind = remind;

            timeLimit.HasRemind = rchbxRemind.ToggleState == rapid.Enumerations.ToggleState.On;
            // The reminder's runtime flag is read only when reminding is on. Otherwise it keeps
            // the value a new Remind starts with.
            if (timeLimit.HasRemind)
            {
                if (cbxAtTermRemindRTDesignate.ToggleState == rapid.Enumerations.ToggleState.On)
                {
                    remind.IsRuntimeAssign = true;
                }
                else
                {
                    remind.IsRuntimeAssign = false;
                }
            }

            _config.TimeLimit = timeLimit;
        }

        /// <summary>
        /// Joins the non-empty parts in the order organization, post, level, separated by "|". Null
        /// and empty parts are skipped along with their separator. For example, ("A", "", "C")
        /// gives "A|C", ("", "B", "") gives "B", and all empty parts give "".
        /// </summary>
        private string markAssembstring(string orgName, string postName, string levelName)
        {
            string assmbleStr = "";
            if (!string.IsNullOrEmpty(orgName))
            {
                assmbleStr += orgName;
            }
            if (!string.IsNullOrEmpty(postName))
            {
                if (string.IsNullOrEmpty(assmbleStr))
                {
                    assmbleStr = postName;
                }
                else
                {
                    assmbleStr = assmbleStr + "|" + postName;
                }
            }

            if (!string.IsNullOrEmpty(levelName))
            {
                if (string.IsNullOrEmpty(assmbleStr))
                {
                    assmbleStr = levelName;
                }
                else
                {
                    assmbleStr = assmbleStr + "|" + levelName;
                }
            }
            return assmbleStr;
        }

        /// <summary>
        /// Binds the level combo before the null check, so it has choices even when no
        /// configuration exists. With no configuration, the previous-relation,
        /// department/post/level and group/post groups are disabled.
        /// </summary>
        private void setAssigne()
        {
            rcmbxRef.DataSource = LevelRef;
            if (_config == null)
            {
                rbtPrevRefItemEnable(false);
                rbtOrgPostLevelItemEnable(false);
                rbtGroupPostItemEnable(false);
                return;
            }
            else
            {
                // Exactly one activity radio is turned on, for the stored activity type. An
                // activity type matching none of these four values leaves all of them as they are.
                if (_config.AcitvityType == Configure.ActivityType.None)
                {
                    rbtDoRuntim.ToggleState = rapid.Enumerations.ToggleState.On;
                }
                if (_config.AcitvityType == Configure.ActivityType.LeadUp)
                {
                    rbtDoLeadUp.ToggleState = rapid.Enumerations.ToggleState.On;
                }
                if (_config.AcitvityType == Configure.ActivityType.Conference)
                {
                    rbtDoConference.ToggleState = rapid.Enumerations.ToggleState.On;
                }
                if (_config.AcitvityType == Configure.ActivityType.Subsequent)
                {
                    rbtDoSubsequent.ToggleState = rapid.Enumerations.ToggleState.On;
                }
            }
            // Without an assignee scheme, only the activity type has been shown. The assignment
            // radios and lists keep their designer state.
            if (_config.ActivityScheme == null)
            {
                return;
            }
            AssigneScheme scheme = _config.ActivityScheme;
            // Each assignment radio is set on or off from the stored AssignType. Where a radio has
            // dependent controls, those controls are enabled only when that radio is the one on.
            bool enableTrue = scheme.AssignType == AssigneScheme.AssigneType.Runtime;
            rcbxSelf.ToggleState = scheme.CanAssigneToSelf ? rapid.Enumerations.ToggleState.On : rapid.Enumerations.ToggleState.Off;
            rbtRuntime.ToggleState = enableTrue ? rapid.Enumerations.ToggleState.On : rapid.Enumerations.ToggleState.Off;
            rbtRuntimeItemEnable(enableTrue);
            rbtApplyer.ToggleState = (scheme.AssignType == AssigneScheme.AssigneType.Initiator) ? rapid.Enumerations.ToggleState.On : rapid.Enumerations.ToggleState.Off;
            rbtPrev.ToggleState = (scheme.AssignType == AssigneScheme.AssigneType.Previous) ? rapid.Enumerations.ToggleState.On : rapid.Enumerations.ToggleState.Off;
            // The previous-level combo is set from the scheme whatever the assign type is, so the
            // value is kept even for types that do not use it.
            rcmbxRef.SelectedValue = scheme.PreviousLevel;

            enableTrue = scheme.AssignType == AssigneScheme.AssigneType.PreviousMutuality;
            rbtPrevRef.ToggleState = enableTrue ? rapid.Enumerations.ToggleState.On : rapid.Enumerations.ToggleState.Off;
            rbtPrevRefItemEnable(enableTrue);

            enableTrue = scheme.AssignType == AssigneScheme.AssigneType.DeptPostLevel;
            // The department list is filled from the scheme even when DeptPostLevel is not the
            // chosen type. Each non-null id is turned into a name by the system server, and each
            // Assembled object is kept as the item value so getAssigne can read it back unchanged.
            // Items are appended, so entries already in the list stay.
            foreach (Assembled organitionassembled in scheme.DeptAssembleds)
            {
                string deptName = "";
                string postName = "";
                string levelName = "";
                if (organitionassembled.Organization != null)
                {
                    deptName = ServerHelper.Instance.SystemServer.ToDeptementName((Guid)organitionassembled.Organization);
                }
                if (organitionassembled.Post != null)
                {
                    postName = ServerHelper.Instance.SystemServer.ToPostName((Guid)organitionassembled.Post);
                }
                if (organitionassembled.Level != null)
                {
                    levelName = ServerHelper.Instance.SystemServer.ToLevelName((Guid)organitionassembled.Level);
                }

                rlstOPL.Items.Add(new userControl.RadListBoxItem(markAssembstring(deptName, postName, levelName), organitionassembled));
            }
            rbtOrgPostLevel.ToggleState = enableTrue ? rapid.Enumerations.ToggleState.On : rapid.Enumerations.ToggleState.Off;
            rbtOrgPostLevelItemEnable(enableTrue);

            enableTrue = scheme.AssignType == AssigneScheme.AssigneType.GroupPost;
            // For group entries, the Organization id holds a group, so it is resolved with
            // ToGroupName. No level part is shown for these entries.
            foreach (Assembled groupassembled in scheme.GroupAssembleds)
            {
                string groupName = "";
                string postName = "";

                if (groupassembled.Organization != null)
                {
                    groupName = ServerHelper.Instance.SystemServer.ToGroupName((Guid)groupassembled.Organization);
                }
                if (groupassembled.Post != null)
                {
                    postName = ServerHelper.Instance.SystemServer.ToPostName((Guid)groupassembled.Post);
                }
                rlstGP.Items.Add(new userControl.RadListBoxItem(markAssembstring(groupName, postName, ""), groupassembled));
            }
            rbtGroupPost.ToggleState = enableTrue ? rapid.Enumerations.ToggleState.On : rapid.Enumerations.ToggleState.Off;
            rbtGroupPostItemEnable(enableTrue);

        }

        /// <summary>
        /// If no activity radio is on, _config keeps its previous activity type. When more than one
        /// is on, the last one checked wins.
        /// </summary>
        private void getAssigne()
        {
            if (rbtDoRuntim.ToggleState == rapid.Enumerations.ToggleState.On)
            {
                _config.AcitvityType = Configure.ActivityType.None;
            }
            if (rbtDoLeadUp.ToggleState == rapid.Enumerations.ToggleState.On)
            {
                _config.AcitvityType = Configure.ActivityType.LeadUp;
            }
            if (rbtDoConference.ToggleState == rapid.Enumerations.ToggleState.On)
            {
                _config.AcitvityType = Configure.ActivityType.Conference;
            }
            if (rbtDoSubsequent.ToggleState == rapid.Enumerations.ToggleState.On)
            {
                _config.AcitvityType = Configure.ActivityType.Subsequent;
            }
#region 将用户的操作保存变量到工作流的属性中

            // A new scheme replaces the stored one. The assign type checks are sequential ifs, so
            // the last radio that is on decides; with none on, AssignType keeps the value a new
            // AssigneScheme starts with.
            AssigneScheme assignelScheme = new AssigneScheme();

            if (rbtRuntime.ToggleState == rapid.Enumerations.ToggleState.On)
                assignelScheme.AssignType = AssigneScheme.AssigneType.Runtime;
            assignelScheme.CanAssigneToSelf = rcbxSelf.ToggleState == rapid.Enumerations.ToggleState.On;
            if (rbtApplyer.ToggleState == rapid.Enumerations.ToggleState.On)
                assignelScheme.AssignType = AssigneScheme.AssigneType.Initiator;
            if (rbtPrev.ToggleState == rapid.Enumerations.ToggleState.On)
                assignelScheme.AssignType = AssigneScheme.AssigneType.Previous;
            // The previous level is always saved and needs a selection in rcmbxRef for the cast to
            // succeed.
            assignelScheme.PreviousLevel =(AssigneScheme.LevelType)rcmbxRef.SelectedValue;
            if (rbtPrevRef.ToggleState == rapid.Enumerations.ToggleState.On)
                assignelScheme.AssignType = AssigneScheme.AssigneType.PreviousMutuality;
            if (rbtOrgPostLevel.ToggleState == rapid.Enumerations.ToggleState.On)
                assignelScheme.AssignType = AssigneScheme.AssigneType.DeptPostLevel;
            // Both lists are saved from the values of their list box items, whichever assign type
            // is chosen. This mirrors setAssigne, which loads both lists regardless of the type.
            List<Assembled> assmbles = new List<Assembled>();
            foreach (userControl.RadListBoxItem item in rlstOPL.Items)
            {
                assmbles.Add((Assembled)item.Value);
            }

            assignelScheme.DeptAssembleds = assmbles;
            if (rbtGroupPost.ToggleState == rapid.Enumerations.ToggleState.On)
                assignelScheme.AssignType = AssigneScheme.AssigneType.GroupPost;
            assmbles = new List<Assembled>();
            foreach (userControl.RadListBoxItem item in rlstGP.Items)
            {
                assmbles.Add((Assembled)item.Value);
            }
            assignelScheme.GroupAssembleds = assmbles;
            _config.ActivityScheme = assignelScheme;

#endregion
        }

        /// <summary>
        /// Returns the name of a rights variable for one cell (col, row) on sheet 0, creating the
        /// variable only if needed. The area lookup covers that single cell, and its result is
        /// split on newlines into variable names. The first name containing "WfRight_" is reused,
        /// so saving again does not define a second rights variable for the same cell.
        /// </summary>
        private string setCellVar(int col, int row)
        {
            string rightVarname = string.Empty;
            AxCell axbillcell = _billofdocumnetview.BillCell.CellControl;
            string[] AreaVars = axbillcell.FindAllAreaVars(col, row, col, row, 0).Split('\n');
            foreach (string tempvar in AreaVars)
            {
                if (tempvar.IndexOf("WfRight_") >= 0)
                {
                    return tempvar;
                }
            }

            // When no rights variable exists at the cell, a new name is made from the fixed prefix
            // and a new GUID, so it does not collide with other cells' names, and it is defined at
            // that cell.
            rightVarname = string.Format("WfRight_{0}", System.Guid.NewGuid().ToString());

            axbillcell.DefineCellVar(rightVarname, col, row, 0);
           
            return rightVarname;
        }

        /// <summary>
        /// Resolves a rights variable back to its cell and formats that cell as a reference string
        /// with neither column nor row absolute. The sheet index returned by the lookup is ignored.
        /// An unknown variable gives an empty string.
        /// </summary>
        private string getCellByVar(string strVar)
        {
            AxCell axbillcell = _billofdocumnetview.BillCell.CellControl;
            int iCol = 0;
            int iRow = 0;
            int iTab = 0;
            if (axbillcell.GetCellVar(strVar, ref iCol, ref iRow, ref iTab))
            {
                return PickerHelp.S_Instance.ColRowToRefStr(iCol, iRow, false, false);
            }
            return string.Empty;
        }

        /// <summary>
        /// Each stored right is shown in the list box for its type, with the text being the cell
        /// reference of its variable. A variable that can no longer be found produces an item with
        /// empty text, and a right type matching none of the four cases is skipped.
        /// </summary>
        private void setRight()
        {
            if (_config == null)
            {
                return;  
            }
            IList<CellRight> vlaue= _config.OperateRight;
            foreach (CellRight cellRight in vlaue)
            {
                switch (cellRight.Right)
                {
                    case CellRight.RightType.Edit:
                        rlstbxEdit.Items.Add(new userControl.RadListBoxItem(getCellByVar(cellRight.Key)));
                        break;
                    case CellRight.RightType.ReadOnely:
                        rlstbxReadonely.Items.Add(new userControl.RadListBoxItem(getCellByVar(cellRight.Key)));
                        break;
                    case CellRight.RightType.Hide:
                        rlstbxUnVisable.Items.Add(new userControl.RadListBoxItem(getCellByVar(cellRight.Key)));
                        break;
                    case CellRight.RightType.Visiable:
                        rlstbxVisable.Items.Add(new userControl.RadListBoxItem(getCellByVar(cellRight.Key)));
                        break;
                }
            }

        }

        /// <summary>
        /// Rebuilds the rights list from the four list boxes in the order edit, visible, read-only,
        /// hidden, and replaces _config.OperateRight with it. Item text that PickerHelp cannot
        /// parse as a cell reference is dropped. A cell listed in two boxes reuses one variable
        /// through setCellVar but yields two CellRight entries.
        /// </summary>
        private void getRight()
        {
            List<CellRight> vlaue = new List<CellRight>();
            int iCol = 0;
            int iRow = 0;
            bool bAbsCol = false;
            bool bAbsRow = false;

            foreach (userControl.RadListBoxItem item in rlstbxEdit.Items)
            {
                if (PickerHelp.S_Instance.RefStrToColRow(item.Text, out iCol, out iRow, out bAbsCol, out bAbsRow))
                {
                    vlaue.Add(new CellRight(setCellVar(iCol, iRow), CellRight.RightType.Edit));
                }
            }
            
            foreach (userControl.RadListBoxItem item in rlstbxVisable.Items)
            {
                if (PickerHelp.S_Instance.RefStrToColRow(item.Text, out iCol, out iRow, out bAbsCol, out bAbsRow))
                {
                    vlaue.Add(new CellRight(setCellVar(iCol, iRow), CellRight.RightType.Visiable));
                }
            }

            foreach (userControl.RadListBoxItem item in rlstbxReadonely.Items)
            {
                if (PickerHelp.S_Instance.RefStrToColRow(item.Text, out iCol, out iRow, out bAbsCol, out bAbsRow))
                {
                    vlaue.Add(new CellRight(setCellVar(iCol, iRow), CellRight.RightType.ReadOnely));
                }
            }

            foreach (userControl.RadListBoxItem item in rlstbxUnVisable.Items)
            {
                if (PickerHelp.S_Instance.RefStrToColRow(item.Text, out iCol, out iRow, out bAbsCol, out bAbsRow))
                {
                    vlaue.Add(new CellRight(setCellVar(iCol, iRow), CellRight.RightType.Hide));
                }
            }
            _config.OperateRight = vlaue;

        }

        /// <summary>
        /// Produces "tabid.fieldid" using the default Guid text form, which contains hyphens and no
        /// dots. That is why getCellKey can split the result on ".".
        /// </summary>
        private string makecellKey(Guid tabid, Guid fieldid)
        {
            string key = "{0}.{1}";
            return string.Format(key, tabid, fieldid);
        }
        /// <summary>
        /// Reverses makecellKey. A key without "." leaves both ids as Guid.Empty, and an empty part
        /// also maps to Guid.Empty. Only the first two parts are read, and a part that is not Guid
        /// text makes the Guid constructor throw a FormatException.
        /// </summary>
        private void getCellKey(string keystr, out Guid tabid, out Guid fieldid)
        {
            tabid = Guid.Empty;
            fieldid = Guid.Empty;
            if (!keystr.Contains("."))
            {
                return;
            }
            string[] val = keystr.Split('.');
            tabid = string.IsNullOrEmpty(val[0]) ? Guid.Empty : new Guid(val[0]);
            fieldid = string.IsNullOrEmpty(val[1]) ? Guid.Empty : new Guid(val[1]);
        }

        /// <summary>
        /// Builds one line per data item in the form "TableName.ItemName", a tab, then
        /// "TableId.ItemId", each line ending in "\r\n". The single table is listed first unless it
        /// is BillDataTable.Empty, followed by every multi-row table in order. With no tables or no
        /// items, the result is an empty string.
        /// </summary>
        private string makeCellDroupstring()
        {
            System.Text.StringBuilder blder = new System.Text.StringBuilder();
            if (_billofdocumnetview.SingleDataTable != BillDataTable.Empty)
            {
                foreach (DataItem item in _billofdocumnetview.SingleDataTable.DataItems)
                {
                    blder.Append(_billofdocumnetview.SingleDataTable.Name);
                    blder.Append(".");
                    blder.Append(item.Name);
                    blder.Append("\t");
                    blder.Append(_billofdocumnetview.SingleDataTable.Id.ToString());
                    blder.Append(".");
                    blder.Append(item.Id.ToString());
                    blder.Append("\r\n");
                }
            }

            foreach (BillDataTable table in _billofdocumnetview.MulitDataTable)
            {
                foreach (DataItem item in table.DataItems)
                {
                    blder.Append(table.Name);
                    blder.Append(".");
                    blder.Append(item.Name);
                    blder.Append("\t");
                    blder.Append(table.Id.ToString());
                    blder.Append(".");
                    blder.Append(item.Id.ToString());
                    blder.Append("\r\n");
                }
            }
            return blder.ToString();
        }
        #endregion

    }
}
