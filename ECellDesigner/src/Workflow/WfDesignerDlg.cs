/*
 * Hosts a BillOne ActiveX drawing surface on which workflow tasks (LabelEx parts, type 13) and
 * flows between them (LineEx parts, type 12) are drawn, and keeps a dictionary of Configure
 * objects keyed by each task's part name. Toolbar clicks record the pending task type and put the
 * control into adding mode; the PartAdded handler renames, styles and sizes the new part, then
 * opens a configuration dialog whose FormClosed handler writes the result back into the
 * dictionary. A flow stores a condition Guid in its "ConditionID" extend, which ties the line to
 * an entry in ConditionPath of its tail task's configuration. WFData walks every LabelEx part to
 * build a state machine workflow from the drawing plus the dictionary, and BillOneData reads or
 * writes the drawing as XML. Configs must be assigned before any handler runs, because
 * _dictConfigs starts null and the handlers use it without a check.
 */
using System;
using System.Collections.Generic;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Windows.Forms;
using PELRILOR.ExpressionValidate;
using PELRILOR.Workflows;
using PELRILOR.Workflows.Activities;
using ECellDesigner.Properties;
using System.Drawing;
using Telerik.WinControls.UI;

namespace ECellDesigner.Workflow
{
    public partial class WfDesignerDlg : OcxForm
    {
        #region field

        /// <summary>
        /// Document view handed to both child dialogs; WFData also reads the form name and id from
        /// it.
        /// </summary>
        BillOfDocumentView _bodv;
        //用于记录当前设计配置中全部模块的配置（key：guid）
        Dictionary<string, PELRILOR.Workflows.Configure> _dictConfigs = null;
        
        /// <summary>
        /// Non-null while a task configuration dialog is open; showConfigureDlg opens nothing more
        /// until configureDlg_FormClosed sets it back to null, so only one such dialog exists at a
        /// time.
        /// </summary>
        ConfigureDlg _configureDlg = null;
        /// <summary>
        /// Same one-at-a-time guard for the flow condition dialog, cleared in
        /// workflowPathConfigDlg_FormClosed or when opening it throws.
        /// </summary>
        WorkflowPathConfigDlg _workflowPathConfigDlg = null;
        /// <summary>
        /// Cached start task name; the StartPart getter refills it from the bill extend
        /// "StarWorkflow" whenever it is empty, and the setter writes both the cache and the
        /// extend.
        /// </summary>
        private string _startPart;
        /// <summary>
        /// Written by the "普通任务" and "转填任务" toolbar buttons and read in axBillOne1_PartAdded to
        /// pick styling and configuration type for a new LabelEx. It is never reset, so every later
        /// LabelEx gets the last chosen type; while it is still empty a new LabelEx is only
        /// resized.
        /// </summary>
        private string _strTaskType = string.Empty;
        #endregion

        #region property
        /// <summary>
        /// 模块的配置
        /// </summary>
        public Dictionary<string, PELRILOR.Workflows.Configure> Configs
        {
            // The setter keeps the caller's dictionary object itself, so configurations added,
            // replaced or removed here are visible to the caller without copying back.
            set { _dictConfigs = value; }
        }

        #endregion
        #region ctor
        public WfDesignerDlg(BillOfDocumentView bodv)        
        {
            InitializeComponent();
            // Login runs before init(), which then calls NewBill and the sizing properties on the
            // control.
            this.axBillOne1.Login("<license-user>", "<license-id>", "<license-key>");
            _bodv = bodv;
            // init() attaches the part handlers and starts an empty bill; a saved drawing can
            // afterwards be loaded through BillOneData.
            init();
        }
        #endregion

        #region ui

        private void init()
        {
            this.axBillOne1.AutoExpandBillSize = true;
            // Part handlers are attached before NewBill, so every later add, remove, double click
            // or link raises them.
            this.axBillOne1.PartRemoving += new AxBILLONELib._DBillOneEvents_PartRemovingEventHandler(axBillOne1_PartRemoving);
            this.axBillOne1.PartAdded += new AxBILLONELib._DBillOneEvents_PartAddedEventHandler(axBillOne1_PartAdded);
            this.axBillOne1.PartLButtonDblClk += new AxBILLONELib._DBillOneEvents_PartLButtonDblClkEventHandler(axBillOne1_PartLButtonDblClk);
            this.axBillOne1.AskLink += new AxBILLONELib._DBillOneEvents_AskLinkEventHandler(axBillOne1_AskLink);

            this.axBillOne1.NewBill();

            // The bill size is set after NewBill, on the bill it just created.
            this.axBillOne1.BillHeight = 2000;
            this.axBillOne1.BillWidth = 2000;
        }

