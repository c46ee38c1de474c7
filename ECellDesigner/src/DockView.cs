using System;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using Telerik.WinControls.Export;
using System.Windows;
using log4net;

namespace ECellDesigner
{
    /// <summary>
    /// Panels react to being switched to or away from; the flag says whether the ribbon should
    /// change to match.
    /// </summary>
    public interface IDockPanel
    {
        /// <summary>
        /// 切换到当前panel
        /// </summary>
        void Activate( bool bChangeRibbon );
        /// <summary>
        /// 关闭当前panel
        /// </summary>
        void Deactivate( bool bChangeRibbon );
    }

    /// <summary>
    /// 对Document的Panel
    /// </summary>
    public interface IDockView : IDockPanel
    {
        /// <summary>
        /// 关闭Document签出内容
        /// </summary>
        bool Close();
        /// <summary>
        /// 返回Document所属的ProjectId
        /// </summary>
        Guid Owner { get; }
        /// <summary>
        /// 返回Document的Id
        /// </summary>
        Guid MyId { get; }
        /// <summary>
        /// 激活事件处理
        /// </summary>
        DockViewActivateEventHandler DockViewActivateEvent { get; }
        /// <summary>
        /// 预先关闭
        /// 检测关闭之后标题上的红点是否消失
        /// </summary>
        /// <returns></returns>
        bool PreDeactivate();
    }
    /// <summary>
    /// 激活事件处理
    /// </summary>
    public delegate void DockViewActivateEventHandler( object obj , DockViewActivateEventArgs e );
}
