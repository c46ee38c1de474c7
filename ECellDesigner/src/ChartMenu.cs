/*
 * Builds six image-based chart-type drop-down menus and opens each one beneath an item the caller
 * passes in. The designer part creates the six RadDropDownMenus, each holding a single text
 * FixedMenuItem. The constructor then runs one init method per menu, which clears that placeholder
 * and puts in one ImageMenuItem filled with RadButtonElements showing chart images from the
 * project resources. Each public Show method opens one menu, so menu and image set are paired by
 * number: menu 1 histogram, 2 hold, 3 caky, 4 strip, 5 area, 6 dot.
 */
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
namespace ECellDesigner
{
    public partial class ChartMenu : Form
    {
        public ChartMenu()
        {
            // Must run first because it creates radDropDownMenu1 through radDropDownMenu6; the
            // init calls below would dereference null fields without it.
            InitializeComponent();
            initHistogram();
            initHold();
            initCaky();
            initStrip();
            initArea();
            initDot();
        }
        /// <summary>
        /// Adds three histogram images. Every init method follows the same pattern: one
        /// ImageMenuItem with one RadButtonElement per image, added in resource order.
        /// </summary>
        private void initHistogram()
        {
            ImageMenuItem imi = new ImageMenuItem();
            RadButtonElement rbe0 = new RadButtonElement();
            rbe0.Image = Properties.Resources.chart_histogram1;
            imi.Items.Add(rbe0);
            RadButtonElement rbe1 = new RadButtonElement();
            rbe1.Image = Properties.Resources.chart_histogram2;
            imi.Items.Add(rbe1);
            RadButtonElement rbe2 = new RadButtonElement();
            rbe2.Image = Properties.Resources.chart_histogram3;
            imi.Items.Add(rbe2);
            // Clearing removes the FixedMenuItem the designer added, so the menu holds only the
            // image item and not the text entry as well.
            this.radDropDownMenu1.Items.Clear();
            this.radDropDownMenu1.Items.Add(imi);
        }
        /// <summary>
        /// Largest set: six hold images go into menu 2, one button each.
        /// </summary>
        private void initHold()
        {
            ImageMenuItem imi = new ImageMenuItem();
            RadButtonElement rbe0 = new RadButtonElement();
            rbe0.Image = Properties.Resources.chart_hold1;
            imi.Items.Add(rbe0);
            RadButtonElement rbe1 = new RadButtonElement();
            rbe1.Image = Properties.Resources.chart_hold2;
            imi.Items.Add(rbe1);
            RadButtonElement rbe2 = new RadButtonElement();
            rbe2.Image = Properties.Resources.chart_hold3;
            imi.Items.Add(rbe2);
            RadButtonElement rbe3 = new RadButtonElement();
            rbe3.Image = Properties.Resources.chart_hold4;
            imi.Items.Add(rbe3);
            RadButtonElement rbe4 = new RadButtonElement();
            rbe4.Image = Properties.Resources.chart_hold5;
            imi.Items.Add(rbe4);
            RadButtonElement rbe5 = new RadButtonElement();
            rbe5.Image = Properties.Resources.chart_hold6;
            imi.Items.Add(rbe5);
            this.radDropDownMenu2.Items.Clear();
            this.radDropDownMenu2.Items.Add(imi);
        }
        /// <summary>
        /// A single image still gets a wrapping ImageMenuItem, so all six menus keep the same
        /// structure; initDot does the same for menu 6.
        /// </summary>
        private void initCaky()
        {
            ImageMenuItem imi = new ImageMenuItem();
            RadButtonElement rbe0 = new RadButtonElement();
            rbe0.Image = Properties.Resources.chart_caky1;
            imi.Items.Add(rbe0);
            this.radDropDownMenu3.Items.Clear();
            this.radDropDownMenu3.Items.Add(imi);
        }
        private void initStrip()
        {
            ImageMenuItem imi = new ImageMenuItem();
            RadButtonElement rbe0 = new RadButtonElement();
            rbe0.Image = Properties.Resources.chart_strip1;
            imi.Items.Add(rbe0);
            RadButtonElement rbe1 = new RadButtonElement();
            rbe1.Image = Properties.Resources.chart_strip2;
            imi.Items.Add(rbe1);
            RadButtonElement rbe2 = new RadButtonElement();
            rbe2.Image = Properties.Resources.chart_strip3;
            imi.Items.Add(rbe2);
            
            // As in the other init methods, Clear must come before Add, or the designer's text
            // item would stay above the images.
            this.radDropDownMenu4.Items.Clear();
            this.radDropDownMenu4.Items.Add(imi);
        }
        private void initArea()
        {
            ImageMenuItem imi = new ImageMenuItem();
            RadButtonElement rbe0 = new RadButtonElement();
            rbe0.Image = Properties.Resources.chart_area1;
            imi.Items.Add(rbe0);
            RadButtonElement rbe1 = new RadButtonElement();
            rbe1.Image = Properties.Resources.chart_area2;
            imi.Items.Add(rbe1);
            RadButtonElement rbe2 = new RadButtonElement();
            rbe2.Image = Properties.Resources.chart_area3;
            imi.Items.Add(rbe2);
            this.radDropDownMenu5.Items.Clear();
            this.radDropDownMenu5.Items.Add(imi);
        }
        private void initDot()
        {
            ImageMenuItem imi = new ImageMenuItem();
            RadButtonElement rbe0 = new RadButtonElement();
            rbe0.Image = Properties.Resources.chart_dot1;
            imi.Items.Add(rbe0);
            this.radDropDownMenu6.Items.Clear();
            this.radDropDownMenu6.Items.Add(imi);
        }
        /// <summary>
        /// Opens menu 1 downward from the given item, which only anchors the pop-up; the other five
        /// Show methods do the same for their own menu.
        /// </summary>
        public void HistogramChartShow(RadItem item)
        {
            this.radDropDownMenu1.Show(item, 0, RadDirection.Down);
        }
        public void HoldChartShow(RadItem item)
        {
            this.radDropDownMenu2.Show(item, 0, RadDirection.Down);
        }
        public void CakyChartShow(RadItem item)
        {
            this.radDropDownMenu3.Show(item, 0, RadDirection.Down);
        }
        public void StripChartShow(RadItem item)
        {
            this.radDropDownMenu4.Show(item, 0, RadDirection.Down);
        }
        public void AreaChartShow(RadItem item)
        {
            this.radDropDownMenu5.Show(item, 0, RadDirection.Down);
        }
        public void DotChartShow(RadItem item)
        {
            this.radDropDownMenu6.Show(item, 0, RadDirection.Down);
        }
    }
}
