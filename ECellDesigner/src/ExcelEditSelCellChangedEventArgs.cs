/*
 * Carries the formatting state of the selected cell to event handlers as public fields: font,
 * alignment, merge, value-type flags, drop-down kind and extended type. The IsFont* properties
 * decode the nFontStyle bit mask so that handlers can read each style on its own.
 */
using System;
using System.Windows.Forms;
using PELRILOR.Common;


using CapitalType = ECellDesigner.CellWrap.CapitalType;
using log4net;
using PELRILOR.Workflows;
using AxBILLONELib;
namespace ECellDesigner
{
    public class ExcelEditSelCellChangedEventArgs : EventArgs
    {
        public bool bFormatBrush;
        public string strFontName;
        public float fFontSize;
        /// <summary>
        /// A bit mask read by the properties below: 2 is bold, 4 italic, 8 underline and 16
        /// strikethrough. For example, 6 reads as bold and italic, and 24 as underline and
        /// strikethrough.
        /// </summary>
        public int nFontStyle;
        public CellWrap.Align nAlign;
        public bool bMerged;
        public bool bAutoEnter;

        public bool bNumber;
        public bool bNumberChinese;
        public bool bCurrency;
        public CapitalType capitalType;

        public bool shortDate;
        public bool longDate;
        public int nDate;

        public int nTime;

        public bool bPercent;
        public bool bScience;

        public bool bText;
        public bool bPassword;
        public bool bSignleLine;
        public bool bLongText;
        public bool bPicture;
        public bool bFile;

        public bool bHyperLink;
        public bool bBarcode;
        public bool bCheckbox;
        public bool bRadio;

        public DropType dropType;
        public bool bBaseDataOnly;
        public bool bBaseDataNecessary;

        public CellExtendType ExtendedType;

        public bool bCellNote;

        public bool bComma;



        /// <summary>
        /// Each of these properties tests one bit, so any mix of styles can be true at once.
        /// </summary>
        public bool IsFontBold
        {
            get
            {
                return ((nFontStyle & 2) != 0);

            }
        }
        public bool IsFontItalic
        {
            get
            {
                return ((nFontStyle & 4) != 0);
            }
        }
        public bool IsFontUnderline
        {
            get
            {
                return ((nFontStyle & 8) != 0);
            }
        }
        public bool IsFontStrikethrough
        {
            get
            {
                return ((nFontStyle & 16) != 0);
            }
        }
    }

}
