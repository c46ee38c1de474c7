/*
 * Declares the handler signature for cell-picker events, which takes a sender and a
 * CellPickerEventArgs.
 */
using System.Windows.Forms;
using log4net;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;

namespace ECellDesigner
{
    public delegate void CellPickerEventHandle( object obj , CellPickerEventArgs e );
}
