/*
 * Keeps one shared client-side gateway to remote services. A process-wide instance holds the login
 * credentials, lazily builds and reconnects the system-platform and workflow-designer WCF clients,
 * and routes form, post and rights operations through them. LoginId and PassWord must be set
 * before a client is first created, because each new client copies them into its user-name
 * credentials. The SystemServer getter probes the existing connection, closes it on failure and
 * rebuilds it under a lock, throwing once more than three rebuilds happen without a successful
 * re-login. Opened forms go to the main window's views by form type, and rights designs are stored
 * as serialized data keyed by form id.
 */
using System;
using System.Collections.Generic;
using DrameTix;
using System.ServiceModel;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using System.IO;
using System.Windows.Forms;
using WorkflowClient.WorkflowDesignerReferences;
using System.Net;
using PELRILOR.Common.Exceptions;

namespace ECellDesigner {
    /// <summary>
    /// The proxies built below (SystemPlatProxy, OrganizationProxy, PostProxy, RightProxy) all
    /// receive this instance as their client proxy.
    /// </summary>
    public class ServerHelper: DrameTix.SystemPlatReference.IClientProxy, IDisposable {
        private static ServerHelper s_ServerHelper = null;
        static readonly object flg = new object();
        static log4net.ILog s_log = log4net.LogManager.GetLogger(typeof(ServerHelper));
        /// <summary>
        /// Private, so the only instance is the one handed out by Instance.
        /// </summary>
        private ServerHelper() {
        }
        /// <summary>
        /// Creates the instance on first read, and every later read returns that same object, so
        /// credentials and clients are shared by all callers.
        /// </summary>
        public static ServerHelper Instance {
            get {
                if (ServerHelper.s_ServerHelper == null) {
                    s_ServerHelper = new ServerHelper();
                }
                return ServerHelper.s_ServerHelper;
            }
        }
        private string _LoginId;
        private string _PassWord;
        public string LoginId {
            get { return _LoginId; }
            set { _LoginId = value; }
        }
        public string PassWord {
            get { return _PassWord; }
            set { _PassWord = value; }
        }
        public bool IsActivation { get; set; }
        /// <summary>
        /// Counts entries into the rebuild section of SystemServer; only a successful re-login sets
        /// it back to 0.
        /// </summary>
        private int _times = 0;
        private SystemPlatServiceClient _SystemServer;
        public SystemPlatServiceClient SystemServer {
            get {
                #region 确保连接不会断开.
                // A client that fails testConncet or throws while testing is closed here, so the
                // state check below sees it as closed and replaces it. Errors from Close itself
                // are ignored.
                if (this._SystemServer != null) {
                    try {
                        if (!this._SystemServer.testConncet()) {
                            throw new Exception();
                        }
                    } catch (Exception ee) {
                        try {
                            this._SystemServer.Close();
                        } catch (Exception eee) { }
                    }
                }
                if (this._SystemServer == null || this._SystemServer.State == CommunicationState.Closed || this._SystemServer.State == CommunicationState.Closing || this._SystemServer.State == CommunicationState.Faulted) {
                    // The state is checked again inside the lock, so a thread that waited here
                    // does not build a second client after another thread has already replaced it.
                    lock (flg) {
                        // Example: after three rebuilds without a successful login, _times is 3;
                        // the next entry makes it 4 and throws ErrorException instead of
                        // reconnecting.
                        _times++;
                        if (_times > 3) {
                            throw new ErrorException("与服务失去连接。");
                        }
                        if (this._SystemServer == null || this._SystemServer.State == CommunicationState.Closed || this._SystemServer.State == CommunicationState.Closing || this._SystemServer.State == CommunicationState.Faulted) {
                            // The endpoint name selects the binding and address from application
                            // configuration. Credentials are copied now, so a later change to
                            // LoginId or PassWord only affects the next client built.
                            this._SystemServer = new SystemPlatServiceClient("WSHttpBinding_ISystemPlatService");
                            this._SystemServer.ClientCredentials.UserName.UserName = this._LoginId;
                            this._SystemServer.ClientCredentials.UserName.Password = this._PassWord;
                        }
                        // Re-login runs through ECellSystem, whose proxy wraps this helper. With
                        // an empty login id no login is tried and the counter keeps growing.
                        if (string.IsNullOrEmpty(this._LoginId) == false) {
                            if (ECellSystem.Loginning(this._LoginId, this._PassWord)) {
                                _times = 0;
                            }
                        }
                    } //lock
                }//if null
                #endregion

                return this._SystemServer;
            }
        }

