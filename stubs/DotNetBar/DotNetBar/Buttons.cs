// Stand-in for DevComponents DotNetBar: LabelX (text markup with clickable links), ButtonX and MessageBoxEx.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class MarkupLinkClickEventArgs : EventArgs
    {
        public MarkupLinkClickEventArgs(string name, string href) { Name = name; HRef = href; }
        public string Name { get; private set; }
        public string HRef { get; private set; }
    }

    public delegate void MarkupLinkClickEventHandler(object sender, MarkupLinkClickEventArgs e);

    /// <summary>A label showing its text with the markup tags removed; each &lt;a href&gt; is a link raising MarkupLinkClick.</summary>
    public class LabelX : LinkLabel
    {
        static readonly Regex MarkupTag = new Regex(@"<(/?)([A-Za-z]+)([^>]*)>");
        static readonly Regex HRefAttribute = new Regex("href\\s*=\\s*[\"']([^\"']*)[\"']", RegexOptions.IgnoreCase);

        public LabelX()
        {
            BackgroundStyle = new ElementStyle();
            LinkClicked += delegate (object s, LinkLabelLinkClickedEventArgs e)
            {
                MarkupLinkClickEventHandler h = MarkupLinkClick;
                if (h != null) h(this, new MarkupLinkClickEventArgs(e.Link.Name, e.Link.LinkData as string));
            };
        }

        public event MarkupLinkClickEventHandler MarkupLinkClick;

        public ElementStyle BackgroundStyle { get; private set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public StringAlignment TextLineAlignment { get; set; }
        /// <summary>
        /// PaddingTop, PaddingBottom, TextLineAlignment and WordWrap are only stored in this stub,
        /// whereas DotNetBar's LabelX uses them to lay out its text.
        /// </summary>
        public bool WordWrap { get; set; }

        /// <summary>Only the width limit is kept: under Mono a line taller than the label is not drawn at all.</summary>
        public override Size MaximumSize { get { return base.MaximumSize; } set { base.MaximumSize = new Size(value.Width, 0); } }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                StringBuilder plain = new StringBuilder();
                List<LinkLabel.Link> links = new List<LinkLabel.Link>();
                int pos = 0, linkStart = -1;
                string href = null;
                string markup = value ?? "";
                foreach (Match m in MarkupTag.Matches(markup))
                {
                    plain.Append(WebUtility.HtmlDecode(markup.Substring(pos, m.Index - pos)));
                    pos = m.Index + m.Length;
                    // Only br and a take effect here; any other tag, such as b, i or font, is
                    // removed and its text shown plain, whereas DotNetBar's markup formats that
                    // text.
                    string tag = m.Groups[2].Value.ToLowerInvariant();
                    bool closing = m.Groups[1].Length > 0;
                    if (tag == "br") plain.Append('\n');
                    else if (tag == "a" && !closing) { Match h = HRefAttribute.Match(m.Groups[3].Value); href = h.Success ? h.Groups[1].Value : ""; linkStart = plain.Length; }
                    else if (tag == "a" && linkStart >= 0) { links.Add(new LinkLabel.Link(linkStart, plain.Length - linkStart, href)); linkStart = -1; }
                }
                plain.Append(WebUtility.HtmlDecode(markup.Substring(pos)));
                base.Text = plain.ToString();
                Links.Clear();
                foreach (LinkLabel.Link link in links) Links.Add(link);
            }
        }
    }

    /// <summary>A Button (so DialogResult, AcceptButton and CancelButton work).</summary>
    public class ButtonX : Button
    {
        bool pressed;

        public eButtonColor ColorTable { get; set; }
        public string Tooltip { get; set; }

        protected override void OnMouseDown(MouseEventArgs e) { pressed = e.Button == MouseButtons.Left; base.OnMouseDown(e); Invalidate(); }
        protected override void OnMouseUp(MouseEventArgs e) { pressed = false; base.OnMouseUp(e); Invalidate(); }

        /// <summary>Painted here: under Mono a Button lower than about 23 pixels shows no text.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            ControlPaint.DrawButton(e.Graphics, ClientRectangle, !Enabled ? ButtonState.Inactive : pressed ? ButtonState.Pushed : ButtonState.Normal);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            if (Focused && ShowFocusCues) ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(ClientRectangle, -3, -3));
        }
    }

    public static class MessageBoxEx
    {
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
    }
}
