/*
 * Builds two hidden Telerik drop-down menus tied to one ReportView. The blank-line menu's items
 * set ReportSet.BlankLine to 0 or 1, and the subtotal menu's items set ReportSet.SubTotal to 0, 1
 * or 2. Both menus and their click handlers are set up once in the constructor, and the handlers
 * only write the setting. Each time a menu property is read, it clears every check mark and checks
 * the item whose index equals the stored code, so the order of items must match the codes.
 */
namespace ECellDesigner
{
    using System;

    public class ReportViewSameMenu
    {
        /// <summary>
        /// The report view whose ReportSet every click handler writes and both menu getters read;
        /// it is set once in the constructor.
        /// </summary>
        private ReportView _rv;
        private Telerik.WinControls.UI.RadDropDownMenu _blankLineMenu;
        private Telerik.WinControls.UI.RadDropDownMenu _gatherMenu;

        public ReportViewSameMenu(ReportView rv)
        {
            this._rv = rv;
            this._blankLineMenu = this.createDropDownMenu("空行");
            Telerik.WinControls.UI.RadMenuItem insertItem = this.createMenuItem("在每个项目后插入空行");
            Telerik.WinControls.UI.RadMenuItem deleteItem = this.createMenuItem("删除每个项目后的空行");
            // Delete is added before insert, which gives them indexes 0 and 1 to match BlankLine 0
            // and 1; the order in which they were created does not count.
            this._blankLineMenu.Items.Add(deleteItem);
            deleteItem.Click += new EventHandler(this.delete_Click);
            this._blankLineMenu.Items.Add(insertItem);
            insertItem.Click += new EventHandler(this.insert_Click);
            // Subtotal menu: items are added none, top, bottom, giving indexes 0, 1, 2 to match
            // SubTotal 0, 1, 2. bottomItem and topItem are created in the other order, but only
            // the order of the Add calls counts.
            this._gatherMenu = this.createDropDownMenu("分类小计");
            Telerik.WinControls.UI.RadMenuItem noSubtotalItem = this.createMenuItem("不显示分类小计");
            Telerik.WinControls.UI.RadMenuItem bottomItem = this.createMenuItem("在组的底部显示分类小计");
            Telerik.WinControls.UI.RadMenuItem topItem = this.createMenuItem("在组的顶部显示分类小计");
            this._gatherMenu.Items.Add(noSubtotalItem);
            noSubtotalItem.Click += new EventHandler(this.nodisplay_Click);
            this._gatherMenu.Items.Add(topItem);
            topItem.Click += new EventHandler(this.top_Click);
            this._gatherMenu.Items.Add(bottomItem);
            bottomItem.Click += new EventHandler(this.bottom_Click);
        }

        /// <summary>
        /// Returns an empty, hidden, non-animated menu whose Name and Text are both strName; the
        /// properties are set between BeginInit and EndInit so they are applied as one
        /// initialization.
        /// </summary>
        private Telerik.WinControls.UI.RadDropDownMenu createDropDownMenu(string strName)
        {
            Telerik.WinControls.UI.RadDropDownMenu radDropDownMenu = new Telerik.WinControls.UI.RadDropDownMenu();
            ((System.ComponentModel.ISupportInitialize)radDropDownMenu).BeginInit();
            radDropDownMenu.AnimationEnabled = false;
            radDropDownMenu.AnimationFrames = 4;
            radDropDownMenu.EasingType = Telerik.WinControls.RadEasingType.Default;
            radDropDownMenu.Location = new System.Drawing.Point(-141, -1269);
            radDropDownMenu.Maximum = new System.Drawing.Size(0, 0);
            radDropDownMenu.Minimum = new System.Drawing.Size(0, 0);
            radDropDownMenu.Name = strName;
            radDropDownMenu.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            radDropDownMenu.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            radDropDownMenu.Size = new System.Drawing.Size(2, 2);
            radDropDownMenu.TabIndex = 0;
            radDropDownMenu.Text = strName;
            radDropDownMenu.Visible = false;
            ((System.ComponentModel.ISupportInitialize)radDropDownMenu).EndInit();
            return radDropDownMenu;
        }

        /// <summary>
        /// Each item starts unchecked; after that, only the two menu getters change ToggleState.
        /// </summary>
        private Telerik.WinControls.UI.RadMenuItem createMenuItem(string str)
        {
            Telerik.WinControls.UI.RadMenuItem item = new Telerik.WinControls.UI.RadMenuItem();
            item.Class = "RadMenuItem";
            item.HasTwoColumnDropDown = false;
            item.IsMainMenuItem = false;
            item.Text = str;
            item.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            item.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            return item;
        }

        /// <summary>
        /// A click only stores the code and does not move the check mark; the mark follows the new
        /// value the next time BlandLineMenu is read.
        /// </summary>
        private void delete_Click(object sender, EventArgs e)
        {
            this._rv.ReportSet.BlankLine = 0;
        }

        private void insert_Click(object sender, EventArgs e)
        {
            this._rv.ReportSet.BlankLine = 1;
        }

        /// <summary>
        /// SubTotal 0 maps to index 0, the no-subtotal item, in the lookup GatherMenu does.
        /// </summary>
        private void nodisplay_Click(object sender, EventArgs e)
        {
            this._rv.ReportSet.SubTotal = 0;
        }

        private void top_Click(object sender, EventArgs e)
        {
            this._rv.ReportSet.SubTotal = 1;
        }

        private void bottom_Click(object sender, EventArgs e)
        {
            this._rv.ReportSet.SubTotal = 2;
        }

        /// <summary>
        /// Clears every mark, then checks Items[BlankLine] only when the code is a valid index. For
        /// example, BlankLine 1 checks the insert item, while -1 or 2 leaves every item unchecked.
        /// </summary>
        public Telerik.WinControls.UI.RadDropDownMenu BlandLineMenu
        {
            get
            {
                foreach (Telerik.WinControls.UI.RadMenuItem item in this._blankLineMenu.Items)
                {
                    item.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                }
                if ((this._rv.ReportSet.BlankLine >= 0) && ((this._rv.ReportSet.BlankLine < this._blankLineMenu.Items.Count) && (this._blankLineMenu.Items[this._rv.ReportSet.BlankLine] is Telerik.WinControls.UI.RadMenuItem)))
                {
                    Telerik.WinControls.UI.RadMenuItem item = (Telerik.WinControls.UI.RadMenuItem)this._blankLineMenu.Items[this._rv.ReportSet.BlankLine];
                    item.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                }
                return this._blankLineMenu;
            }
        }

        /// <summary>
        /// Follows the same rule as BlandLineMenu but uses SubTotal: a value of 2 checks the bottom
        /// item at index 2, and any value outside 0 to 2 shows no mark.
        /// </summary>
        public Telerik.WinControls.UI.RadDropDownMenu GatherMenu
        {
            get
            {
                foreach (Telerik.WinControls.UI.RadMenuItem item in this._gatherMenu.Items)
                {
                    item.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                }
                if ((this._rv.ReportSet.SubTotal >= 0) && ((this._rv.ReportSet.SubTotal < this._gatherMenu.Items.Count) && (this._gatherMenu.Items[this._rv.ReportSet.SubTotal] is Telerik.WinControls.UI.RadMenuItem)))
                {
                    Telerik.WinControls.UI.RadMenuItem item = (Telerik.WinControls.UI.RadMenuItem)this._gatherMenu.Items[this._rv.ReportSet.SubTotal];
                    item.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                }
                return this._gatherMenu;
            }
        }
    }
}
