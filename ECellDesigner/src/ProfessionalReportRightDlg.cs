/*
 * Dialog that edits a report's advanced permission list, held as OrgSet rows inside an embedded
 * ProfessionalReportRightControl. The caller passes the ReportView to the constructor and sets
 * RightList before showing the dialog. Load copies each entry into a row and links row selection
 * to the delete button. The add and delete buttons forward to the control, and OK closes with
 * DialogResult.OK only when the control reports its rows valid.
 */
using System;
using System.Windows.Forms;

namespace ECellDesigner
{
    /// <summary>
    /// 报表高级权限设置
    /// </summary>
    public partial class ProfessionalReportRightDlg : Form
    {
        #region "构造函数"

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="rv"></param>
        public ProfessionalReportRightDlg(ReportView rv)
        {
            InitializeComponent();
            professionalReportSettingControl1.ReportView = rv;
            
        }

        #endregion

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender">事件引发对象</param>
        /// <param name="e">事件参数</param>
        private void radButton1_Click(object sender, EventArgs e)
        {
            // When validation fails the dialog stays open so the user can complete the entries.
            if (professionalReportSettingControl1.IsValided())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                RadUIUtility.S_ShowMessageBox("高级权限设置信息不完整！", "提示");
            }
        }

        private void radButton3_Click(object sender, EventArgs e)
        {
            professionalReportSettingControl1.AddRow(null);
        }

        private void radButton4_Click(object sender, EventArgs e)
        {
            professionalReportSettingControl1.DelRow();
        }

        /// <summary>
        /// 权限列表
        /// </summary>
        public System.Collections.Generic.List<OrgSet> RightList
        {
            get
            {
                return professionalReportSettingControl1.RightList;
            }
            set
            {
                // Sending the list through BinaryFormatter and back gives the control a new object
                // graph, so row edits do not touch the caller's list until it reads RightList
                // again; OrgSet and everything it holds must therefore be serializable.
                System.IO.MemoryStream memStream = new System.IO.MemoryStream();
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                formatter.Serialize(memStream, value);//序列化图形视图
                memStream.Position = 0;
                professionalReportSettingControl1.RightList=(System.Collections.Generic.List<OrgSet>)formatter.Deserialize(memStream);
            }

        }

        /// <summary>
        /// RightList must return a non-null list by the time Load runs, because the foreach below
        /// walks it directly.
        /// </summary>
        private void ProfessionalReportRightDlg_Load(object sender, EventArgs e)
        {
            //显示
            foreach (OrgSet org in this.RightList)
            {
                professionalReportSettingControl1.AddRow(org);
            }

            // Delete starts disabled and is re-enabled only through the selection event subscribed
            // below.
            this.radButton4.Enabled = false;

            // The subscription comes after the rows are added, so any selection events raised
            // while filling the rows are not seen here.
            professionalReportSettingControl1.IsSelectRowEventHandler += new ProfessionalReportRightControl.IsSelectRow(professionalReportSettingControl1_IsSelectRowEventHandler);
        }

        void professionalReportSettingControl1_IsSelectRowEventHandler(bool HasCurrentRow)
        {
            this.radButton4.Enabled = HasCurrentRow;
        }
    }
}
