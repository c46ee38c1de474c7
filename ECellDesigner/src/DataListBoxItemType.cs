/*
 * Declares DataListBoxItemType, which separates normal, parent and child list-box items.
 */
using System.Windows.Forms;
using log4net;

namespace ECellDesigner
{
    public enum DataListBoxItemType { normal , parent , child };
}