        /// <summary>
        /// On removal mode 0 two cases are handled: a removed LabelEx drops its own configuration,
        /// and a removed LineEx that carries a ConditionID drops that condition from its tail
        /// task's configuration. Other removal modes change nothing in the dictionary.
        /// </summary>
        private void axBillOne1_PartRemoving(object sender, 
            AxBILLONELib._DBillOneEvents_PartRemovingEvent e)
        {
            //删除配置选项
            //模块删除
            if (e.lRemoveMode == 0 && this.axBillOne1.GetPartType(e.lPartID) == 13)
            {
                // The part name is the dictionary key, as in showConfigureDlg; Remove on a name
                // with no entry simply returns false.
                string cName = this.axBillOne1.GetPartName(e.lPartID);

                // Only removal mode 0 of a LabelEx drops its configuration; flows carry no entry
                // of their own, only a condition in the configuration of the task they start at.
                _dictConfigs.Remove(cName);
            }
            //流向删除：起点任务的配置中去掉这条流向的条件
            Configure tail;
            // The extend is read for every removed part; an empty id, as on a flow whose condition
            // dialog was never confirmed, skips the flow branch.
            string id = this.axBillOne1.GetPartExtend(e.lPartID, "ConditionID");
            // TryGetValue guards against a tail task that has no configuration, for example a flow
            // whose tail end is not attached to a configured task.
            if (e.lRemoveMode == 0 && this.axBillOne1.GetPartType(e.lPartID) == 12 && !string.IsNullOrEmpty(id)
                && _dictConfigs.TryGetValue(this.axBillOne1.GetPartLineExTailLabelExName(e.lPartID), out tail))
            {
                // new Guid throws FormatException if the stored extend text is not a Guid.
                tail.ConditionPath.Remove(new Guid(id));
                tail.ConditionPath = new Dictionary<Guid, Conditions>(tail.ConditionPath);   // 空出的位置不留给下一个条件：余下的保持顺序，结束条件加在最后
            }
        }
        /// <summary>
        /// 检验是否可画线在此
        /// </summary>
        private void axBillOne1_AskLink(object sender, AxBILLONELib._DBillOneEvents_AskLinkEvent e)
        {
            // Only arrow-end links matter: when the arrow end of a flow is attached to a LabelEx,
            // the flow's existing condition is re-pointed at that task, so moving the arrow also
            // moves the target stored in the tail's configuration.
            if (e.isArrow)
            {
                string key = this.axBillOne1.GetPartLineExTailLabelExName(e.lLineExPartID);
                // A flow whose tail task has no configuration is left alone; its condition is
                // created later through showPathConfig.
                if (_dictConfigs.ContainsKey(key))
                {
                    string id = this.axBillOne1.GetPartExtend(e.lLineExPartID, "ConditionID");
                    if (!string.IsNullOrEmpty(id))
                    {
                        // The target's part name becomes the condition's CommandName; the indexer
                        // throws KeyNotFoundException if the Guid is no longer in ConditionPath.
                        _dictConfigs[key].ConditionPath[new Guid(id)].CommandName = getContrlName(e.lLabelExPartID);
                    }
                }
            }
        }

        private void axBillOne1_PartLButtonDblClk(object sender, AxBILLONELib._DBillOneEvents_PartLButtonDblClkEvent e)
        {
            // Double clicks on other part types do nothing.
            int partType = this.axBillOne1.GetPartType(e.lPartID);
            //双击的是LineEx
            if (partType == 12)
            {
                // The tail task owns the condition and the arrow task is its target; they reach
                // showPathConfig as tailName and dicName.
                string key = this.axBillOne1.GetPartLineExTailLabelExName(e.lPartID);
                string dicKey = this.axBillOne1.GetPartLineExArrowLabelExName(e.lPartID);

                showPathConfig(key, _bodv, e.lPartID, dicKey);
            }
            //双击的是LabelEx
            if (partType == 13)
            {
                // Work is the default, so a LabelEx whose "type" extend is missing or holds any
                // other text opens as a normal task.
                Configure.ConfigureType type = Configure.ConfigureType.Work;

                string strTask = this.axBillOne1.GetPartExtend(e.lPartID, "type");
                // Compares against the same text PartAdded stores in the "type" extend.
                if (strTask == "普通任务")
                {
                    //普通任务
                    type = Configure.ConfigureType.Work;
                }
                if (strTask == "转填任务")
                {
                    //转填任务
                    type = Configure.ConfigureType.Dispense;
                }

                // Opens nothing if a configuration dialog is already showing.
                showConfigureDlg(e.lPartID, _bodv, type);
            }
        }

