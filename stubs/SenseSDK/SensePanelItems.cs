// SensePanelItems.cs: the items of a SenseListControl (plain, more, on/off, button, divider and
// textbox items). Part of a working replacement of the StedySoft SenseSDK touch-list library,
// written for this port from its callers in src/; it is not the maker's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using StedySoft.SenseSDK.DrawingCE.SenseAPIs;

namespace StedySoft.SenseSDK
{
    public delegate void ItemClickEventHandler(object Sender);
    public delegate void ItemStatusChangedEventHandler(object Sender, ItemStatus Status);

    /// <summary>
    /// A plain item: primary text, secondary text below it. A click raises OnClick. The base of
    /// every other item; the list asks each item to measure, draw and handle a click.
    /// </summary>
    public class SensePanelItem : SenseListControl.ISenseListItem
    {
        private string primaryText = "";
        private string secondaryText = "";
        private bool enabled = true;
        private bool visible = true;
        private int height;
        internal SenseListControl list;      // set by SenseListControl.AddItem
        internal SensePanelMoreItem parent;  // set by SensePanelItemCollection.Add

        public SensePanelItem() : this("")
        {
        }

        public SensePanelItem(string name)
        {
            Name = name;
            ShowSeparator = true;
        }

        public string Name { get; set; }
        public bool ShowSeparator { get; set; }
        /// <summary>Highlights the item while it is pressed.</summary>
        public bool ButtonAnimation { get; set; }
        /// <summary>On an on/off item: the whole item toggles, not only the switch.</summary>
        public bool ProcessEntireButton { get; set; }
        public SenseFont.PanelTextLineHeight PrimaryTextLineHeight { get; set; }
        public SenseFont.PanelTextAlignment SecondaryTextAlignment { get; set; }

        public string PrimaryText
        {
            get { return primaryText; }
            set { primaryText = value ?? ""; Changed(); }
        }

