/*
 * A modal picker for a referenced resource, built on RefChooseControl over the server's reference
 * data tree. The builder passed in decides which parts of the tree appear. OK stays disabled until
 * the control raises Selected. Afterwards, PrimaryRefId and PrimaryRefName read the chosen
 * MenuInfo, falling back to Guid.Empty and an empty string.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PELRILOR.Common;
using PELRILOR.SysManager.Model;

namespace ECellDesigner
{
    /// <summary>
    /// 选择引用资源（表单、数据表、视图、自定义引用等）的对话框，资源取自引用数据树
    /// </summary>
    public class RefChooseDlg : Form
    {
        private RefChooseControl _refChooseControl = new RefChooseControl();
        private Button _ok = new Button();
        private Button _cancel = new Button();

        public RefChooseDlg(RefUIBuilderBase builder)
        {
            this.Text = "选择引用资源";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(520, 400);
            Panel bottom = new Panel();
            bottom.Dock = DockStyle.Bottom;
            bottom.Height = 36;
            _ok.Text = "确定";
            _cancel.Text = "取消";
            _ok.SetBounds(352, 6, 75, 23);
            _cancel.SetBounds(436, 6, 75, 23);
            // Enabled by the first Selected event and not disabled again; callers still check
            // PrimaryRefId for Guid.Empty.
            _ok.Enabled = false;
            _ok.DialogResult = DialogResult.OK;
            _cancel.DialogResult = DialogResult.Cancel;
            bottom.Controls.Add(_ok);
            bottom.Controls.Add(_cancel);
            _refChooseControl.Dock = DockStyle.Fill;
            _refChooseControl.Selected += delegate { _ok.Enabled = true; };
            this.Controls.Add(_refChooseControl);
            // The bottom bar is added last so it docks before the picker fills the rest.
            this.Controls.Add(bottom);
            this.AcceptButton = _ok;
            this.CancelButton = _cancel;
            // Every dialog makes a new RefTree, whose lookups go to the bill server.
            _refChooseControl.Build(builder, new ComponentBuilder<MenuInfo>(new RefTree()).DefaultTree());
        }

        /// <summary>
        /// 选中资源的Id，没有选中时为Guid.Empty
        /// </summary>
        public Guid PrimaryRefId
        {
            get { return _refChooseControl.SelectedInfo == null ? Guid.Empty : _refChooseControl.SelectedInfo.Id; }
        }

        public string PrimaryRefName
        {
            get { return _refChooseControl.SelectedInfo == null ? string.Empty : _refChooseControl.SelectedInfo.Name; }
        }

        /// <summary>
        /// 服务端的引用数据树（MenuType.RefDateTreePart1）
        /// </summary>
        class RefTree : ITreeCreator<MenuInfo>
        {
            /// <summary>
            /// Supplied through SetBuilder; both BuildTree overloads delegate to it and need it set
            /// first.
            /// </summary>
            private IComponentBuilder<MenuInfo> _builder;

            public IComponent<MenuInfo> BuildTree(MenuInfo root) { return _builder.DefaultTree(root); }
            public IComponent<MenuInfo> BuildTree() { return _builder.DefaultTree(); }
            public void SetBuilder(IComponentBuilder<MenuInfo> builder) { _builder = builder; }
            /// <summary>
            /// The root, children and single-root lookups all ask the bill server for the same menu
            /// type, RefDateTreePart1.
            /// </summary>
            public MenuInfo CreateRoot() { return ServerHelper.Instance.BillServer.CreateMenuRoot(PELRILOR.SysManager.MenuType.RefDateTreePart1); }
            public IList<MenuInfo> GetChilds(MenuInfo parent) { return ServerHelper.Instance.BillServer.getMenuChilds(PELRILOR.SysManager.MenuType.RefDateTreePart1, parent); }
            public MenuInfo GetRoot(MenuInfo root) { return ServerHelper.Instance.BillServer.CreateOneMenuRoot(root, PELRILOR.SysManager.MenuType.RefDateTreePart1); }
        }
    }
}
