/*
 * Hosts a hidden Telerik drop-down menu with two commands, modify and delete, for a
 * DragListBoxItem, and opens it through the IDragListBoxItemMenu Show method. Show stores the
 * item, and both click handlers act on that stored item. Modify opens CustomGroupingDlg and, on
 * OK, writes the returned group back onto the item. Delete refuses checked items. Otherwise it
 * deletes the group on the server by the id in the item's Tag and then removes the item from its
 * list. Show must run before either handler fires.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls;

namespace ECellDesigner
{
	public class CustomGroupMenu : System.Windows.Forms.Form,IDragListBoxItemMenu
	{
		private System.ComponentModel.IContainer components;
        private RadDropDownMenu radDropDownMenu1;
        private RadMenuItem radMenuItem1;
        private RadMenuItem radMenuItem2;
		public CustomGroupMenu()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent() {
            this.radDropDownMenu1 = new Telerik.WinControls.UI.RadDropDownMenu();
            this.radMenuItem1 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem2 = new Telerik.WinControls.UI.RadMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // radDropDownMenu1
            // 
            this.radDropDownMenu1.AnimationEnabled = false;
            this.radDropDownMenu1.AnimationFrames = 4;
            this.radDropDownMenu1.EasingType = Telerik.WinControls.RadEasingType.Linear;
            this.radDropDownMenu1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem1,
            this.radMenuItem2});
            this.radDropDownMenu1.Location = new System.Drawing.Point(-3, -29);
            this.radDropDownMenu1.Maximum = new System.Drawing.Size(0, 0);
            this.radDropDownMenu1.Minimum = new System.Drawing.Size(0, 0);
            this.radDropDownMenu1.Name = "radDropDownMenu1";
            // 
            // 
            // 
            this.radDropDownMenu1.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radDropDownMenu1.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.radDropDownMenu1.Size = new System.Drawing.Size(82, 50);
            this.radDropDownMenu1.TabIndex = 0;
            this.radDropDownMenu1.Text = "radDropDownMenu1";
            this.radDropDownMenu1.Visible = false;
            // 
            // radMenuItem1
            // 
            this.radMenuItem1.Class = "RadMenuItem";
            this.radMenuItem1.DescriptionText = "";
            this.radMenuItem1.HasTwoColumnDropDown = false;
            this.radMenuItem1.IsMainMenuItem = false;
            this.radMenuItem1.Text = "修改(&M)";
            this.radMenuItem1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem1.Click += new System.EventHandler(this.radMenuItem1_Click);
            // 
            // radMenuItem2
            // 
            this.radMenuItem2.Class = "RadMenuItem";
            this.radMenuItem2.DescriptionText = "";
            this.radMenuItem2.HasTwoColumnDropDown = false;
            this.radMenuItem2.IsMainMenuItem = false;
            this.radMenuItem2.Text = "删除(&D)";
            this.radMenuItem2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem2.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem2.Click += new System.EventHandler(this.radMenuItem2_Click);
            // 
            // CustomGroupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(523, 132);
            this.Name = "CustomGroupMenu";
            this.Text = "CustomGroupMenu";
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownMenu1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Item the menu was last opened for, read by both click handlers; null until Show has run.
        /// </summary>
        private DragListBoxItem _dlbItem;
        #region IDragListBoxItemMenu 成员

        public void Show(DragListBoxItem dlbItem)
        {
            _dlbItem = dlbItem;
            // The menu opens downward from the item's Location and is owned by the item control.
            this.radDropDownMenu1.Show(dlbItem, dlbItem.Location, RadDirection.Down);
        }

        #endregion

        private void radMenuItem1_Click(object sender, EventArgs e)
        {
            // The as cast yields null when the stored item is not a DataListBoxItem, and the
            // dialog then receives null.
            DataListBoxItem item = _dlbItem as DataListBoxItem;
            CustomGroupingDlg dlg = new CustomGroupingDlg(item);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                //更新本地的
                this._dlbItem.Text = dlg.groupInfo.GroupName;
                // The Tag is replaced with the edited group info, so a later delete reads its
                // GroupInfoID from this object.
                this._dlbItem.Tag = dlg.groupInfo;
            }
            dlg.Close();
        }

        private void radMenuItem2_Click(object sender, EventArgs e)
        {
            DataListBoxItem item = _dlbItem as DataListBoxItem;

            try
            {
                // A checked item is treated as in use: the message is shown and the method returns
                // before any server call.
                if (item.Checked)
                {
                    RadUIUtility.S_ShowMessageBox("此分组已被使用不能删除，请在报表运行条件区去除使用并保存后再来！");
                    return;
                }
                // The Tag must be a CustomGroupInfo, or the cast throws into the generic catch.
                // The item is removed locally only after the server call returns normally, so a
                // failed delete leaves the list unchanged.
                ServerHelper.Instance.BillServer.DeleteFieldGroup(((CustomGroupInfo)item.Tag).GroupInfoID);

                //更新本地的
                item.ParentListBox.Items.Remove(this._dlbItem);
            }
            catch (WarningException we)
            {
                RadUIUtility.S_ErrorMessageBox(we.Message);
            }
            catch (Exception ex)
            {
                RadUIUtility.S_ErrorMessageBox(ex.Message);
            }
        }
	}
}
