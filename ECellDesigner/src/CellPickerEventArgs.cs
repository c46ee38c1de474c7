/*
 * Carries a rectangular cell range from a cell picker to its event handlers as begin and end
 * column and row indices. The parameterless constructor sets all four bounds to -1, so args built
 * without a range read -1 for every bound.
 */
using System;

namespace ECellDesigner
{
    public class CellPickerEventArgs : EventArgs
    {
        private int _Col1;
        private int _Row1;
        private int _Col2;
        private int _Row2;

        public CellPickerEventArgs()
        {
            _Col1 = -1;
            _Row1 = -1;
            _Col2 = -1;
            _Row2 = -1;
        }

        /// <summary>
        /// Parameters come column before row for each corner, and values are stored as given, with
        /// no check that begin precedes end.
        /// </summary>
        public CellPickerEventArgs(int col1, int row1, int col2, int row2)
        {
            _Col1 = col1;
            _Row1 = row1;
            _Col2 = col2;
            _Row2 = row2;
        }

        public int BeginRow
        {
            get
            {
                return _Row1;
            }
            set { _Row1 = value; }
        }

        public int BeginCol
        {
            get
            {
                return _Col1;
            }
            set { _Col1 = value; }
        }

        public int EndRow
        {
            get
            {
                return _Row2;
            }
            set { _Row2 = value; }
        }

        public int EndCol
        {
            get
            {
                return _Col2;
            }
            set { _Col2 = value; }
        }

    }
}