        private DrameTix.SystemPlatProxy _ECellSystemObject;
        public DrameTix.SystemPlatProxy ECellSystem {
            get {
                // Built once, with this helper as its client proxy. If construction throws, the
                // error is shown in a message box and null is returned; the field stays null, so
                // the next read tries again.
                try {
                    if (this._ECellSystemObject == null)
                        this._ECellSystemObject = new DrameTix.SystemPlatProxy(this);
                } catch (WebException we) {
                    RadUIUtility.S_ErrorMessageBox(we.Message, "远程连接错误");
                } catch (Exception e) {
                    RadUIUtility.S_ErrorMessageBox(e.Message);
                }
                return this._ECellSystemObject;
            }
        }
        private Guid _currentBussinessPkg = Guid.Empty;
        public Guid CurrentBussinessPkg {
            get { return _currentBussinessPkg; }
            // Every assignment updates the main window. A non-empty package enables the business
            // UI and Guid.Empty disables it, even when the value is unchanged.
            set {
                this._currentBussinessPkg = value;
                MainForm.Instance.EnableBussinessUI(this._currentBussinessPkg != Guid.Empty);
            }
        }

        private Guid _userid = Guid.Empty;
        /// <summary>
        /// 自动派生属性.当连接后.
        /// </summary>
        public Guid CurrentUserId {
            get { return _userid; }
        }
        /// <summary>
        /// Until this is called, CurrentUserId stays Guid.Empty. It asks the server for the current
        /// user, so it only gives a real id after login.
        /// </summary>
        public void UpdataCurrentUserId() {
            this._userid = this.ECellSystem.getCurrentUser().Userid;
        }
        // 表单平台的操作都在系统平台总服务上：经同一个（自动重连的）连接调用。
        public SystemPlatServiceClient BillServer {
            get {
                return this.SystemServer;
            }
        }

        /// <summary>
        /// 打开表单
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool OpenBill(Guid id) {
            try {
                // Asks the server to open the form for this machine and user, then prepares
                // arguments requesting a new, visible tab for the result.
                FormListInfo dataInfo = Instance.BillServer.OpenForm(id, Environment.MachineName, Instance.CurrentUserId);

                DockViewActivateEventArgs e = new DockViewActivateEventArgs();
                e.bCreateNewView = true;
                e.bTabItemVisible = true;
                e.fileOperation = FileOperation.open;
                e.dataInfo = dataInfo;
                e.myId = dataInfo.Id;
                // The form type picks the view: the three base-data kinds share one view, bills
                // use another and both report kinds a third. Any other type opens nothing but
                // still returns true.
                switch ((FormBaseType)dataInfo.FormType) {
                    case PELRILOR.Model.FormBaseType.BaseData:
                    case PELRILOR.Model.FormBaseType.TreeBaseData:
                    case PELRILOR.Model.FormBaseType.SubjectBaseData:
                        e.strTitle = dataInfo.FormName;
                        MainForm.Instance.OpenBaseDataView(e);
                        break;
                    case PELRILOR.Model.FormBaseType.Bill:
                        e.strTitle = dataInfo.FormName;
                        MainForm.Instance.OpenBillOfDocumentView(e);
                        break;
                    case PELRILOR.Model.FormBaseType.GeneralReport:
                    case PELRILOR.Model.FormBaseType.ComplexReport:
                        e.strTitle = dataInfo.FormName;
                        MainForm.Instance.OpenReportingView(e);
                        break;
                    default:
                        break;
                }
                return true;
            } catch (Exception ee) {
                RadUIUtility.S_ErrorMessageBox(ee.Message);
                return false;
            }
        }
        /// <summary>
        /// 打开表单
        /// </summary>
        /// <param name="menuInfo"></param>
        /// <returns></returns>
        public bool OpenBill(MenuInfo menuInfo) {
            // The menu item's Id is used directly as the form id.
            return OpenBill(menuInfo.Id);
        }

