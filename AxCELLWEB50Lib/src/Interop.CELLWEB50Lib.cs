namespace AxCELLWEB50Lib {
    
    
    public partial class AxCellWeb : System.Windows.Forms.AxHost {

        /// <summary>
        /// Retrieves the value of the cell as a double precision floating point number.
        /// </summary>
        /// <param name="col">The long integer value.</param>
        /// <param name="row">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual double GetCellDouble2(int col, int row, int sheet) {
            // Every member begins with this guard. While ocx is null, forwarding would throw a
            // NullReferenceException. Instead the caller gets an InvalidActiveXStateException that
            // names the member and marks the failure as a method call. A form that calls in before
            // the hosted control is available gets a clear error rather than a bare null
            // dereference.
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCellDouble2", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // col, row and sheet are passed straight through with no range check. An out-of-range
            // index gets whatever handling the component applies, including an exception raised by
            // the interop call, and nothing here catches it.
            double retVal = this.ocx.GetCellDouble2(col, row, sheet);
            return retVal;
        }
        
        /// <summary>
        /// change image file path of image controls preloaded in document
        /// </summary>
        /// <param name="imageindex">The long integer value.</param>
        /// <param name="imagefile">The String value.</param>
        public virtual bool UpdateImage(int imageindex, string imagefile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UpdateImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The bool result is returned as the component reports it. A false result raises no
            // exception here, so callers that care must test it.
            bool retVal = this.ocx.UpdateImage(imageindex, imagefile);
            return retVal;
        }
        
        /// <summary>
        /// get text on button cell ,this function is obsolete
        /// </summary>
        /// <param name="col">The long integer value.</param>
        /// <param name="row">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual string GetBtnCellString(int col, int row, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetBtnCellString", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetBtnCellString(col, row, sheet);
            return retVal;
        }
        
        /// <summary>
        /// Retrieves the text string contained in the specified check box cell.
        /// </summary>
        /// <param name="col">The long integer value.</param>
        /// <param name="row">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual string GetCheckCellString(int col, int row, int sheet) {
            // Same guard as in GetCellDouble2: the name passed to the exception must match this
            // member so the error points at the right call.
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCheckCellString", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetCheckCellString(col, row, sheet);
            return retVal;
        }
        
        /// <summary>
        /// Retrieves the text string contained in the specified radio button cell.
        /// </summary>
        /// <param name="col">The long integer value.</param>
        /// <param name="row">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual string GetRadioCellString(int col, int row, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetRadioCellString", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetRadioCellString(col, row, sheet);
            return retVal;
        }
        
        /// <summary>
        /// format a cell value as datetime.
        /// </summary>
        /// <param name="col">The long integer value.</param>
        /// <param name="row">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        /// <param name="dateTime">The String value.</param>
        public virtual bool SetCellDateTime(int col, int row, int sheet, string dateTime) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellDateTime", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // No DateTime conversion happens here. The string is handed over unchanged, so its
            // format is whatever the component accepts, and the caller's culture settings are not
            // applied.
            bool retVal = this.ocx.SetCellDateTime(col, row, sheet, dateTime);
            return retVal;
        }
        
        /// <summary>
        /// Gets the range of the rows or columns merged to the specified cell.
        /// </summary>
        /// <param name="col">The long integer value.</param>
        /// <param name="row">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        /// <param name="tagSide">The long integer value.</param>
        public virtual int GetMergeRangeJ(int col, int row, int sheet, int tagSide) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMergeRangeJ", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // tagSide is an int chosen by the caller and is not validated here. The int result
            // comes back unchanged.
            int retVal = this.ocx.GetMergeRangeJ(col, row, sheet, tagSide);
            return retVal;
        }
        
        /// <summary>
        /// Imports the content of an Excel .xls file into a worksheet.
        /// </summary>
        /// <param name="filename">The String value.</param>
        public virtual int ImportExcelFile(string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ImportExcelFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The file name is forwarded with no path checks or normalization. The int result
            // comes back unchanged, unlike ImportCSVFile, which reports a bool.
            int retVal = this.ocx.ImportExcelFile(filename);
            return retVal;
        }
        
        /// <summary>
        /// Exports the specified worksheet data to an Excel .xls file
        /// </summary>
        /// <param name="filename">The String value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual int ExportExcelFile(string filename, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExportExcelFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The file name comes first and the sheet second, the same order as ExportCSVFile and
            // ImportCSVFile.
            int retVal = this.ocx.ExportExcelFile(filename, sheet);
            return retVal;
        }
        
        /// <summary>
        /// Makes the designated worksheet hide the zero valued cells.
        /// </summary>
        /// <param name="para">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void SetSheetHideZero(int para, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetSheetHideZero", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The value comes first and the sheet second here, the reverse of
            // SetSheetGridLineColor. Both arguments are int, so swapping them still compiles and
            // silently targets the wrong sheet.
            this.ocx.SetSheetHideZero(para, sheet);
        }
        
        /// <summary>
        /// Checks whether the specified sheet hides cells with zero values.
        /// </summary>
        /// <param name="sheet">The long integer value.</param>
        public virtual int GetSheetHideZero(int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSheetHideZero", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The getter returns an int, not a bool, so compare it with the value passed as para
            // to SetSheetHideZero rather than treating it as true or false.
            int retVal = this.ocx.GetSheetHideZero(sheet);
            return retVal;
        }
        
        /// <summary>
        /// Reads data from an XML-formatted string containing Microsoft Excel data.
        /// </summary>
        /// <param name="excelXML">The String value.</param>
        public virtual bool ReadFromExcelXML(string excelXML) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReadFromExcelXML", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The whole XML document travels as one string argument. Nothing here checks it is
            // well formed before the call.
            bool retVal = this.ocx.ReadFromExcelXML(excelXML);
            return retVal;
        }
        
        /// <summary>
        /// Sets the color of the grid line of the specified Worksheet.
        /// </summary>
        /// <param name="sheet">The long integer value.</param>
        /// <param name="rgb">The long integer value.</param>
        public virtual void SetSheetGridLineColor(int sheet, int rgb) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetSheetGridLineColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The sheet comes first and the colour second, the reverse of SetSheetHideZero. With
            // two ints, a swapped call compiles without warning.
            this.ocx.SetSheetGridLineColor(sheet, rgb);
        }
        
        /// <summary>
        /// Determines the color of the gridline in a worksheet.
        /// </summary>
        /// <param name="sheet">The long integer value.</param>
        public virtual int GetSheetGridLineColor(int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSheetGridLineColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetSheetGridLineColor(sheet);
            return retVal;
        }
        
        /// <summary>
        /// print a specific worksheet.
        /// </summary>
        /// <param name="para">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void PrintPara1(int para, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintPara1", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // para leads and sheet follows, matching SetSheetHideZero's order.
            this.ocx.PrintPara1(para, sheet);
        }
        
        /// <summary>
        /// Displays the dialog for setting the grid background image.
        /// </summary>
        public virtual void SetGridBackImageDlg() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetGridBackImageDlg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This opens a dialog from the hosted control. Like any Windows Forms control member,
            // call it from the form's UI thread.
            this.ocx.SetGridBackImageDlg();
        }
        
        /// <summary>
        /// Change your language of control.
        /// </summary>
        /// <param name="langID">The long integer value.</param>
        public virtual void LocalizeControl(int langID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LocalizeControl", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.LocalizeControl(langID);
        }
        
        /// <summary>
        /// check whether the cell is disabled
        /// </summary>
        /// <param name="col">The long integer value.</param>
        /// <param name="row">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual bool GetXLineDisabled(int col, int row, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetXLineDisabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This is the read half of SetXLineDisabled and takes the same col, row and sheet
            // triple.
            bool retVal = this.ocx.GetXLineDisabled(col, row, sheet);
            return retVal;
        }
        
        /// <summary>
        /// Change setting that whether the cell is available or not
        /// </summary>
        /// <param name="col">The long integer value.</param>
        /// <param name="row">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        /// <param name="bDisable">The boolean value.</param>
        public virtual void SetXLineDisabled(int col, int row, int sheet, bool bDisable) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetXLineDisabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // bDisable is a real bool here, while several other flags in this class are ints
            // (para, closeFile, withReplaceButton).
            this.ocx.SetXLineDisabled(col, row, sheet, bDisable);
        }
        
        /// <summary>
        /// set the title of chart
        /// </summary>
        /// <param name="strTittle">The String value.</param>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void SetChartTittle(string strTittle, int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetChartTittle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetChartTittle(strTittle, index, sheet);
        }
        
        /// <summary>
        /// get the title of chart
        /// </summary>
        /// <param name="strTittle">The Object parameter.</param>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual bool GetChartTittle(ref System.Object strTittle, int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetChartTittle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The title comes back through the ref object, not the return value. Pass a variable,
            // read it after the call, and cast its content. The bool return is a separate result.
            bool retVal = this.ocx.GetChartTittle(ref strTittle, index, sheet);
            return retVal;
        }
        
        /// <summary>
        /// set the title of X Axis
        /// </summary>
        /// <param name="strTittle">The String value.</param>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void SetXAxisTittle(string strTittle, int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetXAxisTittle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetXAxisTittle(strTittle, index, sheet);
        }
        
        /// <summary>
        /// get the title of X Axis
        /// </summary>
        /// <param name="strTittle">The Object parameter.</param>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual bool GetXAxisTittle(ref System.Object strTittle, int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetXAxisTittle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Works the same way as GetChartTittle: the text arrives in strTittle and the return
            // value is only a bool.
            bool retVal = this.ocx.GetXAxisTittle(ref strTittle, index, sheet);
            return retVal;
        }
        
        /// <summary>
        /// set the title of Y Axis
        /// </summary>
        /// <param name="strTittle">The String value.</param>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void SetYAxisTittle(string strTittle, int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetYAxisTittle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetYAxisTittle(strTittle, index, sheet);
        }
        
        /// <summary>
        /// get the title of Y Axis
        /// </summary>
        /// <param name="strTittle">The Object parameter.</param>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual bool GetYAxisTittle(ref System.Object strTittle, int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetYAxisTittle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Works the same way as GetXAxisTittle, for the Y axis.
            bool retVal = this.ocx.GetYAxisTittle(ref strTittle, index, sheet);
            return retVal;
        }
        
        /// <summary>
        /// set whether to show chart's title
        /// </summary>
        /// <param name="bShow">The boolean value.</param>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void ShowChartTittle(bool bShow, int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowChartTittle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // In all the Show* chart members, the flag comes first and index and sheet last. This
            // is the reverse of the sheet-first order used by SetSheetGridLineColor.
            this.ocx.ShowChartTittle(bShow, index, sheet);
        }
        
        /// <summary>
        /// set whether to show chart's x axis title
        /// </summary>
        /// <param name="bShow">The boolean value.</param>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void ShowXAxisTittle(bool bShow, int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowXAxisTittle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowXAxisTittle(bShow, index, sheet);
        }
        
        /// <summary>
        /// set whether to show chart's Y axis title
        /// </summary>
        /// <param name="bShow">The boolean value.</param>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void ShowYAxisTittle(bool bShow, int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowYAxisTittle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowYAxisTittle(bShow, index, sheet);
        }
        
        /// <summary>
        /// show or hide the X axis
        /// </summary>
        /// <param name="bShow">The boolean value.</param>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void ShowXAxis(bool bShow, int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowXAxis", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowXAxis(bShow, index, sheet);
        }
        
        /// <summary>
        /// show or hide the Y axis
        /// </summary>
        /// <param name="bShow">The boolean value.</param>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void ShowYAxis(bool bShow, int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowYAxis", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowYAxis(bShow, index, sheet);
        }
        
        /// <summary>
        /// show or hide main grid in chart
        /// </summary>
        /// <param name="bShow">The boolean value.</param>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void ShowChartMainGrid(bool bShow, int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowChartMainGrid", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowChartMainGrid(bShow, index, sheet);
        }
        
        /// <summary>
        /// show or hide the sub grid in chart
        /// </summary>
        /// <param name="bShow">The boolean value.</param>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void ShowChartHypGrid(bool bShow, int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowChartHypGrid", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowChartHypGrid(bShow, index, sheet);
        }
        
        /// <summary>
        /// show or hide the ledged box of a chart
        /// </summary>
        /// <param name="bShow">The boolean value.</param>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void ShowLegend(bool bShow, int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowLegend", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowLegend(bShow, index, sheet);
        }
        
        /// <summary>
        /// show or hide the data marks(point )of each data series of a chart
        /// </summary>
        /// <param name="bShow">The boolean value.</param>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void ShowDataSign(bool bShow, int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowDataSign", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowDataSign(bShow, index, sheet);
        }
        
        /// <summary>
        /// set the char font of all text of a chart
        /// </summary>
        /// <param name="fontname">The String value.</param>
        /// <param name="fontsize">The long integer value.</param>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void SetChartFont(string fontname, int fontsize, int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetChartFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // fontsize is an int. Any fractional size a caller holds must be converted before the
            // call.
            this.ocx.SetChartFont(fontname, fontsize, index, sheet);
        }
        
        /// <summary>
        /// query the char font attributes of all text of a chart( including title, axis title, category
        /// axis, value axis, legend box)
        /// </summary>
        /// <param name="fontname">The Object parameter.</param>
        /// <param name="fontsize">The Object parameter.</param>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual bool GetChartFont(ref System.Object fontname, ref System.Object fontsize, int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetChartFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Both font name and size come back through ref objects. Read both after the call; the
            // bool return is separate from them.
            bool retVal = this.ocx.GetChartFont(ref fontname, ref fontsize, index, sheet);
            return retVal;
        }
        
        /// <summary>
        /// set the char font color of all text of a chart
        /// </summary>
        /// <param name="rgb">The long integer value.</param>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void SetChartFontColor(int rgb, int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetChartFontColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetChartFontColor(rgb, index, sheet);
        }
        
        /// <summary>
        /// query the char font color of all text of a chart( including title, axis title, category
        /// axis, value axis, legend box)
        /// </summary>
        /// <param name="rgb">The Object parameter.</param>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void GetChartFontColor(ref System.Object rgb, int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetChartFontColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The getter returns void, so the ref argument is the only result, and there is no
            // success flag to test.
            this.ocx.GetChartFontColor(ref rgb, index, sheet);
        }
        
        /// <param name="col1">The long integer value.</param>
        /// <param name="row1">The long integer value.</param>
        /// <param name="col2">The long integer value.</param>
        /// <param name="row2">The long integer value.</param>
        public virtual void ChartGuide(int col1, int row1, int col2, int row2) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ChartGuide", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Unlike its chart neighbours, this member takes no chart index and no sheet, only two
            // corner cells. No summary documents it.
            this.ocx.ChartGuide(col1, row1, col2, row2);
        }
        
        /// <summary>
        /// move a chart to the area which is defined by the parameters.
        /// </summary>
        /// <param name="col1">The long integer value.</param>
        /// <param name="row1">The long integer value.</param>
        /// <param name="col2">The long integer value.</param>
        /// <param name="row2">The long integer value.</param>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void MoveChartOnArea(int col1, int row1, int col2, int row2, int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MoveChartOnArea", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The corners are forwarded as given. Nothing here checks that col1 ≤ col2 or row1 ≤
            // row2.
            this.ocx.MoveChartOnArea(col1, row1, col2, row2, index, sheet);
        }
        
        /// <summary>
        /// this function is obsolete
        /// </summary>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void FillGridWithChart(int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FillGridWithChart", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FillGridWithChart(index, sheet);
        }
        
        /// <summary>
        /// set the chart element font setting
        /// </summary>
        /// <param name="fontname">The String value.</param>
        /// <param name="fontsize">The long integer value.</param>
        /// <param name="elementtype">The long integer value.</param>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void SetChartElementFont(string fontname, int fontsize, int elementtype, int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetChartElementFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // elementtype picks which chart element the font applies to. It is forwarded
            // unchecked, like index and sheet.
            this.ocx.SetChartElementFont(fontname, fontsize, elementtype, index, sheet);
        }
        
        /// <summary>
        /// query the chart element font setting
        /// </summary>
        /// <param name="fontname">The Object parameter.</param>
        /// <param name="fontsize">The Object parameter.</param>
        /// <param name="elementtype">The long integer value.</param>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void GetChartElementFont(ref System.Object fontname, ref System.Object fontsize, int elementtype, int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetChartElementFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This read counterpart takes the same elementtype, index and sheet as
            // SetChartElementFont. Results arrive only in the two ref objects.
            this.ocx.GetChartElementFont(ref fontname, ref fontsize, elementtype, index, sheet);
        }
        
        /// <summary>
        /// set the chart element font style
        /// </summary>
        /// <param name="underline">The long integer value.</param>
        /// <param name="italic">The long integer value.</param>
        /// <param name="bold">The long integer value.</param>
        /// <param name="strikeout">The long integer value.</param>
        /// <param name="elementtype">The long integer value.</param>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void SetChartElementFontStyle(int underline, int italic, int bold, int strikeout, int elementtype, int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetChartElementFontStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The four style flags are ints, not bools, and appear in the order underline, italic,
            // bold, strikeout.
            this.ocx.SetChartElementFontStyle(underline, italic, bold, strikeout, elementtype, index, sheet);
        }
        
        /// <summary>
        /// query the chart element font style
        /// </summary>
        /// <param name="underline">The Object parameter.</param>
        /// <param name="italic">The Object parameter.</param>
        /// <param name="bold">The Object parameter.</param>
        /// <param name="strikeout">The Object parameter.</param>
        /// <param name="elementtype">The long integer value.</param>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void GetChartElementFontStyle(ref System.Object underline, ref System.Object italic, ref System.Object bold, ref System.Object strikeout, int elementtype, int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetChartElementFontStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The four styles come back as ref objects in the same order the setter takes them.
            // Cast each one after the call.
            this.ocx.GetChartElementFontStyle(ref underline, ref italic, ref bold, ref strikeout, elementtype, index, sheet);
        }
        
        /// <summary>
        /// set the chart element font color
        /// </summary>
        /// <param name="rgb">The long integer value.</param>
        /// <param name="elementtype">The long integer value.</param>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void SetChartElementFontColor(int rgb, int elementtype, int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetChartElementFontColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetChartElementFontColor(rgb, elementtype, index, sheet);
        }
        
        /// <summary>
        /// query the chart element font color
        /// </summary>
        /// <param name="rgb">The Object parameter.</param>
        /// <param name="elementtype">The long integer value.</param>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void GetChartElementFontColor(ref System.Object rgb, int elementtype, int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetChartElementFontColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This is a void getter: the colour is available only through rgb.
            this.ocx.GetChartElementFontColor(ref rgb, elementtype, index, sheet);
        }
        
        /// <summary>
        /// set the chart element border color
        /// </summary>
        /// <param name="rgb">The long integer value.</param>
        /// <param name="elementtype">The long integer value.</param>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void SetChartBorderColor(int rgb, int elementtype, int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetChartBorderColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetChartBorderColor(rgb, elementtype, index, sheet);
        }
        
        /// <summary>
        /// query the chart element border color
        /// </summary>
        /// <param name="rgb">The Object parameter.</param>
        /// <param name="elementtype">The long integer value.</param>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void GetChartBorderColor(ref System.Object rgb, int elementtype, int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetChartBorderColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Same pattern as GetChartElementFontColor, with the same elementtype, index, sheet
            // argument order.
            this.ocx.GetChartBorderColor(ref rgb, elementtype, index, sheet);
        }
        
        /// <summary>
        /// set the chart element background color
        /// </summary>
        /// <param name="rgb">The long integer value.</param>
        /// <param name="elementtype">The long integer value.</param>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void SetChartBkColor(int rgb, int elementtype, int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetChartBkColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetChartBkColor(rgb, elementtype, index, sheet);
        }
        
        /// <summary>
        /// query the chart element background color
        /// </summary>
        /// <param name="rgb">The Object parameter.</param>
        /// <param name="elementtype">The long integer value.</param>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void GetChartBkColor(ref System.Object rgb, int elementtype, int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetChartBkColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Same pattern again, for the background colour.
            this.ocx.GetChartBkColor(ref rgb, elementtype, index, sheet);
        }
        
        /// <summary>
        /// save the chart as a bitmap file
        /// </summary>
        /// <param name="filename">The String value.</param>
        /// <param name="index">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual int SaveChartAsBitmapFile(string filename, int index, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveChartAsBitmapFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The int result comes back unchanged. No file-system check is made here on filename.
            int retVal = this.ocx.SaveChartAsBitmapFile(filename, index, sheet);
            return retVal;
        }
        
        /// <summary>
        /// query the chart object order of the chart objects of a sheet
        /// </summary>
        /// <param name="sheet">The long integer value.</param>
        public virtual int GetTopChartIndex(int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetTopChartIndex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Only the sheet is passed, and the int result is a chart index for that sheet.
            int retVal = this.ocx.GetTopChartIndex(sheet);
            return retVal;
        }
        
        /// <summary>
        /// Obsolete.
        /// </summary>
        /// <param name="para">The long integer value.</param>
        public virtual void PrintSetSheetOpt(int para) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintSetSheetOpt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PrintSetSheetOpt(para);
        }
        
        /// <summary>
        /// Obsolete.
        /// </summary>
        public virtual int PrintGetSheetOpt() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintGetSheetOpt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.PrintGetSheetOpt();
            return retVal;
        }
        
        /// <summary>
        /// set a special point's sign setting of a chart
        /// </summary>
        /// <param name="label">The String value.</param>
        /// <param name="pointIndex">The long integer value.</param>
        /// <param name="seriesindex">The long integer value.</param>
        /// <param name="chartIndex">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void SetDataSign(string label, int pointIndex, int seriesindex, int chartIndex, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDataSign", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The chart is identified by pointIndex, then seriesindex, then chartIndex, then
            // sheet: four ints in a row, so their order matters.
            this.ocx.SetDataSign(label, pointIndex, seriesindex, chartIndex, sheet);
        }
        
        /// <summary>
        /// get a special point's sign setting of a chart
        /// </summary>
        /// <param name="label">The Object parameter.</param>
        /// <param name="pointIndex">The long integer value.</param>
        /// <param name="seriesindex">The long integer value.</param>
        /// <param name="chartIndex">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void GetDataSign(ref System.Object label, int pointIndex, int seriesindex, int chartIndex, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDataSign", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The label arrives in the ref object. The index order matches SetDataSign.
            this.ocx.GetDataSign(ref label, pointIndex, seriesindex, chartIndex, sheet);
        }
        
        /// <summary>
        /// export a sheet or a range of a sheet as a Pdf file
        /// </summary>
        /// <param name="filename">The String value.</param>
        /// <param name="sheet">The long integer value.</param>
        /// <param name="start">The long integer value.</param>
        /// <param name="count">The long integer value.</param>
        public virtual bool ExportPdfFile(string filename, int sheet, int start, int count) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExportPdfFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // start and count are forwarded unchecked. The bool result is the only failure signal.
            bool retVal = this.ocx.ExportPdfFile(filename, sheet, start, count);
            return retVal;
        }
        
        /// <summary>
        /// export a specified sheet to a Comma Separated Value File
        /// </summary>
        /// <param name="filename">The String value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual bool ExportCSVFile(string filename, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExportCSVFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Unlike ExportExcelFile, this reports success as a bool.
            bool retVal = this.ocx.ExportCSVFile(filename, sheet);
            return retVal;
        }
        
        /// <summary>
        /// import a Comma Separated Value File to a specified sheet
        /// </summary>
        /// <param name="filename">The String value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual bool ImportCSVFile(string filename, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ImportCSVFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.ImportCSVFile(filename, sheet);
            return retVal;
        }
        
        /// <summary>
        /// check whether a given row are hidden completely (height =MIN_ROWHEIGHT)
        /// </summary>
        /// <param name="row">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual bool IsRowHidden(int row, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsRowHidden", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The row is forwarded with no local cache, so every call crosses into the component.
            bool retVal = this.ocx.IsRowHidden(row, sheet);
            return retVal;
        }
        
        /// <summary>
        /// check whether a given column are hidden completely (width =MIN_COLWIDTH)
        /// </summary>
        /// <param name="col">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual bool IsColHidden(int col, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsColHidden", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.IsColHidden(col, sheet);
            return retVal;
        }
        
        /// <summary>
        /// start editing the current cell and input the formula provided to the ITEM bar of edit bar.
        /// </summary>
        /// <param name="strFormula">The String value.</param>
        public virtual bool InputFormulaToBar(string strFormula) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InputFormulaToBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.InputFormulaToBar(strFormula);
            return retVal;
        }
        
        /// <summary>
        /// save the document to another specified file, closeFile must be FALSE, which indicates not to close the opened file.
        /// </summary>
        /// <param name="filename">The String value.</param>
        /// <param name="closeFile">The long integer value.</param>
        public virtual int SaveAsFile(string filename, int closeFile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveAsFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // closeFile is an int. The FALSE the summary requires is the Win32 value 0, so pass 0
            // here.
            int retVal = this.ocx.SaveAsFile(filename, closeFile);
            return retVal;
        }
        
        /// <summary>
        /// get the print attribute of merged ranges for sheetindex
        /// </summary>
        /// <param name="sheetindex">The long integer value.</param>
        public virtual int GetMergeRangePrintAttr(int sheetindex) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMergeRangePrintAttr", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetMergeRangePrintAttr(sheetindex);
            return retVal;
        }
        
        /// <summary>
        /// set the print attribute of merged ranges for sheetindex
        /// </summary>
        /// <param name="sheetindex">The long integer value.</param>
        /// <param name="repeat">The long integer value.</param>
        public virtual void SetMergeRangePrintAttr(int sheetindex, int repeat) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetMergeRangePrintAttr", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // sheetindex comes first and repeat second. Both are ints, so a swap compiles.
            this.ocx.SetMergeRangePrintAttr(sheetindex, repeat);
        }
        
        /// <summary>
        /// get How manh pages the sheet will occupy.
        /// </summary>
        /// <param name="sheet">The long integer value.</param>
        public virtual int PrintGetPages(int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintGetPages", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.PrintGetPages(sheet);
            return retVal;
        }
        
        /// <summary>
        /// Get the Margin Value of Current opened sheet
        /// </summary>
        /// <param name="sideFlag">The long integer value.</param>
        public virtual int PrintGetMargin(int sideFlag) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintGetMargin", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // sideFlag selects the margin to read and is not validated here.
            int retVal = this.ocx.PrintGetMargin(sideFlag);
            return retVal;
        }
        
        /// <summary>
        /// get the item string from droplist
        /// </summary>
        /// <param name="col">The long integer value.</param>
        /// <param name="row">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual string GetDroplistCellItemString(int col, int row, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDroplistCellItemString", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetDroplistCellItemString(col, row, sheet);
            return retVal;
        }
        
        /// <summary>
        /// set the password for open the document, call it before calling any other functions,empty is to clear all
        /// </summary>
        /// <param name="strPassword">The String value.</param>
        public virtual void SetFilePassword(string strPassword) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetFilePassword", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The summary asks for this to run before any other call. Nothing in this class
            // enforces that order, so it rests with the caller.
            this.ocx.SetFilePassword(strPassword);
        }
        
        /// <summary>
        /// set the start number of page
        /// </summary>
        /// <param name="startNo">The long integer value.</param>
        public virtual void PrintSetPaperStartNo(int startNo) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintSetPaperStartNo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PrintSetPaperStartNo(startNo);
        }
        
        /// <summary>
        /// set copies for printing
        /// </summary>
        /// <param name="copies">The short integer value.</param>
        public virtual void PrintSetPrintCopies(short copies) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintSetPrintCopies", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // copies is a short, so the largest value is 32767. Casting a larger int wraps it:
            // (short)40000 becomes -25536.
            this.ocx.PrintSetPrintCopies(copies);
        }
        
        /// <summary>
        /// set the range of pages to print
        /// </summary>
        /// <param name="printType">The long integer value.</param>
        /// <param name="printRange">The String value.</param>
        public virtual int PrintSetPrintRange(int printType, string printRange) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintSetPrintRange", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The int result of the range call comes back unchanged. printRange is passed as
            // given.
            int retVal = this.ocx.PrintSetPrintRange(printType, printRange);
            return retVal;
        }
        
        /// <summary>
        /// print preview with sizable window.
        /// </summary>
        /// <param name="pageSetOption">The long integer value.</param>
        /// <param name="valuesheet">The long integer value.</param>
        /// <param name="bEmbed">The boolean value.</param>
        public virtual void PrintPreviewEx(int pageSetOption, int valuesheet, bool bEmbed) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintPreviewEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Three arguments: an int option, the sheet, and a bool. A swap between the first two
            // ints compiles silently.
            this.ocx.PrintPreviewEx(pageSetOption, valuesheet, bEmbed);
        }
        
        /// <summary>
        /// Displays the Find Dialog box with sizable window.
        /// </summary>
        /// <param name="withReplaceButton">The long integer value.</param>
        /// <param name="strFind">The String value.</param>
        public virtual void FindDialogEx(int withReplaceButton, string strFind) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FindDialogEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // withReplaceButton is an int, not a bool, even though it acts as a switch.
            this.ocx.FindDialogEx(withReplaceButton, strFind);
        }
        
        /// <summary>
        /// show the replace dialog with specified contents.
        /// </summary>
        /// <param name="strFind">The String value.</param>
        /// <param name="strReplace">The String value.</param>
        public virtual void ReplaceDialog(string strFind, string strReplace) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReplaceDialog", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ReplaceDialog(strFind, strReplace);
        }
        
        /// <summary>
        /// get screen coordinate of a given cell.
        /// </summary>
        /// <param name="col">The long integer value.</param>
        /// <param name="row">The long integer value.</param>
        /// <param name="left">The Object parameter.</param>
        /// <param name="top">The Object parameter.</param>
        /// <param name="right">The Object parameter.</param>
        /// <param name="bottom">The Object parameter.</param>
        /// <param name="bWithJoin">The boolean value.</param>
        /// <param name="bIntersect">The boolean value.</param>
        public virtual void GetCellRect(int col, int row, ref System.Object left, ref System.Object top, ref System.Object right, ref System.Object bottom, bool bWithJoin, bool bIntersect) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCellRect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The four edges come back only through the ref objects, in left, top, right, bottom
            // order. The two bools follow them, so the position of each argument matters.
            this.ocx.GetCellRect(col, row, ref left, ref top, ref right, ref bottom, bWithJoin, bIntersect);
        }
        
        /// <summary>
        /// Clear a specified range in a sheet.
        /// </summary>
        /// <param name="startcol">The long integer value.</param>
        /// <param name="startrow">The long integer value.</param>
        /// <param name="endCol">The long integer value.</param>
        /// <param name="endRow">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        /// <param name="option">The long integer value.</param>
        public virtual void ClearArea(int startcol, int startrow, int endCol, int endRow, int sheet, int option) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearArea", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The option value is forwarded unchecked, and the corners are not reordered.
            this.ocx.ClearArea(startcol, startrow, endCol, endRow, sheet, option);
        }
        
        /// <summary>
        /// Prints all pages from a given cell range.
        /// </summary>
        /// <param name="col1">The long integer value.</param>
        /// <param name="row1">The long integer value.</param>
        /// <param name="col2">The long integer value.</param>
        /// <param name="row2">The long integer value.</param>
        /// <param name="sheet">The long integer value.</param>
        public virtual void PrintRangeEx(int col1, int row1, int col2, int row2, int sheet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintRangeEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The sheet comes last here, while GetPrintRangeEx takes it first.
            this.ocx.PrintRangeEx(col1, row1, col2, row2, sheet);
        }
        
        /// <summary>
        /// Returns the cell range on which a page appears during printing.
        /// </summary>
        /// <param name="sheet">The long integer value.</param>
        /// <param name="col1">The Object parameter.</param>
        /// <param name="row1">The Object parameter.</param>
        /// <param name="col2">The Object parameter.</param>
        /// <param name="row2">The Object parameter.</param>
        public virtual void GetPrintRangeEx(int sheet, ref System.Object col1, ref System.Object row1, ref System.Object col2, ref System.Object row2) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPrintRangeEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The sheet comes first and the four results follow as ref objects. This is the
            // reverse of PrintRangeEx, which takes the sheet last.
            this.ocx.GetPrintRangeEx(sheet, ref col1, ref row1, ref col2, ref row2);
        }
        
        /// <summary>
        /// Displays the Setup print dialog with specified options.
        /// </summary>
        /// <param name="sheet">The long integer value.</param>
        /// <param name="iSelectPage">The long integer value.</param>
        public virtual void PrintPageSetupEx(int sheet, int iSelectPage) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintPageSetupEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PrintPageSetupEx(sheet, iSelectPage);
        }
        
        /// <summary>
        /// Saves the document to a base64 string.
        /// </summary>
        public virtual string SaveToBase64Str() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveToBase64Str", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The whole document is returned in one string. Its length grows with the document,
            // and no limit is applied here.
            string retVal = this.ocx.SaveToBase64Str();
            return retVal;
        }
        
        /// <summary>
        /// NOTE: Only works in WebService applications.
        ///
        ///This function should be calledbefore execution of SaveToBase64Str. This function works when the cell is
        /// edited.
        /// </summary>
        public virtual void SaveEdit() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveEdit", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Returns nothing, so there is no sign here that an edit was actually committed.
            this.ocx.SaveEdit();
        }
    }
}
