using System;
using PELRILOR.Model;
using PELRILOR.DataAccess;

namespace PELRILOR.BusinessPackage.Dao
{
    public class ReportCellDao : DataAccess<ReportCellInfo>
    {
        #region  Static instance

        public static readonly ReportCellDao Instance = new ReportCellDao();
        private ReportCellDao()
        {
        }

        #endregion  Static instance

        public ReportCellInfo UpdateChange(ReportCellInfo sourceItem, ReportCellInfo changeItem)
        {
            sourceItem.Formid = changeItem.Formid;
            sourceItem.StartCol = changeItem.StartCol;
            sourceItem.StartRow = changeItem.StartRow;
            sourceItem.ColNum = changeItem.ColNum;
            sourceItem.RowNum = changeItem.RowNum;
            sourceItem.UniteWay = changeItem.UniteWay;
            return sourceItem;

        }


        public System.Collections.Generic.IList<ReportCellInfo> GetListByFormId(Guid formId)
        {
            return GetListByPropertyValue("Formid", formId);
        }


    }
}