        public bool DelCellFile(DockViewActivateEventArgs e) {
            bool ret = false;

            FormListInfo dataInfo = e.dataInfo as FormListInfo;
            // Without form info nothing is sent to the server and false is returned.
            if (dataInfo == null) {
                return ret;
            }
            try {
                // The server's delete result is what gets returned. If DeleteBill throws, ret
                // stays false; errors after it leave the server result in place.
                ret = Instance.BillServer.DeleteBill(dataInfo.Id, Environment.MachineName, Instance.CurrentUserId);
                // When the arguments carry no view, the open window is found by e.myId and its
                // first control is taken as the view.
                if (e.dockView == null) {
                    Telerik.WinControls.Docking.UserDockForm form = MainForm.Instance.FindView(e.myId);
                    if (form != null) {
                        e.dockView = form.Controls[0] as IDockView;
                    }
                }
                if (e.dockView != null) {
                    (e.dockView as ISave).WithoutSave = true;
                    e.dockView.Close();
                }
            } catch (Exception ee) {
                RadUIUtility.S_ErrorMessageBox(ee.Message);
            }

            return ret;
        }

        #region common method
        //获取应用程序当前路径
        public static string S_AppPath {
            // Ends with a directory separator, so a file name can be appended directly.
            get { return Application.StartupPath + Path.DirectorySeparatorChar; }
        }
        public static void S_WriteBin2File(string strCellFile, byte[] binarys) {
            // Any existing file is removed first, so the result holds exactly the given bytes.
            if (File.Exists(strCellFile)) {
                File.Delete(strCellFile);
            }
            FileStream fls = new FileStream(strCellFile, FileMode.Create);
            BinaryWriter blwr = new BinaryWriter(fls);
            for (int i = 0; i < binarys.Length; i++) {
                blwr.Write(binarys[i]);
            }

            blwr.Close();
            fls.Close();
        }
        public static void S_ReadFile2Bin(string strCellFile, FormCellInfo cellInfo) {
            // InitTemp is sized to the file length and filled with one Read call. Convert.ToInt32
            // throws OverflowException for files longer than int.MaxValue bytes.
            FileInfo f = new FileInfo(strCellFile);
            FileStream fls = f.OpenRead();

            cellInfo.InitTemp = new byte[fls.Length];
            fls.Read(cellInfo.InitTemp, 0, Convert.ToInt32(fls.Length));
            fls.Close();
        }
        #endregion common method

        #region 组织机构与岗位
        /// <summary>
        /// 获取一个组织机构下的岗位树
        /// 获取表单相关。
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public PELRILOR.Common.IComponent<PostInfo> GetOrganizationTopPostMap(OrganizationInfo info) {
            OrganizationProxy o = new OrganizationProxy(this, info);
            o.SetBuilder(new PELRILOR.Common.ComponentBuilder<OrganizationInfo>(o));
            // Walks up from the organization's node, collecting it and its ancestors. It stops at
            // a node with an empty Id or at a top-level node whose Parentid is Guid.Empty, and
            // that top-level node is not collected. Example: for chain A (top) > B > C with info =
            // C, orgs becomes [C, B].
            PELRILOR.Common.IComponent<OrganizationInfo> org = o.OrganizationMap.Find(info);
            List<OrganizationInfo> orgs = new List<OrganizationInfo>();
            while (org != null) {
                if (org.DataItem.Id == Guid.Empty) break;
                if (org.DataItem.Parentid != null && org.DataItem.Parentid == Guid.Empty) break;
                if (org.DataItem != null && org.DataItem.Id != Guid.Empty)
                    orgs.Add(org.DataItem);
                org = org.Parent;
            }
            PostProxy p = new PostProxy(this);
            p.SetBuilder(new PELRILOR.Common.ComponentBuilder<PostInfo>(p));
            PELRILOR.Common.IComponent<PostInfo> topOnePostMap = p.PostMap;
            // If the given organization is itself top level, nothing was collected and the whole
            // post tree is returned unfiltered.
            if (orgs.Count <= 0) return topOnePostMap;
            IList<PostInfo> list = topOnePostMap.ToList();
            List<PostInfo> rset = new List<PostInfo>();
            bool tag = false;
            // Each post whose Orgid matches none of the collected organizations is marked for
            // removal. Continuing the example, posts of A are dropped, while posts of B or C stay.
            foreach (PostInfo post in list) {
                tag = false;
                foreach (OrganizationInfo orginfo in orgs) {
                    if (post.Orgid == orginfo.Id) {
                        tag = true;
                        break;
                    }
                }
                if (tag == false) rset.Add(post);
            }
            foreach (PostInfo post in rset) {
                // The root item is kept even when its organization was not collected.
                if (post != topOnePostMap.DataItem)
                    topOnePostMap.RemoveDataItem(post);
            }
            return topOnePostMap;

        }

