/*
 * A dialog that designs a related view of a business package. The user names the view, adds data
 * tables through RefChooseDlg and links them on the RDVView canvas; OK saves the view through the
 * bill server. To edit an existing view, LoadData fills the canvas and name after construction.
 * NewTableMap is set only after a successful save, so callers read it once ShowDialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PELRILOR.Model;

namespace ECellDesigner
{
    /// <summary>
    /// 新建或修改业务包的一个关联视图：在RDVView上放入数据表并连线，确定时保存视图
    /// </summary>
    public class RDVDlg : Form
    {
        private RDVView _rdvView = new RDVView();
        private TextBox _name = new TextBox();
        private TableMapInfo _newTableMap;

        public RDVDlg(BusinessPackageInfo bp)
        {
            this.Text = "视图设计";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(760, 520);
            Panel top = new Panel();
            top.Dock = DockStyle.Top;
            top.Height = 34;
            Label nameLabel = new Label();
            nameLabel.Text = "视图名称：";
            nameLabel.SetBounds(8, 9, 70, 18);
            _name.SetBounds(80, 6, 200, 21);
            _name.Text = "新建视图";
            Button addTable = new Button();
            addTable.Text = "添加数据表";
            addTable.SetBounds(292, 5, 88, 23);
            addTable.Click += new EventHandler(addTable_Click);
            Button link = new Button();
            link.Text = "连接";
            link.SetBounds(386, 5, 60, 23);
            // Switches the canvas to its link tool; the linking itself is done on the canvas.
            link.Click += delegate { _rdvView.SetLinkTool(); };
            Button ok = new Button();
            ok.Text = "确定";
            ok.SetBounds(596, 5, 75, 23);
            ok.Click += new EventHandler(ok_Click);
            Button cancel = new Button();
            cancel.Text = "取消";
            cancel.SetBounds(677, 5, 75, 23);
            cancel.DialogResult = DialogResult.Cancel;
            top.Controls.AddRange(new Control[] { nameLabel, _name, addTable, link, ok, cancel });
            _rdvView.Dock = DockStyle.Fill;
            this.Controls.Add(_rdvView);
            // Added after the canvas so the top strip docks first and the Fill canvas takes the
            // remaining area.
            this.Controls.Add(top);
            this.CancelButton = cancel;
            // Binds the canvas to the business package before any table is added or loaded.
            _rdvView.SetViewOId(bp);
        }

        /// <summary>
        /// 保存后的视图
        /// </summary>
        public TableMapInfo NewTableMap
        {
            get { return _newTableMap; }
        }

        public void LoadData(Guid tableMapId)
        {
            // Fetches the view by Id from the bill server and lets the canvas rebuild it; the
            // default name is then replaced by the stored one.
            TableMapInfo tmi = ServerHelper.Instance.BillServer.GetTableMap(tableMapId);
            _rdvView.LoadData(tmi);
            _name.Text = tmi.Name;
        }

        private void addTable_Click(object sender, EventArgs e)
        {
            RefChooseDlg dlg = new RefChooseDlg(RDVRefUIBuilder.S_Instance);
            // Cancelling, or confirming without a selection, leaves the canvas unchanged.
            if (dlg.ShowDialog(this) != DialogResult.OK || dlg.PrimaryRefId == Guid.Empty)
                return;
            try
            {
                // Fetches the table's fields, calculated ones included, before adding it. An
                // ArgumentException from the canvas is reported as the table already being in the
                // view.
                _rdvView.AddFieldMap(dlg.PrimaryRefName, dlg.PrimaryRefId, ServerHelper.Instance.BillServer.GetListWithCalculate(dlg.PrimaryRefId));
            }
            catch (ArgumentException)
            {
                RadUIUtility.S_WarningMessageBox(this, "该数据表已经在视图中。");
            }
        }

        /// <summary>
        /// 名称合法时保存视图；视图的字段、连接、条件和列由RDVView给出
        /// </summary>
        private void ok_Click(object sender, EventArgs e)
        {
            // The trimmed name must be non-empty and pass DBRestrictInput. Both failures show the
            // same message, which appends the restriction's own info text.
            if (_name.Text.Trim().Length == 0 || DBRestrictInput.Singleton.Illegal(_name.Text.Trim()))
            {
                RadUIUtility.S_WarningMessageBox(this, "视图名称不能为空。" + DBRestrictInput.Singleton.InfoMessage);
                return;
            }
            TableMapInfo view = _rdvView.DBView;
            view.Name = _name.Text.Trim();
            try
            {
                // The four extra arguments come from the canvas alongside DBView. If saving
                // throws, the message is shown and the dialog stays open with NewTableMap unset.
                ServerHelper.Instance.BillServer.SaveView(view, _rdvView.GetThe2ndParam(), _rdvView.GetThe3rdParam(), _rdvView.GetThe4thParam(), _rdvView.GetThe5thParam());
            }
            catch (Exception ex)
            {
                RadUIUtility.S_ErrorMessageBox(this, ex.Message);
                return;
            }
            _newTableMap = view;
            this.DialogResult = DialogResult.OK;
        }
    }
}
