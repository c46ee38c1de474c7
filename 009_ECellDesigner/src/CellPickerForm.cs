using System.Windows.Forms;
using HB.FullClient.WindowsControls.DragTreeView;
using log4net;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using HB.Framework.ServiceComponent;

namespace ECellDesigner
{
    /// <summary>
    /// Raised when a cell is picked; the event args carry the chosen cell.
    /// </summary>
    public delegate void CellPickerEventHandle( object obj , CellPickerEventArgs e );
}