        internal void BindPersonToPost(PostInfo postinfo, IList<PersonInfo> iList) {
            PostProxy o = new PostProxy(this);
            // The post is made the proxy's current item before PersonCollection is read. Its
            // person list is then replaced with iList, with false passed to ReplaceWith, and
            // pushed with Update.
            o.CurrentInstanceInfo = postinfo;
            PELRILOR.Common.IEntryList<PersonInfo> pl = o.PersonCollection;
            pl.ReplaceWith(iList, false);
            pl.Update();
        }

        internal void AddOrganizationPost(OrganizationInfo organizationinfo, PostInfo newPostInfo) {
            // A null organization or post makes this a no-op. Otherwise the post is tied to the
            // organization before it is placed in the tree.
            if (organizationinfo == null || newPostInfo == null) return;
            newPostInfo.Orgid = organizationinfo.Id;
            // A post with an empty Id becomes the root item of the post tree. Any other post is
            // added under the node matching its Parentid, and throws if no such node exists.
            if (newPostInfo.Id == Guid.Empty) {
                ECellSystem.PostMap.DataItem = newPostInfo;
            } else {
                PELRILOR.Common.IComponent<PostInfo> p = ECellSystem.PostMap.FindByDataId(newPostInfo.Parentid);
                if (p != null) {
                    p.Add(newPostInfo, true);
                } else {
                    throw new Exception("没有找到上级岗位");
                }
            }
            ECellSystem.PostMap.Update();
        }

        internal void DelOrganizationPost(OrganizationInfo organizationinfo, PostInfo postinfo) {
            if (organizationinfo == null || postinfo == null) return;
            // The node is looked up by the post object and removed, followed by Update; if the
            // node is missing, this throws before Update.
            postinfo.Orgid = organizationinfo.Id;
            PELRILOR.Common.IComponent<PostInfo> p = ECellSystem.PostMap.Find(postinfo);
            if (p != null) {
                p.Remove();
            } else {
                throw new Exception("没有找到上级岗位");
            }
            ECellSystem.PostMap.Update();
        }

        internal void ModifyOrganizationPost(OrganizationInfo organizationinfo, PostInfo _currentStation) {
            if (organizationinfo == null || _currentStation == null) return;
            _currentStation.Orgid = organizationinfo.Id;
            // An empty Id replaces the root item. Otherwise the matching node's data item is
            // swapped for the passed object, and a missing node throws.
            if (_currentStation.Id == Guid.Empty) {
                ECellSystem.PostMap.DataItem = _currentStation;
            } else {
                PELRILOR.Common.IComponent<PostInfo> p = ECellSystem.PostMap.Find(_currentStation);
                if (p != null) {
                    p.DataItem = _currentStation;
                } else {
                    throw new Exception("没有找到上级岗位");
                }
            }
            ECellSystem.PostMap.Update();
        }
        #endregion 组织机构与岗位
        private WorkflowClient.WorkflowDesignerReferences.WorkflowDesignerClient _Designeclient;
        /// <summary>
        /// Follows the same probe-and-rebuild steps as SystemServer, but without a lock, attempt
        /// counting or re-login. A client whose TestConnect throws is closed, and a null, closed,
        /// closing or faulted client is replaced with one built from the stored credentials.
        /// </summary>
        public WorkflowClient.WorkflowDesignerReferences.WorkflowDesignerClient WFDesigner {
            get {
                if (this._Designeclient != null) {
                    try {
                        this._Designeclient.TestConnect();
                    } catch (Exception ee) {
                        try {
                            this._Designeclient.Close();
                        } catch (Exception eee) { }
                    }
                }
                if (this._Designeclient == null || this._Designeclient.State == CommunicationState.Closed || this._Designeclient.State == CommunicationState.Closing || this._Designeclient.State == CommunicationState.Faulted) {
                    this._Designeclient = new WorkflowClient.WorkflowDesignerReferences.WorkflowDesignerClient("WSHttpBinding_IWorkflowDesigner");
                    this._Designeclient.ClientCredentials.UserName.UserName = this._LoginId;
                    this._Designeclient.ClientCredentials.UserName.Password = this._PassWord;
                }//if null
                return this._Designeclient;
            }
        }

