/*
 * Two data holders with public fields and no behavior: event arguments that pair a list box item
 * with a checked flag, and funmanageinfo, a set of string fields.
 */
namespace ECellDesigner
{
    using System;
    using Telerik.WinControls.UI;

    public class DataFilterMenuEventArgs : EventArgs
    {
        public DataListBoxItem dataItem;
        public bool bChecked;
    }

    public class funmanageinfo
    {
        public string dbfield;
        public string dbsource;
        public string filter;
        public string fieldstr;
        public string funid;
        public string funname;
        public string usecell;
    }
}
