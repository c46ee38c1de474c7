/*
 * Builds two drop-down menus once and hands them out on demand: a conditional-formatting menu
 * whose data-bar, color-scale and icon-set submenus are filled with grids of image buttons, and a
 * cell-style menu filled with grids of labeled, colored buttons. The constructor runs the designer
 * setup first. It then calls four fill methods, each of which appends ImageMenuItem grids to a
 * menu or menu item that the designer created. A single shared instance is created lazily through
 * S_Singleton. Callers then open either menu below a Telerik item with
 * ShowConditionalFormattingMenu or ShowCellStylesMenu.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ECellDesigner
{
    public partial class StyleMenu : Form
    {

        /// <summary>
        /// Holds the one instance handed out by S_Singleton; it stays null until that property is
        /// first read.
        /// </summary>
        private static StyleMenu s_instance = null;

        #region Singlton

        /// <summary>
        /// Returns the shared menu and constructs it on first access; because the constructor is
        /// private, this is the only way other code obtains a StyleMenu, so every caller sees the
        /// same menus and the items added during construction.
        /// </summary>
        public static StyleMenu S_Singleton
        {
            get
            {
                if (s_instance == null)
                {
                    s_instance = new StyleMenu();
                }

                return s_instance;
            }
        }

        #endregion

        private StyleMenu()
        {
            // Must run before the fill methods: radMenuItem3, radMenuItem4, radMenuItem5 and
            // radDropDownMenu3 are only assigned inside InitializeComponent, so calling the fill
            // methods first would dereference null fields.
            InitializeComponent();

            // Each of these four calls writes to a different target (data bars to radMenuItem3,
            // color scales to radMenuItem4, icon sets to radMenuItem5, cell styles to
            // radDropDownMenu3), so reordering them would not change any menu's contents.
            initDataBars();
            initColorScales();
            initIconSets();
            initCellStyles();
        }

        private void initCellStyles()
        {
            // cell is passed to every button, while cellSize sets the layout's default; both are
            // 120 by 24.
            Rectangle cell = new Rectangle(0, 0, 120, 24);
            Size cellSize = new Size(120, 24);
            // Width 748 covers six 120-pixel columns (720) plus 28 pixels, and the height matches
            // one 24-pixel row.
            Rectangle bounds = new Rectangle(0, 0, 748, 24);
			ImageMenuItem colors = new ImageMenuItem();
            colors.Layout.Columns = 6;
            colors.Layout.DefaultCellSize = cellSize;
            colors.Bounds = bounds;
            // The index keeps counting across both grids, so the first grid uses 0 to 3 and the
            // second continues with 4 to 10 instead of restarting at 0.
            int i = 0;
            colors.AddButtonElement("常规", Color.White, cell, i++);
            colors.AddButtonElement("差", Color.Pink, cell, i++);
            colors.AddButtonElement("好", Color.GreenYellow, cell, i++);
            colors.AddButtonElement("适中", Color.YellowGreen, cell, i++);
			// radDropDownMenu3 already holds fixedMenuItem1 from the designer, so the resulting
			// order is that header, this grid, the second header, then the second grid.
			radDropDownMenu3.Items.Add(colors);

            radDropDownMenu3.Items.Add(new FixedMenuItem("数据和模型"));

            colors = new ImageMenuItem();
            colors.Layout.Columns = 6;
            colors.Layout.DefaultCellSize = cellSize;
            colors.Bounds = bounds;
            // These calls use the longer overload that also takes a font and a text color; the
            // entries from the calculation item onward, except the explanatory and warning text,
            // pass one more trailing color.
            colors.AddButtonElement("超链接", Color.White, new Font("SimSun", 14.25f, FontStyle.Underline | FontStyle.Regular, GraphicsUnit.Point, 134), Color.Blue, cell, i++);
            colors.AddButtonElement("计算", Color.LightGray, new Font("SimSun", 14.25f, FontStyle.Regular | FontStyle.Bold, GraphicsUnit.Point, 134), Color.Orange, cell, i++, Color.Gray);
            colors.AddButtonElement("解释性文本", Color.White, new Font("SimSun", 14.25f, FontStyle.Italic, GraphicsUnit.Point, 134), Color.Gray, cell, i++);
            colors.AddButtonElement("警告文本", Color.White, new Font("SimSun", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 134), Color.OrangeRed, cell, i++);
            colors.AddButtonElement("输出", Color.LightGray, new Font("SimSun", 14.25f, FontStyle.Regular | FontStyle.Bold, GraphicsUnit.Point, 134), Color.Black, cell, i++, Color.Black);
            colors.AddButtonElement("输入", Color.Orange, new Font("SimSun", 14.25f, FontStyle.Regular , GraphicsUnit.Point, 134), Color.Black, cell, i++, Color.Gray);
            colors.AddButtonElement("注释", Color.LightYellow, new Font("SimSun", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 134), Color.Black, cell, i++, Color.Gray);
			radDropDownMenu3.Items.Add(colors);
        }

        private void initIconSets()
        {
            // A single index runs across all nine grids, so the icon buttons get indexes 0 through
            // 16.
            int i = 0;
            Rectangle cell = new Rectangle(0, 0, 120, 24);
            Size cellSize = new Size(120, 24);
            // Width 252 covers two 120-pixel columns (240) plus 12 pixels.
            Rectangle bounds = new Rectangle(0, 0, 252, 24);


            // Each grid holds a pair of icon-set images that share the iconSets_Click handler, and
            // radMenuItem5 receives the grids in the order they are added.
            ImageMenuItem iconSets = new ImageMenuItem();
            iconSets.Layout.Columns = 2;
            iconSets.Layout.DefaultCellSize = cellSize;
            iconSets.Bounds = bounds;
            iconSets.AddButtonElement(Properties.Resources.icon_sets1, cell, i++).Click += new EventHandler(iconSets_Click);
            iconSets.AddButtonElement(Properties.Resources.icon_sets2, cell, i++).Click += new EventHandler(iconSets_Click);
            radMenuItem5.Items.Add(iconSets);

            iconSets = new ImageMenuItem();
            iconSets.Layout.Columns = 2;
            iconSets.Layout.DefaultCellSize = cellSize;
            iconSets.Bounds = bounds;
            iconSets.AddButtonElement(Properties.Resources.icon_sets3, cell, i++).Click += new EventHandler(iconSets_Click);
            iconSets.AddButtonElement(Properties.Resources.icon_sets4, cell, i++).Click += new EventHandler(iconSets_Click);
            radMenuItem5.Items.Add(iconSets);

            iconSets = new ImageMenuItem();
            iconSets.Layout.Columns = 2;
            iconSets.Layout.DefaultCellSize = cellSize;
            iconSets.Bounds = bounds;
            iconSets.AddButtonElement(Properties.Resources.icon_sets5, cell, i++).Click += new EventHandler(iconSets_Click);
            iconSets.AddButtonElement(Properties.Resources.icon_sets6, cell, i++).Click += new EventHandler(iconSets_Click);
            radMenuItem5.Items.Add(iconSets);

            iconSets = new ImageMenuItem();
            iconSets.Layout.Columns = 2;
            iconSets.Layout.DefaultCellSize = cellSize;
            iconSets.Bounds = bounds;
            iconSets.AddButtonElement(Properties.Resources.icon_sets7, cell, i++).Click += new EventHandler(iconSets_Click);
            iconSets.AddButtonElement(Properties.Resources.icon_sets8, cell, i++).Click += new EventHandler(iconSets_Click);
            radMenuItem5.Items.Add(iconSets);

            iconSets = new ImageMenuItem();
            iconSets.Layout.Columns = 2;
            iconSets.Layout.DefaultCellSize = cellSize;
            iconSets.Bounds = bounds;
            iconSets.AddButtonElement(Properties.Resources.icon_sets9, cell, i++).Click += new EventHandler(iconSets_Click);
            iconSets.AddButtonElement(Properties.Resources.icon_sets10, cell, i++).Click += new EventHandler(iconSets_Click);
            radMenuItem5.Items.Add(iconSets);

            iconSets = new ImageMenuItem();
            iconSets.Layout.Columns = 2;
            iconSets.Layout.DefaultCellSize = cellSize;
            iconSets.Bounds = bounds;
            iconSets.AddButtonElement(Properties.Resources.icon_sets11, cell, i++).Click += new EventHandler(iconSets_Click);
            iconSets.AddButtonElement(Properties.Resources.icon_sets12, cell, i++).Click += new EventHandler(iconSets_Click);
            radMenuItem5.Items.Add(iconSets);

            iconSets = new ImageMenuItem();
            iconSets.Layout.Columns = 2;
            iconSets.Layout.DefaultCellSize = cellSize;
            iconSets.Bounds = bounds;
            iconSets.AddButtonElement(Properties.Resources.icon_sets13, cell, i++).Click += new EventHandler(iconSets_Click);
            iconSets.AddButtonElement(Properties.Resources.icon_sets14, cell, i++).Click += new EventHandler(iconSets_Click);
            radMenuItem5.Items.Add(iconSets);

            iconSets = new ImageMenuItem();
            iconSets.Layout.Columns = 2;
            iconSets.Layout.DefaultCellSize = cellSize;
            iconSets.Bounds = bounds;
            iconSets.AddButtonElement(Properties.Resources.icon_sets15, cell, i++).Click += new EventHandler(iconSets_Click);
            iconSets.AddButtonElement(Properties.Resources.icon_sets16, cell, i++).Click += new EventHandler(iconSets_Click);
            radMenuItem5.Items.Add(iconSets);

            // The last grid gets only icon_sets17, because seventeen images leave one over after
            // eight pairs.
            iconSets = new ImageMenuItem();
            iconSets.Layout.Columns = 2;
            iconSets.Layout.DefaultCellSize = cellSize;
            iconSets.Bounds = bounds;
            iconSets.AddButtonElement(Properties.Resources.icon_sets17, cell, i++).Click += new EventHandler(iconSets_Click);
            radMenuItem5.Items.Add(iconSets);
        }

        void iconSets_Click(object sender, EventArgs e)
        {
            
        }

        private void initColorScales()
        {
            // A shared index gives the standard grid 0 to 3 and the second grid 4 to 7.
            int i = 0;

            ImageMenuItem standardColorScales = new ImageMenuItem();
            standardColorScales.Layout.Columns = 4;
            standardColorScales.Layout.DefaultCellSize = new Size(36, 36);
            // Width is four 36-pixel cells (144) plus 20 pixels, 164 in all; this AddButtonElement
            // overload takes only the image and the index, with no cell rectangle.
            standardColorScales.Bounds = new Rectangle(0, 0, 4 * 36 + 20, 36);
            standardColorScales.AddButtonElement(Properties.Resources.color_scales1, i++).Click += new EventHandler(colorScales_Click);
            standardColorScales.AddButtonElement(Properties.Resources.color_scales2, i++).Click += new EventHandler(colorScales_Click);
            standardColorScales.AddButtonElement(Properties.Resources.color_scales3, i++).Click += new EventHandler(colorScales_Click);
            standardColorScales.AddButtonElement(Properties.Resources.color_scales4, i++).Click += new EventHandler(colorScales_Click);

            ImageMenuItem moreColorScales = new ImageMenuItem();
            moreColorScales.Layout.Columns = 4;
            moreColorScales.Layout.DefaultCellSize = new Size(36, 36);
            moreColorScales.Bounds = new Rectangle(0, 0, 4 * 36 + 20, 36);
            moreColorScales.AddButtonElement(Properties.Resources.color_scales5, i++).Click += new EventHandler(colorScales_Click);
            moreColorScales.AddButtonElement(Properties.Resources.color_scales6, i++).Click += new EventHandler(colorScales_Click);
            moreColorScales.AddButtonElement(Properties.Resources.color_scales7, i++).Click += new EventHandler(colorScales_Click);
            moreColorScales.AddButtonElement(Properties.Resources.color_scales8, i++).Click += new EventHandler(colorScales_Click);

            // The grids are added in this order, so the standard grid appears above the second one
            // inside radMenuItem4.
            radMenuItem4.Items.Add(standardColorScales);
            radMenuItem4.Items.Add(moreColorScales);
        }

        void colorScales_Click(object sender, EventArgs e)
        {
            
        }

        private void initDataBars()
        {
            // The index gives the gradient-fill buttons 0 to 2 and the solid-fill buttons 3 to 5.
            int i = 0;

            ImageMenuItem gradientFillDataBars = new ImageMenuItem();
            // Unlike the other grids, this one sets no column count; its width is three 36-pixel
            // cells plus 16 pixels, 124 in all.
            gradientFillDataBars.Layout.DefaultCellSize = new Size(36, 36);
            gradientFillDataBars.Bounds = new Rectangle(0, 0, 36 * 3 + 16, 36);
            gradientFillDataBars.AddButtonElement(Properties.Resources.data_bars1, i++).Click += new EventHandler(dataBars_Click);
            gradientFillDataBars.AddButtonElement(Properties.Resources.data_bars2, i++).Click += new EventHandler(dataBars_Click);
            gradientFillDataBars.AddButtonElement(Properties.Resources.data_bars3, i++).Click += new EventHandler(dataBars_Click);


            ImageMenuItem soildFillDataBars = new ImageMenuItem();
            soildFillDataBars.Layout.DefaultCellSize = new Size(36, 36);
            soildFillDataBars.Bounds = new Rectangle(0, 0, 36 * 3 + 16, 36);
            soildFillDataBars.AddButtonElement(Properties.Resources.data_bars4, i++).Click += new EventHandler(dataBars_Click);
            soildFillDataBars.AddButtonElement(Properties.Resources.data_bars5, i++).Click += new EventHandler(dataBars_Click);
            soildFillDataBars.AddButtonElement(Properties.Resources.data_bars6, i++).Click += new EventHandler(dataBars_Click);

            // Gradient fills are added first, so they sit above the solid fills in radMenuItem3.
            radMenuItem3.Items.Add(gradientFillDataBars);
            radMenuItem3.Items.Add(soildFillDataBars);
        }

        private void dataBars_Click(object sender, EventArgs e)
        {
     
        }

        /// <summary>
        /// The designer attaches this handler to radMenuItem7's Click event. Items radMenuItem7
        /// through radMenuItem19 each have a matching handler below: the first seven sit under
        /// radMenuItem1 and the remaining six under radMenuItem2.
        /// </summary>
        private void radMenuItem7_Click(object sender, EventArgs e)
        {

        }

        private void radMenuItem8_Click(object sender, EventArgs e)
        {

        }

        private void radMenuItem9_Click(object sender, EventArgs e)
        {

        }

        private void radMenuItem10_Click(object sender, EventArgs e)
        {

        }

        private void radMenuItem11_Click(object sender, EventArgs e)
        {

        }

        private void radMenuItem12_Click(object sender, EventArgs e)
        {

        }

        private void radMenuItem13_Click(object sender, EventArgs e)
        {

        }

        private void radMenuItem14_Click(object sender, EventArgs e)
        {

        }

        private void radMenuItem15_Click(object sender, EventArgs e)
        {

        }

        private void radMenuItem16_Click(object sender, EventArgs e)
        {

        }

        private void radMenuItem17_Click(object sender, EventArgs e)
        {

        }

        private void radMenuItem18_Click(object sender, EventArgs e)
        {

        }

        private void radMenuItem19_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens radDropDownMenu3, the cell-style menu built by initCellStyles, below the given
        /// item; its items are created once during construction and reused on every call.
        /// </summary>
        internal void ShowCellStylesMenu(Telerik.WinControls.RadItem item)
        {
            this.radDropDownMenu3.Show(item, 0, Telerik.WinControls.UI.RadDirection.Down);
        }

        /// <summary>
        /// Opens radDropDownMenu1 below the given item. Its designer-defined items include both
        /// rule submenus and the data-bar, color-scale and icon-set submenus that the constructor
        /// fills.
        /// </summary>
        internal void ShowConditionalFormattingMenu(Telerik.WinControls.RadItem item)
        {
            this.radDropDownMenu1.Show(item, 0, Telerik.WinControls.UI.RadDirection.Down);
        }
    }


}
