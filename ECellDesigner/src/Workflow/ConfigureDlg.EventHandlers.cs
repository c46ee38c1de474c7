/*
 * Event handlers for the workflow configuration dialog. Cell picks are forwarded to the function
 * parameter picker, and the name box rejects text that _RestrictInput marks illegal. Double-clicks
 * move functions between two list boxes, and the add and remove buttons are kept in step with
 * their counts. Closing is blocked while picking, the help page is chosen by configuration type,
 * and the time-limit checkbox switches the related input groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using log4net;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using DrameTix;
using PELRILOR.Workflows;
using static PELRILOR.Workflows.Configure;


namespace ECellDesigner.Workflow
{
    /// <summary>
    /// 配置界面
    /// </summary>
    public partial class ConfigureDlg : OcxForm
    {
        public void CellPickerEvent(object obj, CellPickerEventArgs e)
        {
            // Cell picks go only to _functionParameterPicker, which owns the picking state.
            _functionParameterPicker.CellPickerEvent(obj, e);
        }        

        private void rtxtName_TextChanging(object sender, TextChangingEventArgs e)
        {
            // A null new value is let through without validation.
            if (e.NewValue == null)
            {
                return;
            }

            // Illegal text is refused by cancelling the change and showing the message next to the
            // name box; legal text clears any earlier error.
            if (_RestrictInput.Illegal(e.NewValue))
            {
                errorProvider1.SetError(rtxtName, _RestrictInput.InfoMessage);
                e.Cancel = true;
                return;
            }
            errorProvider1.Clear();
        }

      

        private void lbxWritting_DoubleClick(object sender, EventArgs e)
        {
            object a = lbxWritting.SelectedItem;
            if (a == null)
                return;
            // The item leaves lbxWritting and joins lstbxSelectWrite; the next handler does the
            // reverse, and both refresh the buttons.
            lbxWritting.Items.Remove(a);
            lstbxSelectWrite.Items.Add(a);

            setFunBtnState();
        }
        private void lstbxSelectWrite_DoubleClick(object sender, EventArgs e)
        {
            object a = lstbxSelectWrite.SelectedItem;
            if (a == null)
                return;
            lstbxSelectWrite.Items.Remove(a);
            lbxWritting.Items.Add(a);
            setFunBtnState();
        }
        /// <summary>
        /// The add buttons follow lbxWritting's count and the remove buttons follow
        /// lstbxSelectWrite's. For example, moving the last item out of lbxWritting disables both
        /// add buttons and enables both remove buttons.
        /// </summary>
        private void setFunBtnState()
        {
            if (lbxWritting.Items.Count < 1)
            {
                btnAddFun.Enabled = false;
                btnAddAllFun.Enabled = false;
            }
            else
            {
                btnAddFun.Enabled = true;
                btnAddAllFun.Enabled = true;
            }
            if (lstbxSelectWrite.Items.Count < 1)
            {
                btnRemoveFun.Enabled = false;
                btnRemoveAllFun.Enabled = false;
            }
            else
            {
                btnRemoveFun.Enabled = true;
                btnRemoveAllFun.Enabled = true;
            }
        }

        private void ConfigureDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While picking, a close attempt is cancelled and the picker is undone instead, so
            // only a later attempt can close the dialog.
            if (_functionParameterPicker.PickerMode)
            {
                e.Cancel = true;
                _functionParameterPicker.UnTransform();
            }
        }

        private void ConfigureDlg_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Dispense and every other type besides Work share the same help page.
            switch (ConfigType)
            {
                case ConfigureType.Work:
                    ECellHelper.SetHelp(Handle, "插入--工作流普通任务.html", e);
                    break;
                case ConfigureType.Dispense:
                    ECellHelper.SetHelp(Handle, "插入--工作流转填.html", e);
                    break;
                default:
                    ECellHelper.SetHelp(Handle, "插入--工作流转填.html", e);
                    break;
            }
            
        }

        private void cbxAtTermTimeLimitRTDesignate_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // Checking the box disables all three groups. Unchecking re-enables only the group
            // whose radio button is on, and if none is on, none is re-enabled.
            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                rbtLengthItemEnable(false);
                rbtAtdateItemEnable(false);
                rbtZonePointItemEnable(false);
            }
            else
            {
                if (rbtLength.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    rbtLengthItemEnable(true);
                }
                else if (rbtAtdate.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    rbtAtdateItemEnable(true);
                }
                else if (rbtZonePoint.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    rbtZonePointItemEnable(true);
                }
            }
        }
    }
}