        private void axBillOne1_PartAdded(object sender, AxBILLONELib._DBillOneEvents_PartAddedEvent e)
        {
            // Only add mode 0 with a real part id is handled; other add modes leave the part
            // unstyled and unconfigured.
            if (e.lAddMode == 0 && e.lPartID != 0)
            {
                int type = this.axBillOne1.GetPartType(e.lPartID);
                if (type == 13)
                {
                    // Normal task: rename, optionally make it the start task, color it, then set
                    // line width, shape 0 and the "type" extend before the dialog opens, so a
                    // later double click reopens it with the same type.
                    if (_strTaskType == "普通任务")
                    {
                        partRename(e.lPartID, _strTaskType);
                        // The prompt appears only while no LabelEx carries a "true" start flag, so
                        // in practice just the first normal task of a drawing is offered as start.
                        if (findStartFlag() == 0)
                        {
                            MessageBoxButtons Okcancel = MessageBoxButtons.YesNo;
                            DialogResult r = MessageBox.Show(this, "还没有起始任务，是否将该任务设置为起始？", "询问", Okcancel, MessageBoxIcon.Question
                                , MessageBoxDefaultButton.Button1);
                            // Yes marks the part as start and colors it green; No, and every task
                            // added once a start exists, gets the blue scheme.
                            if (r == DialogResult.Yes)
                            {
                                setStartFlag(e.lPartID);

                                axBillOne1.SetPartBorderColor(e.lPartID,
                                    (uint)ColorTranslator.ToWin32(Color.LightSeaGreen));
                                axBillOne1.SetPartBkColor(e.lPartID,
                                    (uint)ColorTranslator.ToWin32(Color.FromArgb(92, 180, 100)));
                            }
                            else
                            {
                                axBillOne1.SetPartBorderColor(e.lPartID,
                                    (uint)ColorTranslator.ToWin32(Color.LightSteelBlue));
                                axBillOne1.SetPartBkColor(e.lPartID,
                                    (uint)ColorTranslator.ToWin32(Color.FromArgb(100, 120, 170)));
                            }
                        }
                        else
                        {
                            axBillOne1.SetPartBorderColor(e.lPartID,
                                    (uint)ColorTranslator.ToWin32(Color.LightSteelBlue));
                            axBillOne1.SetPartBkColor(e.lPartID,
                                (uint)ColorTranslator.ToWin32(Color.FromArgb(100, 120, 170)));
                        }

                        this.axBillOne1.SetPartLineWidth(e.lPartID, 3);
                        this.axBillOne1.SetPartLabelExSharp(e.lPartID, 0);
                        this.axBillOne1.SetPartExtend(e.lPartID, "type", "普通任务");
                        // ConfigureDlg is shown modelessly, so this call returns at once and the
                        // sizing below still runs on the new part.
                        showConfigureDlg(e.lPartID, _bodv, Configure.ConfigureType.Work);
                    }
                    else if (_strTaskType == "转填任务")
                    {
                        // Dispense task: shape 1 and orange fill; it is never offered as start.
                        partRename(e.lPartID, _strTaskType);        
                        
                        axBillOne1.SetPartLabelExSharp(e.lPartID, 1);
                        this.axBillOne1.SetPartExtend(e.lPartID, "type", "转填任务");
                        // The dialog is opened before the colors are set; because Show does not
                        // block, the colors still apply while the dialog is open.
                        showConfigureDlg(e.lPartID, _bodv, Configure.ConfigureType.Dispense);

                        axBillOne1.SetPartBkColor(e.lPartID, 
                            (uint)ColorTranslator.ToWin32(Color.FromArgb(200, 118, 74)));
                        axBillOne1.SetPartBorderColor(e.lPartID,
                             (uint)ColorTranslator.ToWin32(Color.FromArgb(180, 130, 255)));
                        axBillOne1.SetPartLineWidth(e.lPartID, 3);
                    }
                    //根据新的name调整大小
                    int x0 = 0, y0 = 0, x1 = 0, y1 = 0;
                    // A task is widened to at least 200 by 40 with its top-left corner fixed.
                    // Example: (100,50)-(180,80) is 80 wide, so it becomes (100,50)-(300,90); a
                    // 300 by 20 part is also reset to 200 by 40, since both sides are set
                    // together.
                    axBillOne1.GetPartRect(e.lPartID, ref x0, ref y0, ref x1, ref y1);
                    if (x1 - x0 < 200 || y1 - y0 < 40)
                    {
                        this.axBillOne1.SetPartRect(e.lPartID, x0, y0, x0 + 200, y0 + 40);
                    }
                }
                else if (type == 12)
                {
                    // A flow is renamed and given an arrow, and its condition dialog opens
                    // straight away.
                    partRename(e.lPartID, "任务流向");
                    this.axBillOne1.SetPartLineExDrawArrow(e.lPartID, 1);//设置有箭头

                    string key = this.axBillOne1.GetPartLineExTailLabelExName(e.lPartID);
                    string dicKey = this.axBillOne1.GetPartLineExArrowLabelExName(e.lPartID);

                    // showPathConfig returns without a dialog when either end of the line is not
                    // attached to a task, so a loose line is only styled.
                    showPathConfig(key, _bodv, e.lPartID, dicKey);

                    this.axBillOne1.SetPartBorderColor(e.lPartID, 
                        (uint)ColorTranslator.ToWin32(Color.LightSlateGray));
                    this.axBillOne1.SetPartLineWidth(e.lPartID, 3);
                }
            }
        }
        /// <summary>
        /// 设置开始标记
        /// </summary>
        /// <param name="nPartID"></param>
        private void setStartFlag(int nPartID)
        {
            //查找是否已经设置了开始标记
            int _part = findStartFlag();
            //如果有取消设置
            if (_part != 0)
            {
                this.axBillOne1.SetPartExtend(nPartID, "开始标记", "false");
            }

            //没有则设置开始任务
            this.axBillOne1.SetPartExtend(nPartID, "开始标记", "true");

            // Goes through the StartPart setter, which also writes the "StarWorkflow" bill extend
            // that the getter reads back.
            this.StartPart = this.axBillOne1.GetPartName(nPartID);
        }

