/*
 * Passed to FilterChangedEvent handlers; it carries the item whose Filter was set and the new
 * value.
 */
using System;
using PELRILOR.Common;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
namespace ECellDesigner
{

    public class DataListBoxItemFilterEventArgs : EventArgs
    {
        public bool bNewFilter;
        public DataListBoxItem listboxitem;
    }
}