        public string SecondaryText
        {
            get { return secondaryText; }
            set { secondaryText = value ?? ""; Changed(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }

        /// <summary>Height in pixels; 0 (the default) lets the list size the item to its content.</summary>
        public int Height
        {
            get { return height; }
            set { height = value; Changed(); }
        }

        public event ItemClickEventHandler OnClick;

        /// <summary>The item's rectangle inside the list at the current scroll; empty when not shown.</summary>
        public Rectangle ClientRectangle
        {
            get { return Owner != null ? Owner.GetItemRectangle(this) : Rectangle.Empty; }
        }

        /// <summary>The list that hosts this item, directly or through its more item.</summary>
        internal SenseListControl Owner
        {
            get { return list ?? (parent != null ? parent.Owner : null); }
        }

        internal void Changed()
        {
            SenseListControl owner = Owner;
            if (owner != null)
                owner.ItemChanged();
        }

        internal void RaiseClick()
        {
            if (OnClick != null)
                OnClick(this);
        }

        /// <summary>Width kept free on the right for a switch or arrow.</summary>
        internal virtual int WidgetWidth(SenseListControl l)
        {
            return 0;
        }

        internal virtual int MeasureHeight(SenseListControl l, int width)
        {
            int textWidth = width - 2 * l.SideMargin - WidgetWidth(l);
            return Math.Max(l.DefaultItemHeight, l.TextBlockHeight(this, textWidth) + 2 * l.InnerPadding);
        }

        internal virtual void Draw(Graphics g, Rectangle r, SenseListControl l, bool pressed)
        {
            if (pressed && ButtonAnimation && Enabled)
            {
                using (Brush b = new SolidBrush(SenseListControl.PressedColor))
                    g.FillRectangle(b, r);
            }
            int w = WidgetWidth(l);
            Rectangle text = new Rectangle(r.X + l.SideMargin, r.Y + l.InnerPadding, r.Width - 2 * l.SideMargin - w, r.Height - 2 * l.InnerPadding);
            l.DrawTextBlock(g, this, text);
            if (w > 0)
                DrawWidget(g, new Rectangle(r.Right - l.SideMargin - w, r.Y, w, r.Height), l);
            if (ShowSeparator)
                l.DrawSeparator(g, r);
        }

        internal virtual void DrawWidget(Graphics g, Rectangle area, SenseListControl l)
        {
        }

        /// <summary>A click (already known to be on an enabled item) at p, in list coordinates.</summary>
        internal virtual void Click(SenseListControl l, Rectangle r, Point p)
        {
            RaiseClick();
        }
    }

    /// <summary>The children of a SensePanelMoreItem.</summary>
    public class SensePanelItemCollection : IEnumerable<SensePanelItem>
    {
        private readonly List<SensePanelItem> items = new List<SensePanelItem>();
        private readonly SensePanelMoreItem owner;

        internal SensePanelItemCollection(SensePanelMoreItem owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public SensePanelItem this[int index]
        {
            get { return items[index]; }
        }

        public void Add(SensePanelItem item)
        {
            item.parent = owner;
            items.Add(item);
            owner.Changed();
        }

        public void Remove(SensePanelItem item)
        {
            if (items.Remove(item))
            {
                item.parent = null;
                owner.Changed();
            }
        }

        public void Clear()
        {
            foreach (SensePanelItem item in items)
                item.parent = null;
            items.Clear();
            owner.Changed();
        }

        internal List<SensePanelItem> Items
        {
            get { return items; }
        }

        public IEnumerator<SensePanelItem> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>An item with an arrow; a click shows its Children as the list's level.</summary>
    public class SensePanelMoreItem : SensePanelItem
    {
        public SensePanelMoreItem(string name) : base(name)
        {
            Children = new SensePanelItemCollection(this);
        }

        public SensePanelItemCollection Children { get; private set; }

        internal override int WidgetWidth(SenseListControl l)
        {
            return 16 * l.Unit;
        }

        internal override void DrawWidget(Graphics g, Rectangle area, SenseListControl l)
        {
            int s = l.Unit;
            int x = area.Right - 6 * s, y = area.Y + area.Height / 2;
            using (Pen pen = new Pen(Enabled ? SenseListControl.SecondaryColor : SenseListControl.DisabledColor, 2 * s))
                g.DrawLines(pen, new[] { new Point(x - 5 * s, y - 6 * s), new Point(x, y), new Point(x - 5 * s, y + 6 * s) });
        }

        internal override void Click(SenseListControl l, Rectangle r, Point p)
        {
            l.ShowChildren(this);
        }
    }

    /// <summary>An item with an On/Off switch. A user's click toggles it and raises OnStatusChanged.</summary>
    public class SensePanelOnOffItem : SensePanelItem
    {
        private ItemStatus status = ItemStatus.Off;

        public SensePanelOnOffItem(string name) : base(name)
        {
        }

        /// <summary>Setting it from code raises no event.</summary>
        public ItemStatus Status
        {
            get { return status; }
            set { status = value; Changed(); }
        }

        public event ItemStatusChangedEventHandler OnStatusChanged;

        internal override int WidgetWidth(SenseListControl l)
        {
            return 46 * l.Unit;
        }

        private static Rectangle SwitchRect(Rectangle area, SenseListControl l)
        {
            int s = l.Unit;
            return new Rectangle(area.Right - 40 * s, area.Y + (area.Height - 20 * s) / 2, 40 * s, 20 * s);
        }

        internal override void DrawWidget(Graphics g, Rectangle area, SenseListControl l)
        {
            Rectangle sw = SwitchRect(area, l);
            bool on = status == ItemStatus.On;
            Color track = !Enabled ? Color.FromArgb(45, 45, 45) : on ? Color.FromArgb(40, 140, 50) : Color.FromArgb(80, 80, 80);
            Rectangle knob = new Rectangle(on ? sw.Right - sw.Height : sw.X, sw.Y, sw.Height, sw.Height);
            Rectangle label = on ? new Rectangle(sw.X, sw.Y, sw.Width - sw.Height, sw.Height)
                                 : new Rectangle(sw.X + sw.Height, sw.Y, sw.Width - sw.Height, sw.Height);
            SmoothingMode old = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = SenseListControl.RoundRect(sw, sw.Height / 2))
            using (Brush b = new SolidBrush(track))
                g.FillPath(b, path);
            using (Brush b = new SolidBrush(Enabled ? Color.FromArgb(230, 230, 230) : Color.FromArgb(110, 110, 110)))
                g.FillEllipse(b, Rectangle.Inflate(knob, -2, -2));
            g.SmoothingMode = old;
            using (Brush b = new SolidBrush(Enabled ? Color.White : SenseListControl.DisabledColor))
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                g.DrawString(on ? "On" : "Off", l.SmallFont, b, label, sf);
        }

        internal override void Click(SenseListControl l, Rectangle r, Point p)
        {
            int w = WidgetWidth(l);
            Rectangle area = new Rectangle(r.Right - l.SideMargin - w, r.Y, w, r.Height);
            if (!ProcessEntireButton && !SwitchRect(area, l).Contains(p))
                return;
            status = status == ItemStatus.On ? ItemStatus.Off : ItemStatus.On;
            Changed();
            if (OnStatusChanged != null)
                OnStatusChanged(this, status);
        }
    }

    /// <summary>An item drawn as a button showing Text; a click raises OnClick.</summary>
    public class SensePanelButtonItem : SensePanelItem
    {
        private string text = "";

        public SensePanelButtonItem(string name) : base(name)
        {
        }

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; Changed(); }
        }

        internal override int MeasureHeight(SenseListControl l, int width)
        {
            return 40 * l.Unit;
        }

        internal override void Draw(Graphics g, Rectangle r, SenseListControl l, bool pressed)
        {
            int s = l.Unit;
            Rectangle b = new Rectangle(r.X + l.SideMargin, r.Y + 4 * s, r.Width - 2 * l.SideMargin, r.Height - 8 * s);
            if (b.Width > 0 && b.Height > 0)
            {
                bool down = pressed && Enabled;
                Color top = !Enabled ? Color.FromArgb(55, 55, 55) : down ? Color.FromArgb(40, 70, 120) : Color.FromArgb(120, 120, 120);
                Color bottom = !Enabled ? Color.FromArgb(35, 35, 35) : down ? Color.FromArgb(30, 50, 90) : Color.FromArgb(50, 50, 50);
                SmoothingMode old = g.SmoothingMode;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                using (GraphicsPath path = SenseListControl.RoundRect(b, 6 * s))
                using (Brush fill = new LinearGradientBrush(new Rectangle(b.X, b.Y - 1, b.Width, b.Height + 2), top, bottom, LinearGradientMode.Vertical))
                using (Pen pen = new Pen(Color.FromArgb(150, 150, 150)))
                {
                    g.FillPath(fill, path);
                    g.DrawPath(pen, path);
                }
                g.SmoothingMode = old;
                using (Brush tb = new SolidBrush(Enabled ? Color.White : SenseListControl.DisabledColor))
                using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
                    g.DrawString(text, l.PrimaryFont, tb, b, sf);
            }
            if (ShowSeparator)
                l.DrawSeparator(g, r);
        }
    }

