// Stand-in for the enumerations, event argument and delegate types of Telerik RadControls for WinForms
// (Telerik.WinControls, .Enumerations, .UI) that the designer uses; plus the namespaces its using lines name.
using System;
using System.ComponentModel;

namespace Telerik.WinControls
{
    public enum DisplayStyle { None, Text, Image, ImageAndText }
    public enum ElementVisibility { Visible, Hidden, Collapsed }
    public enum RadAutoSizeMode { Auto, FitToAvailableSize, WrapAroundChildren }
    /// <summary>
    /// This stub has only five easing kinds; Telerik's RadEasingType has many more curves, such as
    /// elastic and bounce.
    /// </summary>
    public enum RadEasingType { Default, Linear, InQuad, OutQuad, InOutQuad }
    public enum RadDropDownStyle { DropDown, DropDownList }
    public enum ClickMode { Release, Press, Hover }
    public enum ItemsChangeOperation { Inserted, Removed, Set, Cleared }

    public class TextChangingEventArgs : CancelEventArgs
    {
        public TextChangingEventArgs(string oldValue, string newValue) { OldValue = oldValue; NewValue = newValue; }
        public string OldValue { get; private set; }
        public string NewValue { get; set; }
    }
    public delegate void TextChangingEventHandler(object sender, TextChangingEventArgs e);

    public class RoutedEventArgs : EventArgs
    {
        public RoutedEventArgs(EventArgs originalEventArgs) { OriginalEventArgs = originalEventArgs; }
        public EventArgs OriginalEventArgs { get; private set; }
        public bool Canceled { get; set; }
    }

    public class RadPropertyChangedEventArgs : EventArgs
    {
        public RadPropertyChangedEventArgs(string property, object oldValue, object newValue) { Property = property; OldValue = oldValue; NewValue = newValue; }
        public string Property { get; private set; }
        public object OldValue { get; private set; }
        public object NewValue { get; private set; }
    }

    public delegate void ItemChangedDelegate(RadItemCollection changed, RadItem target, ItemsChangeOperation operation);

    /// <summary>Marks an item collection property for the designer's "add new item" verb.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class RadNewItemAttribute : Attribute
    {
        public RadNewItemAttribute(string newItemName, bool allowEditItemText) { NewItemName = newItemName; AllowEditItemText = allowEditItemText; }
        public string NewItemName { get; private set; }
        public bool AllowEditItemText { get; private set; }
    }
}

namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState { Off, On, Indeterminate }
    public enum SortStyle { None, Ascending, Descending }
}

namespace Telerik.WinControls.UI
{
    using Telerik.WinControls.Enumerations;

    public enum SizingMode { None, RightBottom, UpDown, UpDownAndRightBottom }
    public enum RadDirection { Left, Right, Up, Down }
    public enum TabScrollButtonsPosition { LeftAndRight, RightBottom, BothAtLeft, BothAtRight }
    public enum TabPositions { Top, Bottom, Left, Right }

    public class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(ToggleState toggleState) { ToggleState = toggleState; }
        public ToggleState ToggleState { get; private set; }
    }
    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    public class StateChangingEventArgs : CancelEventArgs
    {
        public StateChangingEventArgs(ToggleState oldValue, ToggleState newValue) { OldValue = oldValue; NewValue = newValue; }
        public ToggleState OldValue { get; private set; }
        public ToggleState NewValue { get; private set; }
    }
    public delegate void StateChangingEventHandler(object sender, StateChangingEventArgs args);
}

// Namespaces that the designer names in using lines only.
namespace Telerik.WinControls.Assemblies { internal class NamespaceMarker { } }
namespace Telerik.WinControls.Design { internal class NamespaceMarker { } }
namespace Telerik.WinControls.Export { internal class NamespaceMarker { } }
namespace Telerik.WinControls.ToolTips { internal class NamespaceMarker { } }
namespace Telerik.WinControls.UI.CollectionEditors { internal class NamespaceMarker { } }
namespace Telerik.WinControls.UI.Docking { internal class NamespaceMarker { } }
namespace Telerik.WinControls.Data { internal class NamespaceMarker { } }
namespace Telerik.WinControls.Elements { internal class NamespaceMarker { } }
