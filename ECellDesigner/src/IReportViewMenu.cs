/*
 * Declares show hooks for report-view menus, each of which receives a RadItem, plus a read-only
 * flag for whether the data section is enabled.
 */
using System.Windows.Forms;
using log4net;
using Telerik.WinControls.UI;
using Telerik.WinControls;

namespace ECellDesigner
{
    public interface IReportViewMenu
    {
        void GatherShow( RadItem item );
        void TotalShow( RadItem item );
        void LayoutShow( RadItem item );
        void BlankLineShow( RadItem item );
        void DataSectionShow( RadItem item );
        bool IsDataSectionEnabel
        {
            get;
        }
    }
}