    /// <summary>A header bar with a text; it takes no clicks.</summary>
    public class SensePanelDividerItem : SensePanelItem
    {
        private readonly string text;

        public SensePanelDividerItem(string name, string text) : base(name)
        {
            this.text = text ?? "";
        }

        internal override int MeasureHeight(SenseListControl l, int width)
        {
            return 22 * l.Unit;
        }

        internal override void Draw(Graphics g, Rectangle r, SenseListControl l, bool pressed)
        {
            using (Brush bar = new SolidBrush(Color.FromArgb(45, 45, 45)))
                g.FillRectangle(bar, r);
            using (Brush b = new SolidBrush(Enabled ? Color.FromArgb(200, 200, 200) : SenseListControl.DisabledColor))
            using (StringFormat sf = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
                g.DrawString(text, l.SmallFont, b, new Rectangle(r.X + l.SideMargin, r.Y, r.Width - 2 * l.SideMargin, r.Height), sf);
        }

        internal override void Click(SenseListControl l, Rectangle r, Point p)
        {
        }
    }

    /// <summary>
    /// A label and a real TextBox. The list hosts the TextBox as its child control at the item's
    /// place; the box taking the focus makes this item the list's FocusedItem.
    /// </summary>
    public class SensePanelTextboxItem : SensePanelItem
    {
        internal readonly TextBox Box = new TextBox();
        private string labelText = "";
        private int labelWidth = 30;

        public SensePanelTextboxItem() : base("")
        {
            Box.Visible = false;
            Box.GotFocus += (s, e) =>
            {
                SenseListControl owner = Owner;
                if (owner != null)
                    owner.FocusedItem = this;
                if (GotFocus != null)
                    GotFocus(this, e);
            };
            Box.LostFocus += (s, e) =>
            {
                if (LostFocus != null)
                    LostFocus(this, e);
            };
        }

        public string LabelText
        {
            get { return labelText; }
            set { labelText = value ?? ""; Changed(); }
        }

        /// <summary>Width of the label, in percent of the item's width.</summary>
        public int LabelWidth
        {
            get { return labelWidth; }
            set { labelWidth = Math.Max(0, Math.Min(90, value)); Changed(); }
        }

        public SenseTexboxLayoutStyle LayoutSytle { get; set; }

        public string Text
        {
            get { return Box.Text; }
            set { Box.Text = value ?? ""; }
        }

        public event EventHandler GotFocus;
        public event EventHandler LostFocus;

        private int LabelPixels(Rectangle r)
        {
            return labelText.Length == 0 ? 0 : r.Width * labelWidth / 100;
        }

        internal override int MeasureHeight(SenseListControl l, int width)
        {
            if (Box.Font != l.BoxFont)
                Box.Font = l.BoxFont;
            return Math.Max(l.DefaultItemHeight, Box.PreferredHeight + 2 * l.InnerPadding);
        }

        /// <summary>Puts the TextBox at its place in item rectangle r (list coordinates).</summary>
        internal void Place(SenseListControl l, Rectangle r)
        {
            if (Box.Font != l.BoxFont)
                Box.Font = l.BoxFont;
            int x = r.X + l.SideMargin + LabelPixels(r);
            int h = Box.PreferredHeight;
            Rectangle b = new Rectangle(x, r.Y + (r.Height - h) / 2, Math.Max(10, r.Right - l.SideMargin - x), h);
            if (Box.Bounds != b)
                Box.Bounds = b;
        }

        internal override void Draw(Graphics g, Rectangle r, SenseListControl l, bool pressed)
        {
            int lw = LabelPixels(r);
            if (lw > 0)
            {
                using (Brush b = new SolidBrush(Enabled ? SenseListControl.TextColor : SenseListControl.DisabledColor))
                using (StringFormat sf = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
                    g.DrawString(labelText, l.BoxFont, b, new Rectangle(r.X + l.SideMargin, r.Y, lw - l.InnerPadding, r.Height), sf);
            }
            if (ShowSeparator)
                l.DrawSeparator(g, r);
        }

        internal override void Click(SenseListControl l, Rectangle r, Point p)
        {
            Box.Focus();
        }
    }
}
