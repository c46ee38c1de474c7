// Stand-in for Telerik r.a.d.combobox and r.a.d.menu (Telerik.WebControls.RadComboBox/RadMenu, classic ASP.NET):
// items kept in view state; the combo posts its value and text, exposes window['{ClientID}'].GetText()/GetValue()
// and calls OnClientSelectedIndexChanged(combo, item); menu items call OnClientItemClicked(menu, {Item}) or post back ItemClick;
// a disabled item ignores clicks while its link has class rmDisabled (the page's script may enable it, as the menu's client enable()).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Web.UI;

namespace Telerik.WebControls
{
    [ParseChildren(false)]
    public class RadComboBoxItem : Control, INamingContainer
    {
        public RadComboBoxItem() { }
        public RadComboBoxItem(string text) { Text = text; }
        public RadComboBoxItem(string text, string value) { Text = text; Value = value; }
        public string Text { get; set; }
        public string Value { get; set; }
        public bool Selected { get; set; }
        public RadComboBox ComboBox { get; internal set; }
    }

    public class RadComboBoxItemCollection : ICollection
    {
        void ICollection.CopyTo(Array array, int index) { ((ICollection)_list).CopyTo(array, index); }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return _list; } }
        private readonly RadComboBox _owner;
        private readonly List<RadComboBoxItem> _list = new List<RadComboBoxItem>();
        internal RadComboBoxItemCollection(RadComboBox owner) { _owner = owner; }
        public int Count { get { return _list.Count; } }
        public RadComboBoxItem this[int index] { get { return _list[index]; } }
        public void Add(RadComboBoxItem item) { item.ComboBox = _owner; _list.Add(item); _owner.ItemAdded(item); }
        public void Remove(RadComboBoxItem item) { _list.Remove(item); _owner.Controls.Remove(item); }
        public void Clear() { foreach (var i in _list) _owner.Controls.Remove(i); _list.Clear(); }
        public int IndexOf(RadComboBoxItem item) { return _list.IndexOf(item); }
        public RadComboBoxItem FindItemByValue(string value) { return _list.Find(i => i.Value == value); }
        public RadComboBoxItem FindItemByText(string text) { return _list.Find(i => i.Text == text); }
        public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }
    }

    [ParseChildren(true), PersistChildren(false)]
    public class RadComboBox : RadControl, IPostBackDataHandler, INamingContainer
    {
        public RadComboBox() { Items = new RadComboBoxItemCollection(this); }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadComboBoxItemCollection Items { get; private set; }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(RadComboBoxItem)), TemplateInstance(TemplateInstance.Single)]
        public ITemplate ItemTemplate { get; set; }
        public string OnClientSelectedIndexChanged { get; set; }
        public bool OpenDropDownOnLoad { get; set; }
        public bool AutoPostBack { get; set; }
        public bool AllowCustomText { get; set; }
        /// <summary>
        /// DropDownWidth is stored but never read, so in this stub the drop-down takes its width
        /// from its items, whereas Telerik's combo box applies it to the drop-down.
        /// </summary>
        public string DropDownWidth { get; set; }
        public string Text { get { return (string)ViewState["Text"] ?? (SelectedItem == null ? "" : SelectedItem.Text); } set { ViewState["Text"] = value; } }
        public int SelectedIndex
        {
            get { for (int i = 0; i < Items.Count; i++) if (Items[i].Selected) return i; return -1; }
            set { for (int i = 0; i < Items.Count; i++) Items[i].Selected = i == value; ViewState["Text"] = null; }
        }
        public RadComboBoxItem SelectedItem { get { int i = SelectedIndex; return i < 0 ? null : Items[i]; } }
        public string SelectedValue
        {
            get { var i = SelectedItem; return i == null ? "" : i.Value; }
            set { var f = Items.FindItemByValue(value); SelectedIndex = f == null ? -1 : Items.IndexOf(f); }
        }
        public event EventHandler SelectedIndexChanged;

        internal void ItemAdded(RadComboBoxItem item)
        {
            if (ItemTemplate != null) { ItemTemplate.InstantiateIn(item); }
            Controls.Add(item);
        }

        protected override object SaveViewState()
        {
            var items = new object[Items.Count];
            for (int i = 0; i < items.Length; i++) items[i] = new object[] { Items[i].Text, Items[i].Value, Items[i].Selected };
            return new Pair(base.SaveViewState(), items);
        }
        protected override void LoadViewState(object savedState)
        {
            var p = (Pair)savedState;
            base.LoadViewState(p.First);
            var items = (object[])p.Second;
            if (Items.Count == items.Length)
                for (int i = 0; i < items.Length; i++) { var s = (object[])items[i]; Items[i].Text = (string)s[0]; Items[i].Value = (string)s[1]; Items[i].Selected = (bool)s[2]; }
            else
            {
                Items.Clear();
                foreach (object[] s in items) Items.Add(new RadComboBoxItem((string)s[0], (string)s[1]) { Selected = (bool)s[2] });
            }
        }

        public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            string value = postCollection[UniqueID], text = postCollection[UniqueID + "$Input"];
            if (value == null) return false;
            int old = SelectedIndex;
            int idx;
            SelectedIndex = int.TryParse(value, out idx) ? idx : -1;
            if (text != null && (SelectedItem == null || SelectedItem.Text != text)) ViewState["Text"] = text;
            return old != SelectedIndex;
        }
        public void RaisePostDataChangedEvent() { if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty); }

        protected override void OnInit(EventArgs e) { base.OnInit(e); Page.RegisterRequiresPostBack(this); }

        protected override void Render(HtmlTextWriter writer)
        {
            string id = ClientID;
            writer.Write("<span id=\"" + id + "\" class=\"RadComboBox RadComboBox_" + Esc(Skin) + "\" style=\"position:relative;display:inline-block\">");
            writer.Write("<input type=\"text\" id=\"" + id + "_Input\" name=\"" + UniqueID + "$Input\" value=\"" + Esc(Text) + "\"" +
                (AllowCustomText ? "" : " readonly=\"readonly\"") + (Width.IsEmpty ? "" : " style=\"width:" + Width + "\"") +
                " onclick=\"window['" + id + "'].Toggle();\" />");
            writer.Write("<input type=\"hidden\" id=\"" + id + "_value\" name=\"" + UniqueID + "\" value=\"" + SelectedIndex + "\" />");
            writer.Write("<div id=\"" + id + "_DropDown\" class=\"ComboBoxDropDown\" style=\"position:absolute;z-index:100;background:#fff;border:1px solid #999;" +
                (OpenDropDownOnLoad ? "" : "display:none;") + "\">");
            for (int i = 0; i < Items.Count; i++)
            {
                // With an ItemTemplate the item gets no click handler, so a templated item cannot
                // be picked in the browser in this stub, whereas Telerik's combo box selects a
                // templated item when it is clicked.
                writer.Write("<div class=\"ComboBoxItem\" id=\"" + id + "_c" + i + "\"" + (ItemTemplate == null ? " onclick=\"window['" + id + "'].Select(" + i + ");\"" : "") + ">");
                if (ItemTemplate == null) writer.Write(System.Web.HttpUtility.HtmlEncode(Items[i].Text));
                else Items[i].RenderControl(writer);
                writer.Write("</div>");
            }
            writer.Write("</div></span>");
            var items = new StringBuilder();
            for (int i = 0; i < Items.Count; i++) items.Append(i == 0 ? "" : ",").Append("{Text:'" + Js(Items[i].Text) + "',Value:'" + Js(Items[i].Value) + "',Index:" + i + "}");
            writer.Write("<script type=\"text/javascript\">(function(){var id='" + id + "',c={Items:[" + items + "]," +
                "GetText:function(){return document.getElementById(id+'_Input').value;}," +
                "SetText:function(t){document.getElementById(id+'_Input').value=t;}," +
                "GetValue:function(){var i=this.SelectedIndex();return i<0?'':this.Items[i].Value;}," +
                "SelectedIndex:function(){return parseInt(document.getElementById(id+'_value').value,10);}," +
                "Toggle:function(){var d=document.getElementById(id+'_DropDown');d.style.display=d.style.display=='none'?'':'none';}," +
                "HideDropDown:function(){document.getElementById(id+'_DropDown').style.display='none';}," +
                "Select:function(i){document.getElementById(id+'_value').value=i;this.SetText(this.Items[i].Text);this.HideDropDown();" +
                (string.IsNullOrEmpty(OnClientSelectedIndexChanged) ? "" : OnClientSelectedIndexChanged + "(this.Items[i],this);") +
                (AutoPostBack ? Page.ClientScript.GetPostBackEventReference(this, "") + ";" : "") + "}};" +
                "for(var i=0;i<c.Items.length;i++)c.Items[i].ComboBox=c;window[id]=c;})();</script>");
        }
    }

    public class RadMenuItem
    {
        public RadMenuItem() { Enabled = Visible = true; Items = new RadMenuItemCollection(); }
        public RadMenuItem(string text) : this() { Text = text; }
        public string Text { get; set; }
        public string Value { get; set; }
        public string NavigateUrl { get; set; }
        public string Target { get; set; }
        public string ImageUrl { get; set; }
        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        public bool IsSeparator { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadMenuItemCollection Items { get; private set; }
        public RadMenuItem FindItemByText(string text) { return Items.FindItemByText(text); }
        internal object Save()
        {
            var kids = new object[Items.Count];
            for (int i = 0; i < kids.Length; i++) kids[i] = Items[i].Save();
            return new object[] { Text, Value, NavigateUrl, Target, ImageUrl, Enabled, Visible, IsSeparator, kids };
        }
        internal static RadMenuItem Load(object state)
        {
            var s = (object[])state;
            var m = new RadMenuItem((string)s[0]) { Value = (string)s[1], NavigateUrl = (string)s[2], Target = (string)s[3], ImageUrl = (string)s[4], Enabled = (bool)s[5], Visible = (bool)s[6], IsSeparator = (bool)s[7] };
            foreach (object k in (object[])s[8]) m.Items.Add(Load(k));
            return m;
        }
    }

    public class RadMenuItemCollection : CollectionBase
    {
        public RadMenuItem this[int index] { get { return (RadMenuItem)List[index]; } }
        public void Add(RadMenuItem item) { List.Add(item); }
        public void Remove(RadMenuItem item) { if (item != null && List.Contains(item)) List.Remove(item); }
        /// <summary>Depth-first search of these items and their children.</summary>
        public RadMenuItem FindItemByText(string text)
        {
            foreach (RadMenuItem i in List)
            {
                if (i.Text == text) return i;
                var f = i.Items.FindItemByText(text);
                if (f != null) return f;
            }
            return null;
        }
    }

    public class RadMenuEventArgs : EventArgs
    {
        public RadMenuEventArgs(RadMenuItem item) { Item = item; }
        public RadMenuItem Item { get; private set; }
    }

    [ParseChildren(true), PersistChildren(false)]
    public class RadMenu : RadControl, IPostBackEventHandler
    {
        public RadMenu() { Items = new RadMenuItemCollection(); }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadMenuItemCollection Items { get; private set; }
        public string OnClientItemClicked { get; set; }
        /// <summary>
        /// Flow is stored but never read, so this stub renders the same nested lists either way,
        /// whereas Telerik's menu lays its root items out horizontally or vertically by it.
        /// </summary>
        public string Flow { get; set; }
        public event EventHandler<RadMenuEventArgs> ItemClick;
        public RadMenuItem FindItemByText(string text) { return Items.FindItemByText(text); }

        protected override object SaveViewState()
        {
            var items = new object[Items.Count];
            for (int i = 0; i < items.Length; i++) items[i] = Items[i].Save();
            return new Pair(base.SaveViewState(), items);
        }
        protected override void LoadViewState(object savedState)
        {
            var p = (Pair)savedState;
            base.LoadViewState(p.First);
            Items.Clear();
            foreach (object s in (object[])p.Second) Items.Add(RadMenuItem.Load(s));
        }
        public void RaisePostBackEvent(string eventArgument)
        {
            RadMenuItem item = null;
            foreach (string i in eventArgument.Split('_')) item = (item == null ? Items : item.Items)[int.Parse(i)];
            if (ItemClick != null) ItemClick(this, new RadMenuEventArgs(item));
        }
        protected override void Render(HtmlTextWriter writer)
        {
            var sb = new StringBuilder("<div id=\"" + ClientID + "\" class=\"RadMenu RadMenu_" + Esc(Skin) + "\">");
            RenderItems(sb, Items, "");
            writer.Write(sb.Append("</div>").ToString());
        }
        private void RenderItems(StringBuilder sb, RadMenuItemCollection items, string prefix)
        {
            sb.Append("<ul class=\"rmGroup\">");
            for (int i = 0; i < items.Count; i++)
            {
                RadMenuItem m = items[i];
                if (!m.Visible) continue;
                string path = prefix + i;
                sb.Append("<li class=\"rmItem\">");
                if (m.IsSeparator) sb.Append("<span class=\"rmSeparator\"></span>");
                else
                {
                    sb.Append("<a class=\"rmLink").Append(m.Enabled ? "" : " rmDisabled").Append("\"");
                    if (!m.Enabled && string.IsNullOrEmpty(OnClientItemClicked)) sb.Append(" href=\"#\" onclick=\"return false;\"");
                    else if (m.Enabled && !string.IsNullOrEmpty(m.NavigateUrl)) sb.Append(" href=\"").Append(Esc(ResolveUrl(m.NavigateUrl))).Append("\"").Append(string.IsNullOrEmpty(m.Target) ? "" : " target=\"" + Esc(m.Target) + "\"");
                    else if (!string.IsNullOrEmpty(OnClientItemClicked))
                        sb.Append(" href=\"#\" onclick=\"").Append(Esc("if(/rmDisabled/.test(this.className))return false;" + OnClientItemClicked + "(window['" + ClientID + "'],{Item:{Text:'" + Js(m.Text) + "',Value:'" + Js(m.Value) + "'}});return false;")).Append("\"");
                    else sb.Append(" href=\"javascript:").Append(Esc(Page.ClientScript.GetPostBackEventReference(this, path))).Append("\"");
                    sb.Append(">");
                    if (!string.IsNullOrEmpty(m.ImageUrl)) sb.Append("<img src=\"").Append(Esc(ResolveUrl(m.ImageUrl))).Append("\" alt=\"\" /> ");
                    sb.Append(System.Web.HttpUtility.HtmlEncode(m.Text)).Append("</a>");
                }
                if (m.Items.Count > 0) RenderItems(sb, m.Items, path + "_");
                sb.Append("</li>");
            }
            sb.Append("</ul>");
        }
    }
}