        /// <summary>
        /// 重命名part
        /// </summary>
        /// <param name="nPartID">part 索引</param>
        /// <param name="newName">新的名称</param>
        private void partRename(int nPartID, string newName)
        {
            // The old name is the control's default type word, "LineEx" for flows and "LabelEx"
            // for tasks.
            string oldName = string.Empty;
            switch (this.axBillOne1.GetPartType(nPartID))
            {
                case 12:
                    oldName = "LineEx";
                    break;
                case 13:
                    oldName = "LabelEx";
                    break;
                default:
                    RadUIUtility.S_ErrorMessageBox("_partRename 不该进来！");
                    break;
            }
            // Replace changes every occurrence of the old word in the part's text and leaves text
            // without it unchanged.
            string billContent = this.axBillOne1.GetPartValueString(nPartID);
            this.axBillOne1.SetPartValueString(nPartID, billContent.Replace(oldName, newName));
        }

        /// <summary>
        /// 显示配置图窗口
        /// </summary>
        /// <param name="lPartId">COM对象ID</param>
        /// <param name="view"></param>
        /// <param name="type">任务类型</param>
        private void showConfigureDlg(int lPartId, BillOfDocumentView view, Configure.ConfigureType type)
        {
            //获取名称
            string key = this.getContrlName(lPartId);
            // A part with no name cannot be a dictionary key, so no dialog is opened.
            if (string.IsNullOrEmpty(key))
            {
                return;
            }
            try
            {
                // Guard against a second dialog; the click or add that arrives while one is open
                // is ignored.
                if (this._configureDlg == null)
                {
                    this._configureDlg = new ConfigureDlg(view);
                    this._configureDlg.ControlName = key;
                    this._configureDlg.ConfigType = type;
                    Configure config = null;
                    // For a task not yet configured config stays null and the dialog gets null.
                    this._dictConfigs.TryGetValue(key, out config);
                    this._configureDlg.Config = config;
                    // The dialog is owned by this form's owner, because this form is hidden just
                    // below and shown again only when the dialog closes.
                    this._configureDlg.Owner = this.Owner;
                    this._configureDlg.FormClosed += new FormClosedEventHandler(configureDlg_FormClosed);
                    // Cells picked in the main form are routed to the dialog;
                    // configureDlg_FormClosed clears these subscriptions.
                    MainForm.Instance.OnCellPicker += new CellPickerEventHandle(this._configureDlg.CellPickerEvent);
                    // The dialog learns whether this task is the start task by comparing its part
                    // name with StartPart.
                    this._configureDlg.IsStar = key == this.StartPart;
                    this.Hide();

                    this._configureDlg.Show(this);
                }
            }
            catch (Exception err)
            {
                // On failure the field is cleared so a later attempt can open a new dialog.
                RadUIUtility.S_ErrorMessageBox(this, err.ToString());
                this._configureDlg = null;
            }
        }
        /// <summary>
        /// 配置界面关闭事件，用于将配置后的数据复制到map
        /// </summary>
        private void configureDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            //回到当前窗体
            this.Activate();
            // This form was hidden when the dialog opened and is shown again here, owned by the
            // main form.
            this.Show(MainForm.Instance);
            //清空mainForm选中值事件
            MainForm.Instance.ClearCellPickerEventHandle();
            // The field is taken and cleared before anything else, so a new dialog can open even
            // if the code below throws.
            ConfigureDlg dlg = this._configureDlg;
            this._configureDlg = null;
            if (dlg == null)
            {
                return;
            }
            // The entry's presence is read before OK adds it; on cancel it tells a brand-new task
            // from one already configured.
            bool valueExist = this._dictConfigs.ContainsKey(dlg.ControlName);
            //跟新或者添加新的数据
            if (dlg.DialogResult == DialogResult.OK)
            {
                if (valueExist)
                {
                    //更新
                    this._dictConfigs[dlg.ControlName] = dlg.Config;
                }
                else
                {
                    //添加
                    this._dictConfigs.Add(dlg.ControlName, dlg.Config);
                }
                //重命名名称
                int partID = this.axBillOne1.GetPartID(dlg.ControlName);
                // The part's text shows the configured name, while the dictionary key stays the
                // part name from GetPartName.
                this.axBillOne1.SetPartValueString(partID, dlg.Config.Name);
            }
            else
            {
                //如果配置对话框用户取消且设置并不存在则删除该画图结果
                if (!valueExist)
                {
                    // Cancelling a task that has no stored configuration removes the currently
                    // selected part, so a just drawn and never confirmed task does not stay on the
                    // drawing.
                    this.axBillOne1.RemoveSelPart();
                    this.axBillOne1.Invalidate();
                }
            }
        }

