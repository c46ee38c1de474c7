/*
 * Holds shared pixel sizes for self-painted list items; OptionElementWidth sets the size of the
 * check-box square.
 */
using Telerik.WinControls.Enumerations;

namespace ECellDesigner
{
    abstract class LayoutHelper
    {
        protected LayoutHelper() { }
        public static int OptionElementWidth = 12;
        public static int OptionElementOffset = 2;
        public static int ImageOffset = 4;
    }

}
