// Stand-in for Telerik r.a.d.controls for ASP.NET (classic Telerik.WebControls and Telerik.QuickStart.XhtmlPage):
// AJAX manager, loading panel, windows, splitter, tab strip, multi-page, text/number/date inputs. Only the members
// the site's pages use. Plain postbacks in place of partial AJAX updates; ids keep the suffixes the pages' scripts read.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.QuickStart
{
    /// <summary>Base page of the product's pages (the original emitted XHTML-conforming markup).</summary>
    public class XhtmlPage : Page { }
}

namespace Telerik.WebControls
{
    public abstract class RadControl : WebControl
    {
        protected RadControl() : base(HtmlTextWriterTag.Div) { }
        public string Skin { get { return (string)ViewState["Skin"] ?? "Default"; } set { ViewState["Skin"] = value; } }
        public string SkinsPath { get { return (string)ViewState["SkinsPath"]; } set { ViewState["SkinsPath"] = value; } }
        protected string Esc(string s) { return System.Web.HttpUtility.HtmlAttributeEncode(s ?? ""); }
        protected string Js(string s) { return System.Web.HttpUtility.JavaScriptStringEncode(s ?? ""); }
    }

    public class AjaxRequestEventArgs : EventArgs
    {
        public AjaxRequestEventArgs(string argument) { Argument = argument; }
        public string Argument { get; private set; }
    }

