/*
 * Event arguments whose public fields carry the settings for activating a dock view. The
 * constructor gives most fields empty, null, false or default values, and gives the title a fixed
 * default text. Cancel is a read-write flag that starts false, and the untyped right field starts
 * null. Each instance gets its own ProgressHelper.
 */
using System;
using Telerik.WinControls.Docking;
using System.Collections.Generic;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using System.Windows.Forms;
namespace ECellDesigner
{
    /// <summary>
    /// 新建文件或打开文件时传过来的参数
    /// </summary>
    public class DockViewActivateEventArgs : EventArgs
    {
        public String strTitle;
        public String strContextualTabGroupName;
        public Boolean bCreateNewView;
        public Boolean bTabItemVisible;
        public FileOperation fileOperation;
        public string strFileName;
        public IDockView dockView;
        public object dataInfo;
        public Guid myId;
        /// <summary>
        /// Created by the field initializer before the constructor body runs, so it is never null
        /// on a new instance.
        /// </summary>
        public ProgressHelper progressHelper = new ProgressHelper();
        public IList<CellTypeInfo> cellTypeInfos;

        public DockViewActivateEventArgs()
        {
            fileOperation = FileOperation.none;
            strFileName =  string.Empty;
            bCreateNewView = false;
            bTabItemVisible = false;
            strContextualTabGroupName = string.Empty;
            dockView = null;
            strTitle = "未命名";

            myId = Guid.Empty;

            cellTypeInfos = null;
            dataInfo = null;
        }

        /// <summary>
        /// Starts false, so Cancel reads false unless someone sets it.
        /// </summary>
        private Boolean _result;

        public Boolean Cancel
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// Not set in the constructor, so it starts null.
        /// </summary>
        public object right;
    }
}
