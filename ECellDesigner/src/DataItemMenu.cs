/*
 * Designer half of DataItemMenu, which builds the Telerik drop-down and its four items. It routes
 * every item's Click to one shared handler and the menu's DropDownOpening to the visibility
 * handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ECellDesigner
{
	public partial class DataItemMenu : System.Windows.Forms.Form
    {
		///<summary>
		///Required designer variable.
		///</summary>
		private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent() {
            this.menuOnlyForSingle = new Telerik.WinControls.UI.RadDropDownMenu();
            this.radMenuItem1 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem2 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem3 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem4 = new Telerik.WinControls.UI.RadMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.menuOnlyForSingle)).BeginInit();
            // 
            // menuOnlyForSingle
            // 
            this.menuOnlyForSingle.AnimationEnabled = false;
            this.menuOnlyForSingle.AnimationFrames = 4;
            this.menuOnlyForSingle.EasingType = Telerik.WinControls.RadEasingType.Default;
            this.menuOnlyForSingle.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem4,
            this.radMenuItem1,
            this.radMenuItem2,
            this.radMenuItem3});
            this.menuOnlyForSingle.Location = new System.Drawing.Point(-9, -81);
            this.menuOnlyForSingle.Maximum = new System.Drawing.Size(0, 0);
            this.menuOnlyForSingle.Minimum = new System.Drawing.Size(0, 0);
            this.menuOnlyForSingle.Name = "menuOnlyForSingle";
            this.menuOnlyForSingle.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.menuOnlyForSingle.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.menuOnlyForSingle.Size = new System.Drawing.Size(113, 98);
            this.menuOnlyForSingle.TabIndex = 0;
            this.menuOnlyForSingle.Text = "radDropDownMenu1";
            this.menuOnlyForSingle.Visible = false;
            this.menuOnlyForSingle.DropDownOpening += new System.ComponentModel.CancelEventHandler(this.menuOnlyForSingle_DropDownOpening);
            // 
            // radMenuItem1
            // 
            this.radMenuItem1.Class = "RadMenuItem";
            this.radMenuItem1.DescriptionText = "";
            this.radMenuItem1.HasTwoColumnDropDown = false;
            this.radMenuItem1.IsMainMenuItem = false;
            this.radMenuItem1.Text = "关键字唯一";
            this.radMenuItem1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem1.Click += new System.EventHandler(this.menuOnlyForSingleItem_Click);
            // 
            // radMenuItem2
            // 
            this.radMenuItem2.Class = "RadMenuItem";
            this.radMenuItem2.DescriptionText = "";
            this.radMenuItem2.HasTwoColumnDropDown = false;
            this.radMenuItem2.IsMainMenuItem = false;
            this.radMenuItem2.Text = "范围唯一开始";
            this.radMenuItem2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem2.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem2.Click += new System.EventHandler(this.menuOnlyForSingleItem_Click);
            // 
            // radMenuItem3
            // 
            this.radMenuItem3.Class = "RadMenuItem";
            this.radMenuItem3.DescriptionText = "";
            this.radMenuItem3.HasTwoColumnDropDown = false;
            this.radMenuItem3.IsMainMenuItem = false;
            this.radMenuItem3.Text = "范围唯一结束";
            this.radMenuItem3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem3.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem3.Click += new System.EventHandler(this.menuOnlyForSingleItem_Click);
            // 
            // radMenuItem4
            // 
            this.radMenuItem4.Class = "RadMenuItem";
            this.radMenuItem4.DescriptionText = "";
            this.radMenuItem4.HasTwoColumnDropDown = false;
            this.radMenuItem4.IsMainMenuItem = false;
            this.radMenuItem4.Text = "空";
            this.radMenuItem4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem4.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem4.Click += new System.EventHandler(this.menuOnlyForSingleItem_Click);
            // 
            // DataItemMenu
            // 
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "DataItemMenu";
            ((System.ComponentModel.ISupportInitialize)(this.menuOnlyForSingle)).EndInit();

		}
		#endregion

        /// <summary>
        /// The items show in the order 4, 1, 2, 3, as added to the menu's Items, whatever their
        /// field names suggest.
        /// </summary>
        private Telerik.WinControls.UI.RadDropDownMenu menuOnlyForSingle;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem1;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem2;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem3;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem4;
    }
}
