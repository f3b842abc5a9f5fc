// Stand-in for the DotNetMagic library's DockingManager: contents docked at a side of the
// container as captioned panels with a splitter, shown/hidden, and their state saved to and
// loaded from XML.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Crownwood.DotNetMagic.Common;

namespace Crownwood.DotNetMagic.Docking
{
    public enum State { DockLeft, DockRight, DockTop, DockBottom }

    public class Content
    {
        internal Panel panel;
        internal Splitter splitter;
        internal bool visible = true;
        internal Content(string title, Control control) { Title = title; Control = control; }
        public string Title { get; private set; }
        public Control Control { get; private set; }
        public bool Visible { get { return panel != null && visible; } }
        public Size DisplaySize
        {
            get { return panel == null ? Size.Empty : panel.Size; }
            set { if (panel != null) panel.Size = value; }
        }
    }

    public class ContentCollection : List<Content>
    {
        public Content Add(Control control, string title)
        {
            Content c = new Content(title, control);
            Add(c);
            return c;
        }
        public Content this[string title]
        {
            get { foreach (Content c in this) if (c.Title == title) return c; return null; }
        }
    }

    public class DockingManager
    {
        private readonly ContainerControl container;
        private readonly ContentCollection contents = new ContentCollection();

        public DockingManager(ContainerControl container, VisualStyle vs)
        {
            this.container = container;
            Style = vs;
        }

        public VisualStyle Style { get; set; }
        public Control InnerControl { get; set; }
        public Control OuterControl { get; set; }
        public ContentCollection Contents { get { return contents; } }

        public event EventHandler ContentHidden;
        public event EventHandler ContentShown;

        public Content AddContentWithState(Content c, State state)
        {
            if (!contents.Contains(c))
                contents.Add(c);
            DockStyle dock = state == State.DockRight ? DockStyle.Right : state == State.DockTop ? DockStyle.Top
                : state == State.DockBottom ? DockStyle.Bottom : DockStyle.Left;
            // Each content gets its own panel, with a label for the caption and a splitter, at the
            // chosen side. Unlike a DotNetMagic content, it cannot be floated, auto-hidden or
            // dragged to another side.
            Panel panel = new Panel();
            panel.Dock = dock;
            panel.Size = new Size(250, 200);
            Label caption = new Label();
            caption.Text = c.Title;
            caption.Dock = DockStyle.Top;
            caption.Height = 18;
            caption.BackColor = SystemColors.ActiveCaption;
            caption.ForeColor = SystemColors.ActiveCaptionText;
            c.Control.Dock = DockStyle.Fill;
            panel.Controls.Add(c.Control);
            panel.Controls.Add(caption);
            Splitter splitter = new Splitter();
            splitter.Dock = dock;
            c.panel = panel;
            c.splitter = splitter;
            container.Controls.Add(splitter);
            container.Controls.Add(panel);
            if (InnerControl != null)
                InnerControl.BringToFront();
            return c;
        }

        public void ShowContent(Content c) { SetVisible(c, true); }
        public void HideContent(Content c) { SetVisible(c, false); }

        private void SetVisible(Content c, bool visible)
        {
            if (c.panel == null || c.visible == visible)
                return;
            c.visible = visible;
            c.panel.Visible = visible;
            c.splitter.Visible = visible;
            EventHandler h = visible ? ContentShown : ContentHidden;
            if (h != null)
                h(c, EventArgs.Empty);
        }

        public void SaveConfigToXml(XmlTextWriter xmlOut)
        {
            xmlOut.WriteStartElement("DockingConfig");
            xmlOut.WriteAttributeString("FormatVersion", "1");
            // Only the title, visibility and size of each content are written, not its side or
            // order. Loading such a file can therefore restore visibility and size but not the
            // layout the DotNetMagic manager saves.
            foreach (Content c in contents)
            {
                xmlOut.WriteStartElement("Content");
                xmlOut.WriteAttributeString("Name", c.Title);
                xmlOut.WriteAttributeString("Visible", c.Visible ? "1" : "0");
                xmlOut.WriteAttributeString("Width", XmlConvert.ToString(c.DisplaySize.Width));
                xmlOut.WriteAttributeString("Height", XmlConvert.ToString(c.DisplaySize.Height));
                xmlOut.WriteEndElement();
            }
            xmlOut.WriteEndElement();
        }

        /// <summary>
        /// Reads the DockingConfig element the reader is on and leaves the reader on its last
        /// node (the end tag, or the element itself when empty).
        /// </summary>
        public void LoadConfigFromXml(XmlTextReader xmlIn)
        {
            xmlIn.MoveToContent();
            if (xmlIn.Name != "DockingConfig")
                throw new ArgumentException("Expected DockingConfig element");
            if (xmlIn.IsEmptyElement)
                return;
            int depth = xmlIn.Depth;
            while (xmlIn.Read() && !(xmlIn.NodeType == XmlNodeType.EndElement && xmlIn.Depth == depth))
            {
                if (xmlIn.NodeType != XmlNodeType.Element || xmlIn.Name != "Content")
                    continue;
                Content c = contents[xmlIn.GetAttribute("Name")];
                if (c == null)
                    continue;
                SetVisible(c, xmlIn.GetAttribute("Visible") != "0");
                int w = XmlConvert.ToInt32(xmlIn.GetAttribute("Width") ?? "0");
                int h = XmlConvert.ToInt32(xmlIn.GetAttribute("Height") ?? "0");
                if (w > 0 && h > 0)
                    c.DisplaySize = new Size(w, h);
            }
        }
    }
}
