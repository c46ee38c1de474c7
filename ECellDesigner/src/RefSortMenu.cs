/*
 * Provides a right-click menu for reordering and sorting entries of a drag list box. The
 * constructor builds one hidden menu with four move entries, a separator and two sort entries.
 * Show stores the target item and opens the menu beside it, and each click handler then acts on
 * that stored item. Show must therefore run before any entry is clicked: move entries call the
 * item's ParentListBox, while sort entries only affect SortListBoxItem instances.
 */
using System;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    class RefSortMenu : IDragListBoxItemMenu
    {
        /// <summary>
        /// Built once in the constructor and reused for every Show call.
        /// </summary>
        RadDropDownMenu _sortMenu;
        /// <summary>
        /// The item the menu was last opened for. Each Show overwrites it, and every click handler
        /// reads it.
        /// </summary>
        DragListBoxItem _listboxitem;

        public RefSortMenu()
        {
            this._sortMenu = createDropDownMenu("_sortMenu");

            // The ampersand marks the following letter as the keyboard mnemonic, so this entry is
            // selected with U while the menu is open.
            RadMenuItem moveup = createMenuItem("上移(&U)");
            moveup.Click += new EventHandler(moveup_Click);
            this._sortMenu.Items.Add(moveup);

            RadMenuItem movedown = createMenuItem("下移(&D)");
            movedown.Click += new EventHandler(movedown_Click);
            this._sortMenu.Items.Add(movedown);

            RadMenuItem movetop = createMenuItem("移至开头(&G)");
            movetop.Click += new EventHandler(movetop_Click);
            this._sortMenu.Items.Add(movetop);

            RadMenuItem movebottom = createMenuItem("移至末尾(&E)");
            movebottom.Click += new EventHandler(movebottom_Click);
            this._sortMenu.Items.Add(movebottom);

            // Separates the four position commands from the two sort-order commands. Because
            // AutoSize is off, its size and offset are set by hand.
            RadMenuSeparatorItem sep = new RadMenuSeparatorItem();
            sep.AutoSize = false;
            sep.Bounds = new System.Drawing.Rectangle(0, 24, 109, 1);
            sep.Class = "RadMenuItem";
            sep.HasTwoColumnDropDown = false;
            sep.IsMainMenuItem = false;
            sep.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            sep.Text = "radMenuSeparatorItem1";
            this._sortMenu.Items.Add(sep);

            RadMenuItem asc = createMenuItem("升序");
            asc.Click += new EventHandler(ascend_Click);
            this._sortMenu.Items.Add(asc);

            RadMenuItem desc = createMenuItem("降序");
            desc.Click += new EventHandler(descend_Click);
            this._sortMenu.Items.Add(desc);
        }

        /// <summary>
        /// The as cast makes sort commands a no-op for items that are not SortListBoxItem, even
        /// though the entries are still shown.
        /// </summary>
        void descend_Click(object sender, EventArgs e)
        {
            SortListBoxItem sortitem = this._listboxitem as SortListBoxItem;
            if (sortitem != null)
            {
                // Sort holds an int, so the enum value is cast before it is stored.
                sortitem.Sort = (int)OrderType.Desc;
            }
        }

        void ascend_Click(object sender, EventArgs e)
        {
            SortListBoxItem sortitem = this._listboxitem as SortListBoxItem;
            if (sortitem != null)
            {
                sortitem.Sort = (int)OrderType.Asc;
            }
        }

        /// <summary>
        /// Unlike the sort handlers, the move handlers do not check the item's type and work for
        /// any DragListBoxItem.
        /// </summary>
        void movebottom_Click(object sender, EventArgs e)
        {
            this._listboxitem.ParentListBox.MoveBottom(this._listboxitem);
        }

        void movetop_Click(object sender, EventArgs e)
        {
            this._listboxitem.ParentListBox.MoveTop(this._listboxitem);
        }

        void movedown_Click(object sender, EventArgs e)
        {
            this._listboxitem.ParentListBox.MoveDown(this._listboxitem);
        }

        void moveup_Click(object sender, EventArgs e)
        {
            this._listboxitem.ParentListBox.MoveUp(this._listboxitem);
        }

        /// <summary>
        /// Creates the menu hidden and sets its properties between BeginInit and EndInit, so it is
        /// configured as a single initialization batch.
        /// </summary>
        RadDropDownMenu createDropDownMenu(string strName)
        {
            RadDropDownMenu DropDownMenu = new RadDropDownMenu();
            ((System.ComponentModel.ISupportInitialize)(DropDownMenu)).BeginInit();
            DropDownMenu.AnimationEnabled = false;
            DropDownMenu.AnimationFrames = 4;
            DropDownMenu.EasingType = default(Telerik.WinControls.RadEasingType);
            DropDownMenu.Location = new System.Drawing.Point(-141, (-1269));
            DropDownMenu.Maximum = new System.Drawing.Size(0, 0);
            DropDownMenu.Minimum = new System.Drawing.Size(0, 0);
            DropDownMenu.Name = strName;
            DropDownMenu.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
            DropDownMenu.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            DropDownMenu.Size = new System.Drawing.Size(2, 2);
            DropDownMenu.TabIndex = 0;
            DropDownMenu.Text = strName;
            DropDownMenu.Visible = false;

            ((System.ComponentModel.ISupportInitialize)(DropDownMenu)).EndInit();

            return DropDownMenu;
        }

        /// <summary>
        /// Applies the shared styling to every entry. ToggleState Off shows no check mark.
        /// </summary>
        RadMenuItem createMenuItem(string str)
        {
            RadMenuItem menuitem = new RadMenuItem();
            menuitem.Class = "RadMenuItem";
            menuitem.HasTwoColumnDropDown = false;
            menuitem.IsMainMenuItem = false;
            menuitem.Text = str;
            menuitem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            menuitem.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            return menuitem;
        }

        #region IDragListBoxItemMenu 成员

        /// <summary>
        /// The item is stored before the menu opens so that a later click handler acts on the item
        /// that was right-clicked. The menu opens on the item's right side.
        /// </summary>
        public void Show(DragListBoxItem listboxitem)
        {
            this._listboxitem = listboxitem;
            this._sortMenu.Show(listboxitem, 0, Telerik.WinControls.UI.RadDirection.Right);
        }

        #endregion
    }
}