        /// <summary>
        /// 保存权限管理信息。
        /// </summary>
        /// <param name="rtr"></param>
        /// <param name="fli"></param>
        /// <returns></returns>
        public bool SaveRTRight(FormListInfo fli, RTRight rtr) {
            List<AsssignRightInfo> ariset = new List<AsssignRightInfo>();
            Dictionary<string, RightState> SwitchRightState = new Dictionary<string, RightState>();
            List<DataRestrictInfo> adriset = new List<DataRestrictInfo>();
            List<String> SwitchDataRight = new List<string>();
            // Sorts each entry from rtr.ToDataRestrictInfo by its type into four groups: closed
            // switches keyed by ROI, simple assignments, advanced data restrictions, and extra
            // switch strings. Entries of any other type are ignored, and a repeated ROI makes
            // Dictionary.Add throw.
            foreach (DBExchangeRightInfo dbr in rtr.ToDataRestrictInfo(fli)) {
                switch (dbr.Type) {
                    case DBExchangeRightInfo.DBType.没设置权限:
                        SwitchRightState.Add(dbr.ROI, RightState.Close);
                        s_log.DebugFormat("RightSwitch key: {0}, value: {1}", dbr.ROI, RightState.Close.ToString());
                        break;
                    case DBExchangeRightInfo.DBType.设置简单权限:
                        s_log.DebugFormat("AsssignRightInfo rightcode: {0}", dbr.ARI.RightCode);
                        ariset.Add(dbr.ARI);
                        break;
                    case DBExchangeRightInfo.DBType.高级权限:
                        adriset.Add(dbr.DRI);
                        s_log.DebugFormat("DataRestrictInfo code: {0}", dbr.DRI.Code);
                        break;
                    case DBExchangeRightInfo.DBType.表单的简单权限需要为后台补充的内容:
                        SwitchDataRight.AddRange(dbr.XXX);
                        s_log.DebugFormat("switchDataRight string: {0}", dbr.XXX);
                        break;
                }//switch
            }
            Guid fromId = fli.Id;
            RightProxy right = new RightProxy(Instance);
            RightDesignViewInfo rdvi = new RightDesignViewInfo();
            rdvi.FormId = fromId;
            // The whole rtr object is serialized and stored as the form's design view, which is
            // what LoadRTRight later deserializes.
            rdvi.Config = new System.Data.Linq.Binary(
                PELRILOR.Common.SerializerUtil.ObjectSerializerTobyte(rtr)
            );
            right.SaveRightDesignView(rdvi);
            // The grouped data is then sent in this order: switch strings closed, simple rights
            // assigned, switches set, restrictions saved. Any exception propagates to the caller,
            // so true means every call returned.
            right.switchDataRight(fli.Id, SwitchDataRight, RightState.Close);
            right.AssignRight(fli.Id, ariset);
            right.RightSwitch(SwitchRightState);
            right.Save(fromId, adriset);

            return true;
        }

        /// <summary>
        /// 再次加载。当打开表单或者重新编辑。
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public RTRight LoadRTRight(Guid id) {
            RightProxy right = new RightProxy(Instance);
            RightDesignViewInfo data = right.getRightDesignView(id);
            // Returns null when no design is stored for the id. A failure while deserializing is
            // logged rather than thrown, and also gives null.
            if (data == null) return null;
            try {
                return PELRILOR.Common.SerializerUtil.ObjectDeserialize<RTRight>(data.Config.ToArray());
            } catch (Exception ee) {
                s_log.Error("权限加载异常: " + ee.Message.ToString());
            }
            return null;
        }

        protected bool _alreadyDisposed = false;
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool isDisposing) {
            // Only the first call does work; later calls return at once. Errors from closing the
            // clients are swallowed.
            if (this._alreadyDisposed) return;
            if (isDisposing) {
                try {
                    if (this._Designeclient != null)
                        this._Designeclient.Close();
                    if (this._SystemServer != null)
                        this._SystemServer.Close();
                } catch (Exception ee) { }
            }
            this._alreadyDisposed = true;
        }
        ~ServerHelper() {
            this.Dispose(true);
        }

        public void PublishBill(Guid id, bool bPublish) {
            // Sets the form's web-use flag through BillServer, so the connection check and
            // possible reconnect run first. IsBillPublish reads the flag back the same way.
            BillServer.FormWebUse(id, bPublish);
        }

        public bool IsBillPublish(Guid id) {
            return BillServer.GetFormIsUse(id);
        }

        public void Logout() {
            // Reading SystemServer may rebuild the client and log in again before the logout is
            // sent.
            SystemServer.Logout();
        }


        public void RefreshOrg() {
            // Goes through SystemServer, so a dropped connection is rebuilt before Refresh is
            // called.
            SystemServer.Refresh();
        }
    }
    /// <summary>
    /// Carries no data beyond the base EventArgs.
    /// </summary>
    public class RefChooseControlSelectedEventArgs : EventArgs {
    }
}