        /// <summary>
        /// 显示判定获取设置对话框
        /// </summary>
        /// <param name="tailName"></param>
        /// <param name="view"></param>
        /// <param name="lineexID"></param>
        /// <param name="dicName"></param>
        private void showPathConfig(string tailName, BillOfDocumentView view, int lineexID, string dicName)
        {

            // All three must be present: a tail task, a line part and an arrow task.
            if (string.IsNullOrEmpty(tailName) || lineexID == 0 || string.IsNullOrEmpty(dicName))
            {
                return;
            }

            try
            {
                if (this._workflowPathConfigDlg == null)
                {
                    Configure config;
                    // A flow can be configured only after its tail task, because the condition is
                    // stored in that task's configuration; otherwise a warning is shown and
                    // nothing opens.
                    bool exist = this._dictConfigs.TryGetValue(tailName, out config);
                    //如果配置信息不存在则提示用户配置信息不全，请先补充！
                    if (!exist)
                    {
                        string info = string.Format("节点“{0}”的配置信息不全，请先补充完整！",
                                    tailName);
                        RadUIUtility.S_WarningMessageBox(this, info);
                        return;
                    }
                    this._workflowPathConfigDlg = new WorkflowPathConfigDlg();
                    this._workflowPathConfigDlg.Billofdocumnetview = view;
                    this._workflowPathConfigDlg.TailName = tailName;
                    this._workflowPathConfigDlg.Config = config;
                    this._workflowPathConfigDlg.LineExID = lineexID;
                    // For a flow not yet configured the extend is empty, so the dialog gets an
                    // empty name.
                    this._workflowPathConfigDlg.Name = this.axBillOne1.GetPartExtend(lineexID, "ConditionID");
                    // The arrow task's name is handed to the dialog as CommandName, the same value
                    // AskLink writes into an existing condition.
                    this._workflowPathConfigDlg.CommandName = dicName;
                    this._workflowPathConfigDlg.FormClosed += new FormClosedEventHandler(workflowPathConfigDlg_FormClosed);
                    // Picker events go to the dialog until workflowPathConfigDlg_FormClosed clears
                    // them.
                    MainForm.Instance.OnCellPicker += new CellPickerEventHandle(this._workflowPathConfigDlg.cellPickerEvent);
                    this._workflowPathConfigDlg.Show(this);
                }
            }
            catch (Exception err)
            {
                RadUIUtility.S_ErrorMessageBox(this, err.ToString());
                // Clearing the field after a failure lets a later attempt open the dialog again.
                this._workflowPathConfigDlg = null;
            }
        }

        /// <summary>
        /// 获取数据路径配置界面关闭事件，用于将配置后的数据复制到map
        /// </summary>
        private void workflowPathConfigDlg_FormClosed(object sender, FormClosedEventArgs e)
        {

            // Picker subscriptions end first, whichever way the dialog closed.
            MainForm.Instance.ClearCellPickerEventHandle();
            WorkflowPathConfigDlg dlg = this._workflowPathConfigDlg;
            this._workflowPathConfigDlg = null;

            if (dlg == null)
            {
                return;
            }

            //重设数据
            if (dlg.DialogResult == DialogResult.OK && this._dictConfigs.ContainsKey(dlg.TailName))
            {
                // The dialog's configuration is stored only on OK and only if the tail task still
                // has an entry, so a result for a task deleted meanwhile is discarded; the flow
                // then gets the condition Guid that later removal and AskLink use to find it.
                this._dictConfigs[dlg.TailName] = dlg.Config;
                //ID来标识
                this.axBillOne1.SetPartExtend(dlg.LineExID, "ConditionID", dlg.ConditionID.ToString());
            }

        }