    /// <summary>Runs the scripts queued in ResponseScripts once the page that comes back has loaded (with its frames), as
    /// Telerik's answer ran in the page as it stood; AjaxRequest(arg) posts back.</summary>
    public class RadAjaxManager : Control, IPostBackEventHandler
    {
        private readonly List<string> _scripts = new List<string>();
        public List<string> ResponseScripts { get { return _scripts; } }
        public event EventHandler<AjaxRequestEventArgs> AjaxRequest;
        public void RaisePostBackEvent(string eventArgument)
        {
            if (AjaxRequest != null) AjaxRequest(this, new AjaxRequestEventArgs(eventArgument));
        }
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            string post = Page.ClientScript.GetPostBackEventReference(this, "ARG").Replace("'ARG'", "arg");
            Page.ClientScript.RegisterClientScriptBlock(GetType(), ClientID,
                "window['" + ClientID + "']={AjaxRequest:function(arg){" + post + ";}};", true);
            if (_scripts.Count > 0)
                Page.ClientScript.RegisterStartupScript(GetType(), ClientID + "_rs", "window.addEventListener('load', function () {\n" + string.Join(";\n", _scripts.ToArray()) + "\n});", true);
        }
    }

    /// <summary>Panel shown while a request runs; rendered hidden.</summary>
    public class AjaxLoadingPanel : Panel
    {
        public string Transparency { get; set; }
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            Style["display"] = "none";
            base.AddAttributesToRender(writer);
        }
    }

    /// <summary>A dialog window; opened client-side by radopen/window.open.</summary>
    public class RadWindow : RadControl
    {
        public string NavigateUrl { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// Renders nothing in this stub, so NavigateUrl and Title have no effect on the page,
        /// whereas Telerik's RadWindow emits its client-side window object.
        /// </summary>
        protected override void Render(HtmlTextWriter writer) { }
    }

    [ParseChildren(true), PersistChildren(false)]
    public class RadWindowManager : RadControl
    {
        private readonly List<RadWindow> _windows = new List<RadWindow>();
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<RadWindow> Windows { get { return _windows; } }
        protected override void Render(HtmlTextWriter writer)
        {
            // radopen(url, name) opens the page in a browser window; GetRadWindow() in the opened page finds it through window.opener.
            writer.Write("<script type=\"text/javascript\">function radopen(u,n){var w=window.open(u,n||'_blank','width=600,height=450,resizable=yes');return w;}</script>");
        }
    }

    [ParseChildren(false), PersistChildren(true)]
    public class RadSplitter : RadControl
    {
        public string Orientation { get; set; }
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "RadSplitter");
        }
    }

    [ParseChildren(false), PersistChildren(true)]
    public class RadPane : RadControl
    {
        public bool Collapsed { get { return ViewState["Collapsed"] as bool? ?? false; } set { ViewState["Collapsed"] = value; } }
        public string ContentUrl { get; set; }
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (Collapsed) Style["display"] = "none";
            base.AddAttributesToRender(writer);
        }
        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (!string.IsNullOrEmpty(ContentUrl))
                writer.Write("<iframe name=\"" + ID + "\" src=\"" + Esc(ResolveUrl(ContentUrl)) + "\" style=\"width:100%;height:100%;border:0\"></iframe>");
            base.RenderContents(writer);
        }
    }

    public class RadSplitBar : RadControl
    {
        public string CollapseMode { get; set; }
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "RadSplitBar");
        }
    }

    public class Tab
    {
        public Tab() { Visible = true; }
        public string Text { get; set; }
        public string Value { get; set; }
        public string PageViewID { get; set; }
        public bool Visible { get; set; }
        public bool Selected { get; set; }
    }

    /// <summary>Tabs switch the multi-page named by MultiPageID; a click posts back with the tab's index.</summary>
    [ParseChildren(true), PersistChildren(false)]
    public class RadTabStrip : RadControl, IPostBackEventHandler
    {
        private readonly List<Tab> _tabs = new List<Tab>();
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<Tab> Tabs { get { return _tabs; } }
        public string MultiPageID { get; set; }
        public int SelectedIndex
        {
            get { return _tabs.FindIndex(t => t.Selected); }
            set { for (int i = 0; i < _tabs.Count; i++) _tabs[i].Selected = i == value; }
        }
        public event EventHandler TabClick;
        protected override object SaveViewState()
        {
            var state = new object[_tabs.Count * 2];
            for (int i = 0; i < _tabs.Count; i++) { state[2 * i] = _tabs[i].Visible; state[2 * i + 1] = _tabs[i].Selected; }
            return new Pair(base.SaveViewState(), state);
        }
        protected override void LoadViewState(object savedState)
        {
            var p = (Pair)savedState;
            base.LoadViewState(p.First);
            var state = (object[])p.Second;
            for (int i = 0; i < _tabs.Count && 2 * i < state.Length; i++) { _tabs[i].Visible = (bool)state[2 * i]; _tabs[i].Selected = (bool)state[2 * i + 1]; }
        }
        public void RaisePostBackEvent(string eventArgument)
        {
            SelectedIndex = int.Parse(eventArgument);
            var mp = string.IsNullOrEmpty(MultiPageID) ? null : NamingContainer.FindControl(MultiPageID) as RadMultiPage;
            if (mp != null) mp.SelectedIndex = SelectedIndex;
            if (TabClick != null) TabClick(this, EventArgs.Empty);
        }
        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write("<ul class=\"RadTabStrip\">");
            for (int i = 0; i < _tabs.Count; i++)
                if (_tabs[i].Visible)
                    writer.Write("<li class=\"" + (_tabs[i].Selected ? "selected" : "") + "\"><a href=\"javascript:" +
                        Esc(Page.ClientScript.GetPostBackEventReference(this, i.ToString())) + "\">" + Esc(_tabs[i].Text) + "</a></li>");
            writer.Write("</ul>");
        }
    }

    [ParseChildren(false), PersistChildren(true)]
    public class PageView : Panel { }

    /// <summary>Shows only the page view at SelectedIndex.</summary>
    [ParseChildren(false), PersistChildren(true)]
    public class RadMultiPage : RadControl
    {
        public int SelectedIndex { get { return ViewState["SelectedIndex"] as int? ?? 0; } set { ViewState["SelectedIndex"] = value; } }
        protected override void RenderContents(HtmlTextWriter writer)
        {
            int i = 0;
            foreach (Control c in Controls)
            {
                if (c is PageView) { if (i++ == SelectedIndex) c.RenderControl(writer); }
                else c.RenderControl(writer);
            }
        }
    }

    /// <summary>Text input; the &lt;input&gt; has the id "{ClientID}_text". A password keeps its value across the postback's
    /// reload, as the browser kept it where Telerik's answer ran in the page.</summary>
    [ValidationProperty("Text")]
    public class RadTextBox : RadControl, IPostBackDataHandler
    {
        public virtual string Text { get { return (string)ViewState["Text"] ?? ""; } set { ViewState["Text"] = value; } }
        /// <summary>
        /// A MultiLine mode still renders a single-line input here, whereas Telerik's text box
        /// renders a textarea for it.
        /// </summary>
        public TextBoxMode TextMode { get; set; }
        /// <summary>
        /// EmptyMessage is never rendered in this stub, unlike Telerik's text box, which shows it
        /// in an empty input.
        /// </summary>
        public string EmptyMessage { get; set; }
        public event EventHandler TextChanged;
        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<span id=\"" + ClientID + "\" class=\"RadInput\"><input type=\"" + (TextMode == TextBoxMode.Password ? "password" : "text") +
                "\" id=\"" + ClientID + "_text\" name=\"" + UniqueID + "\" value=\"" + Esc(Text) + "\"" +
                (Width.IsEmpty ? "" : " style=\"width:" + Width + "\"") + (Enabled ? "" : " disabled=\"disabled\"") + " /></span>");
        }
        public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            string v = postCollection[postDataKey];
            if (v == null || v == Text) return false;
            Text = v;
            return true;
        }
        public void RaisePostDataChangedEvent() { if (TextChanged != null) TextChanged(this, EventArgs.Empty); }
    }

    public enum NumericType { Number, Currency, Percent }

    public class RadNumericTextBox : RadTextBox
    {
        /// <summary>
        /// Type is ignored in this stub: input is neither limited to numbers nor formatted as
        /// currency or percent, as Telerik's numeric text box does.
        /// </summary>
        public NumericType Type { get; set; }
        public double? Value
        {
            get { double d; return double.TryParse(Text, out d) ? d : (double?)null; }
            set { Text = value.HasValue ? value.Value.ToString() : ""; }
        }
    }

    public class RadCalendar : RadControl
    {
        /// <summary>
        /// Renders nothing in this stub, whereas Telerik's calendar renders a month grid.
        /// </summary>
        protected override void Render(HtmlTextWriter writer) { }
    }

    /// <summary>Date input; ids "{ClientID}_dateInput_text" (yyyy-MM-dd) and "{ClientID}_popupButton".</summary>
    public class RadDatePicker : RadControl, IPostBackDataHandler
    {
        private readonly HyperLink _button = new HyperLink();
        private readonly RadCalendar _calendar = new RadCalendar();
        public HyperLink DatePopupButton { get { return _button; } }
        public RadCalendar Calendar { get { return _calendar; } }
        public string SharedCalendarID { get; set; }
        public DateTime? SelectedDate { get { return (DateTime?)ViewState["SelectedDate"]; } set { ViewState["SelectedDate"] = value; } }
        /// <summary>
        /// The popup button only moves focus to the text input in this stub, whereas Telerik's date
        /// picker opens a calendar popup from it.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<span id=\"" + ClientID + "\" class=\"RadPicker\"><input type=\"text\" id=\"" + ClientID + "_dateInput_text\" name=\"" + UniqueID +
                "\" value=\"" + (SelectedDate.HasValue ? SelectedDate.Value.ToString("yyyy-MM-dd") : "") + "\"" + (Width.IsEmpty ? "" : " style=\"width:" + Width + "\"") +
                " /><a id=\"" + ClientID + "_popupButton\" href=\"#\" class=\"" + Esc(_button.CssClass) + "\" onclick=\"document.getElementById('" + ClientID + "_dateInput_text').focus();return false;\">...</a></span>");
        }
        public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            DateTime d;
            string v = postCollection[postDataKey];
            if (v == null) return false;
            SelectedDate = DateTime.TryParse(v, out d) ? d : (DateTime?)null;
            // Always returns false and declares no change event, so a new date never raises an
            // event here, whereas Telerik's date picker raises SelectedDateChanged.
            return false;
        }
        public void RaisePostDataChangedEvent() { }
    }
}