        /// <summary>
        /// 获取控件名称
        /// </summary>
        /// <param name="controlId">控件ID</param>
        /// <returns></returns>
        private string getContrlName(int controlId)
        {
            // The part name is the key used by _dictConfigs, StartPart and the flow ends.
            return this.axBillOne1.GetPartName(controlId);
        }

        private void radButton1_Click(object sender, EventArgs e)
        {
            // Opens the help page for this dialog.
            ECellHelper.SetHelp(this.Handle, "插入--工作流设置.html", new System.ComponentModel.CancelEventArgs());
        }

        private void radButton2_Click(object sender, EventArgs e)
        {
            // Closing always reports Cancel to the caller.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void radButton3_Click(object sender, EventArgs e)
        {
            // The type is recorded first, since the PartAdded event for the drawn part reads it.
            _strTaskType = "普通任务";
            axBillOne1.SetPartAdding(BILLONELib.PartFlags.PART_LABELEX);
        }

        private void radButton4_Click(object sender, EventArgs e)
        {
            // Flows leave _strTaskType unchanged; PartAdded handles type 12 without it.
            axBillOne1.SetPartAdding(BILLONELib.PartFlags.PART_LINEEX);
        }

        private void radButton5_Click(object sender, EventArgs e)
        {
            _strTaskType = "转填任务";
            // Same adding mode as a normal task; only the recorded type differs.
            axBillOne1.SetPartAdding(BILLONELib.PartFlags.PART_LABELEX);
        }

        /// <summary>
        /// 查找设置了开始标记的任务
        /// </summary>
        /// <returns>起始任务的part索引，没有则为0</returns>
        private int findStartFlag()
        {
            // FindFirstPartType starts an iteration over LabelEx parts and FindNextPart returns
            // their ids one by one, 0 meaning no more.
            if (axBillOne1.FindFirstPartType(BILLONELib.PartFlags.PART_LABELEX) == false)
            {
                return 0;
            }

            // No LabelEx or an empty iteration both yield 0.
            int index = axBillOne1.FindNextPart();
            if (index == 0)
            {
                return 0;
            }

            do
            {
                // The first task whose extend is exactly "true" wins. Example: parts 5 and 8 with
                // only 8 flagged returns 8; none flagged returns 0.
                string strIsStart = axBillOne1.GetPartExtend(index, "开始标记");
                if (strIsStart == "true")
                {
                    return index;
                }
                index = axBillOne1.FindNextPart();
            } while (index != 0);

            return 0;
        }
        /// <summary>
        /// 从BillONe中获取起始的表的name
        /// </summary>
        public string StartPart
        {
            get
            {
                //此方法有风险，因为无法检查格式的正确性
                if (string.IsNullOrEmpty(this._startPart))
                {
                    // Read from the bill only while the cache is empty; once set, the cached name
                    // is returned.
                    this._startPart = this.axBillOne1.GetBillExtend("StarWorkflow");
                }
                return _startPart;
            }
            set
            {
                this._startPart = value;
                // The value is stored in the bill as well, so the name can be read back from it
                // once the cache is empty.
                this.axBillOne1.SetBillExtend("StarWorkflow", value);
            }
        }
        /// <summary>
        /// 工作流（二级模块）数据
        /// </summary>
        public PELRILOR.Workflows.Activities.UserStateMachineWorkflowActivity WFData
        {
            get
            {
                //表设定的处理
                //从对应的BILLOne板中读出工作流设定的数据，构成了UserStateMachineWorkflowActivity类型的工作流。
                if (axBillOne1.FindFirstPartType(BILLONELib.PartFlags.PART_LABELEX) == false)
                {
                    // With no LabelEx on the drawing there is no workflow and null is returned.
                    return null;
                }

                int index = axBillOne1.FindNextPart();
                if (index == 0)
                {
                    return null;
                }
                // The root is named after the document's form; the start branch below looks up a
                // child named "StarWorkflow" in it, so it relies on InitializeStarEndSate having
                // added one.
                UserStateMachineWorkflowActivity root = new UserStateMachineWorkflowActivity(this._bodv.BillCell.Detail.FormName);
                root.InitializeStarEndSate();

                //从画面上读出Task配置，生成配置数据
                string name = null;
                Configure cfg = null;
                UserStateActivity ust = null;
                EventDrivenActivity edaApplay;
                EventDrivenActivity edaDoWork;

                StateInitializationActivity sia;
                InitializationsActivity init;
                UserExternalEventActivity applay;

                UserExternalEventActivity work;
                UserExternalEventActivity assing;
                SendMessagerActivity sendMessager;

                StateFinalizationActivity sfa;
                FinalizationsActivity final;
                do
                {
                    //获取名称
                    //获取配置数据
                    name = this.axBillOne1.GetPartName(index);
                    cfg = null;
                    // Tasks without a configuration are skipped; continue goes to the while test,
                    // so the id just fetched is still checked.
                    _dictConfigs.TryGetValue(name, out cfg);
                    if (null == cfg)
                    {
                        index = axBillOne1.FindNextPart();
                        continue;
                    }

                    //生成UserStateActvity
                    ust = null;
                    edaApplay = new EventDrivenActivity(name + "_EventDrivenActivity");
                    //检查Task属性即开始标记
                    string isStart = this.axBillOne1.GetPartExtend(index, "开始标记");
                    // The start task fills the existing "StarWorkflow" state instead of creating
                    // one: it handles "Applying" in its first event and "Assigning" plus a message
                    // send in its second. It is not added to root again.
                    if (isStart == "true")
                    {
                        ust = root.Activities["StarWorkflow"] as UserStateActivity;

                        sia = new StateInitializationActivity();
                        init = new InitializationsActivity();
                        sia.Activities.Add(init);
                        sia.Name = "StarWorkflow_StateInit";
                        init.ActivityGuidPropertyBinding(ust);
                        init.ConfigPropertyBinding(ust);
                        init.ApplyerPropertyBinding(root);
                        ust.Activities.Add(sia);

                        applay = new UserExternalEventActivity();
                        (applay as Activity).Name = name + "_ApplyWorkActivity";
                        (applay as HandleExternalEventActivity).InterfaceType = typeof(IExternalServer);
                        (applay as HandleExternalEventActivity).EventName = "Applying";
                        applay.FormIDPropertyBinding(root);
                        applay.ApplyerPropertyBinding(root);
                        applay.ActivityGuidPropertyBinding(ust);
                        applay.ConfigPropertyBinding(ust);
                        //吧申请流程作为一个事件迁移
                        edaApplay.Activities.Add(applay);
                        ust.Activities.Add(edaApplay);



                        edaDoWork = new EventDrivenActivity(name + "_EventDrivenActivity2");
                        
                        assing = new UserExternalEventActivity();
                        (assing as Activity).Name = name + "_AssigneActivity";
                        (assing as HandleExternalEventActivity).InterfaceType = typeof(IExternalServer);
                        (assing as HandleExternalEventActivity).EventName = "Assigning";
                        assing.FormIDPropertyBinding(root);
                        assing.ApplyerPropertyBinding(root);
                        assing.ActivityGuidPropertyBinding(ust);
                        assing.ConfigPropertyBinding(ust);
                        //使用Work事件迁移
                        edaDoWork.Activities.Add(assing);

                        sendMessager = new SendMessagerActivity();
                        (sendMessager as Activity).Name = name + "_SendMessagerActivity";
                        sendMessager.ActivityGuidPropertyBinding(ust);
                        sendMessager.ConfigPropertyBinding(ust);
                        edaDoWork.Activities.Add(sendMessager);


                        ust.Activities.Add(edaDoWork);

                        sfa = new StateFinalizationActivity();
                        final = new FinalizationsActivity();
                        sfa.Activities.Add(final);
                        sfa.Name = "StarWorkflow_StateFinal";
                        final.ActivityGuidPropertyBinding(ust);
                        ust.Activities.Add(sfa);
                        ust.FormIDPropertyBinding(root);
                    }
                    else
                    {
                        // Any other task gets a new state named after the part: "Assigning" plus a
                        // message send in its first event and "DoWorking" in its second, and the
                        // state is then added to root.
                        ust = new UserStateActivity(name);

                        sia = new StateInitializationActivity();
                        init = new InitializationsActivity();
                        (init as Activity).Name = name + "_InitializationsActivity";
                        sia.Activities.Add(init);
                        sia.Name = name + "_StateInit";
                        init.ActivityGuidPropertyBinding(ust);
                        init.ConfigPropertyBinding(ust);
                        init.ApplyerPropertyBinding(root);
                        ust.Activities.Add(sia);

                        

                        assing = new UserExternalEventActivity();
                        (assing as Activity).Name = name + "_AssigneActivity";
                        (assing as HandleExternalEventActivity).InterfaceType = typeof(IExternalServer);
                        (assing as HandleExternalEventActivity).EventName = "Assigning";
                        assing.FormIDPropertyBinding(root);
                        assing.ApplyerPropertyBinding(root);
                        assing.ActivityGuidPropertyBinding(ust);
                        assing.ConfigPropertyBinding(ust);
                        edaApplay.Activities.Add(assing);

                        sendMessager = new SendMessagerActivity();
                        (sendMessager as Activity).Name = name + "_SendMessagerActivity";
                        sendMessager.ActivityGuidPropertyBinding(ust);
                        sendMessager.ConfigPropertyBinding(ust);
                        edaApplay.Activities.Add(sendMessager);

                        ust.Activities.Add(edaApplay);

                        edaDoWork = new EventDrivenActivity(name + "_EventDrivenActivity2");
                       
                        work = new UserExternalEventActivity();
                        (work as Activity).Name = name + "_WorkActivity";
                        (work as HandleExternalEventActivity).InterfaceType = typeof(IExternalServer);
                        (work as HandleExternalEventActivity).EventName = "DoWorking";
                        work.FormIDPropertyBinding(root);
                        work.ApplyerPropertyBinding(root);
                        work.ActivityGuidPropertyBinding(ust);
                        work.ConfigPropertyBinding(ust);
                        edaDoWork.Activities.Add(work);
                        ust.Activities.Add(edaDoWork);

                        root.Activities.Add(ust);

                        sfa = new StateFinalizationActivity();
                        final = new FinalizationsActivity();
                        (final as Activity).Name = name + "_FinalizationsActivity";
                        sfa.Activities.Add(final);
                        sfa.Name = name + "_StateFinal";
                        final.ActivityGuidPropertyBinding(ust);
                        ust.Activities.Add(sfa);
                        ust.FormIDPropertyBinding(root);
                    }

                    //查找到下个part
                    index = axBillOne1.FindNextPart();

                } while (index != 0);

                // Set after the loop, once every task state is in place.
                root.FormID = this._bodv.BillCell.Detail.Id;
                Conditions ec;
                // Each read of WFData changes the configurations: every one in the dictionary,
                // including tasks no longer drawn, ends with exactly one "EndWorkflow" condition.
                // Example: a path of A, End, B becomes A, B after removal and copying, then A, B,
                // End; a path without one gets a new End at its tail.
                foreach (KeyValuePair<string, Configure> item in this._dictConfigs)
                {
                    ec = null;
                    ec = S_FindEndWorkflowConditions(item.Value);
                    if (null == ec)
                    {
                        ec = new Conditions("EndWorkflow", "EndWorkflow");
                        item.Value.ConditionPath.Add(ec.ConditionID, ec);
                    }
                    else
                    {
                        item.Value.ConditionPath.Remove(ec.ConditionID);
                        // Copying into a new dictionary drops the slot freed by Remove, so the
                        // re-added end condition comes last when enumerated.
                        item.Value.ConditionPath = new Dictionary<Guid, Conditions>(item.Value.ConditionPath);
                        item.Value.ConditionPath.Add(ec.ConditionID, ec);
                    }
                }//重新设定结束条件
                return root;
            }
            set
            {
                // Assigning null is ignored.
                if (null == value)
                {
                    return;
                }
                // Assigning only checks that every child activity is a UserStateActivity and
                // throws otherwise; the drawing and the configurations are left as they were.
                UserStateMachineWorkflowActivity act = value as UserStateMachineWorkflowActivity;
                UserStateActivity usact;
                foreach (Activity item in act.Activities)
                {
                    usact = item as UserStateActivity;
                    if (null == usact)
                    {
                        throw new Exception("类型不是UserStateActivity！");
                    }
                }
            }
        }

        /// <summary>
        /// 获取Configure中的EndWorkflow条件
        /// </summary>
        /// <param name="cfg"></param>
        public static Conditions S_FindEndWorkflowConditions(Configure cfg)
        {
            // Returns the first condition named "EndWorkflow" in the path's enumeration order, or
            // null if there is none.
            Conditions e = null;
            foreach (KeyValuePair<Guid, Conditions> item in cfg.ConditionPath)
            {
                if (item.Value.Name == "EndWorkflow")
                {
                    e = item.Value;
                    break;
                }
            }
            return e;
        }

        /// <summary>
        /// 获取或设置BillONE的XML数据
        /// </summary>
        public string BillOneData
        {
            get 
            {
                // Getter and setter pass the same format argument, so text read here can be
                // assigned back.
                return axBillOne1.GetBillXml(2);
            }
            set
            {
                axBillOne1.SetBillXml(value, 2);
            }
        }

        #endregion

        #region event handler
        private void WfDesignerDlg_SizeChanged(object sender, EventArgs e)
        {
            // The control takes the full client width and the client height minus 35, the space
            // used by the buttons at top 12 with height 23; a 473 high client gives 438.
            this.axBillOne1.ScrollBarMode = 2;
            this.axBillOne1.Size = new System.Drawing.Size(
                base.ClientSize.Width, base.ClientSize.Height - 35);
        }

        private void WfDesignerDlg_Load(object sender, EventArgs e)
        {

        }
        #endregion

        private void radButton6_Click(object sender, EventArgs e)
        {
            // The control gets focus first so the Delete key goes to it, letting it delete the
            // selected part as it would on a key press.
            axBillOne1.Focus();
            SendKeys.Send("{DELETE}");
        }
    }
}
