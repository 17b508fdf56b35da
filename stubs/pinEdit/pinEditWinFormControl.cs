// Stand-in for the Pintexx pinEdit HTML editor control: edits the page's HTML source as plain text in a text box.
namespace Pintexx.Components.Desktop.pinEdit
{
    using System;
    using System.Net;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public class pinEditWinFormControl : UserControl
    {
        public delegate void ReadyEventHandler(object sender);
        public delegate void StatusEventHandler(object sender, string status);
        public delegate void CustomButtonClickEventHandler(object sender, string command);

        public enum enStyle { NetOffice2007Blue }
        public enum enFontSizeType { Numeric }
        public enum enFormatMode { Undefined }
        public enum enHtmlMode { Simple }
        public enum enMode { HTML }
        public enum enToolbarConfiguration { Standard }
        public enum enPDFOrientation { Portrait }
        public enum enPDFPaperSize { A4 }
        public enum enPDFResolution { HighQuality300x300dpi }
        public enum enPDFUnit { CM }
        public enum enReturnMode { P }
        public enum enRulerUnit { Points }
        public enum enTextMode { Ansi, Html }
        public enum enUserMode { Simple }
        public enum enXHTMLType { XHTML }

        /// <summary>Raised once, when the control is first shown; ReadyState is true from the start.</summary>
        public event ReadyEventHandler Ready;
        /// <summary>"setFocus" when the text box gets the focus, "changed" when it is left after an edit.</summary>
        public event StatusEventHandler Status;
        /// <summary>A toolbar button asks to insert media; command is "Image", "Movie", "Audio", "Flash" or "FlashMovie".</summary>
        public event CustomButtonClickEventHandler CustomButtonClick;

        private readonly TextBox box = new TextBox();
        private string file = string.Empty;
        private bool loading;
        private bool changed;
        private string linkBase = string.Empty;

        public pinEditWinFormControl()
        {
            box.Multiline = true;
            box.AcceptsReturn = true;
            box.ScrollBars = ScrollBars.Vertical;
            box.Dock = DockStyle.Fill;
            box.TextChanged += delegate { if (!loading) changed = true; };
            box.Enter += delegate { OnStatus("setFocus"); };
            box.Leave += delegate { if (changed) { changed = false; OnStatus("changed"); } };
            box.KeyDown += delegate(object sender, KeyEventArgs e) { OnKeyDown(e); };
            ToolStrip bar = new ToolStrip();
            bar.GripStyle = ToolStripGripStyle.Hidden;
            foreach (string kind in new string[] { "Image", "Movie", "Audio", "Flash", "FlashMovie" })
            {
                string command = kind;
                bar.Items.Add(kind, null, delegate { if (CustomButtonClick != null) CustomButtonClick(this, command); });
            }
            Controls.Add(box);
            Controls.Add(bar);
        }

        private void OnStatus(string status)
        {
            if (Status != null)
                Status(this, status);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (Ready != null)
                Ready(this);
        }

        public bool ReadyState
        {
            get { return true; }
        }

        /// <summary>The HTML source shown. Setting it is a load, not an edit.</summary>
        public override string Text
        {
            get { return box.Text; }
            set
            {
                loading = true;
                box.Text = value ?? string.Empty;
                loading = false;
                changed = false;
            }
        }

        /// <summary>Setting a path loads that file; null or "" clears the text.</summary>
        public string File
        {
            get { return file; }
            set
            {
                file = value ?? string.Empty;
                Text = file.Length == 0 ? string.Empty : System.IO.File.ReadAllText(file);
            }
        }

        public object Document
        {
            // Each call returns a new object whose active element is itself with the tag name
            // TEXTAREA, whatever has the focus, whereas the pinEdit control hands out its live
            // HTML document.
            get { return new SourceDocument(); }
        }

        /// <summary>
        /// These settings are only stored; nothing in this control reads them, so mode, toolbar,
        /// ruler, spelling and PDF options change neither display nor output, whereas pinEdit
        /// applies them.
        /// </summary>
        public enMode Mode { get; set; }
        public enTextMode TextMode { get; set; }
        public bool AutoFocus { get; set; }
        public string CustomToolbarCode { get; set; }
        public enStyle Design { get; set; }
        public string DocumentWidth { get; set; }
        public string EditorDirectory { get; set; }
        public enFontSizeType FontSizeType { get; set; }
        public enFormatMode FormatMode { get; set; }
        public bool HierarchyBar { get; set; }
        public enHtmlMode HtmlMode { get; set; }
        public string Language { get; set; }
        public bool Menu { get; set; }
        public enToolbarConfiguration ModeToolbar { get; set; }
        public string PdfAuthor { get; set; }
        public string PdfCreator { get; set; }
        public string PdfFooter { get; set; }
        public float PdfFooterHeight { get; set; }
        public string PdfHeader { get; set; }
        public float PdfHeaderHeight { get; set; }
        public string PdfKeyWords { get; set; }
        public string PDFLicenseKey { get; set; }
        public float PdfMarginBottom { get; set; }
        public float PdfMarginLeft { get; set; }
        public float PdfMarginRight { get; set; }
        public float PdfMarginTop { get; set; }
        public enPDFOrientation PdfOrientation { get; set; }
        public string PdfOutputFileName { get; set; }
        public string PdfOutputPath { get; set; }
        public enPDFPaperSize PdfPaperSize { get; set; }
        public enPDFResolution PdfResolution { get; set; }
        public string PdfSubject { get; set; }
        public string PdfTitle { get; set; }
        public enPDFUnit PdfUnit { get; set; }
        public enReturnMode ReturnMode { get; set; }
        public bool Ruler { get; set; }
        public enRulerUnit RulerUnit { get; set; }
        public bool SideBar { get; set; }
        public long SpellDelay { get; set; }
        public enUserMode UserMode { get; set; }
        public enXHTMLType XHTMLType { get; set; }

        public void EditCut()
        {
            box.Cut();
        }

        public void EditCopy()
        {
            box.Copy();
        }

        public void EditPaste()
        {
            box.Paste();
        }

        /// <summary>The text box keeps one undo step; undoing it again takes the undone edit back.</summary>
        public void EditRedo()
        {
            box.Undo();
        }

        public void EditInsertHtml(string html)
        {
            box.SelectedText = html;
        }

        public void EditInsertText(string text)
        {
            box.SelectedText = WebUtility.HtmlEncode(text);
        }

        /// <summary>Inserts an img tag at the caret; width and height set on the result are written on that tag.</summary>
        public object EditAddImage(string url)
        {
            if (linkBase.Length > 0)
                url = new Uri(linkBase).MakeRelativeUri(new Uri(url)).ToString();
            int start = box.SelectionStart;
            string tag = "<img src=\"" + WebUtility.HtmlEncode(url) + "\" />";
            box.SelectedText = tag;
            return new mshtml.HTMLImgClass(delegate(string name, int value)
            {
                // If the inserted tag has since been moved or edited, the width and height setters
                // change nothing, whereas a real image element takes the attribute wherever it
                // sits.
                if (start + tag.Length > box.TextLength || box.Text.Substring(start, tag.Length) != tag)
                    return;
                string attribute = " " + name + "=\"" + value + "\"";
                string updated = Regex.IsMatch(tag, " " + name + "=\"[^\"]*\"")
                    ? Regex.Replace(tag, " " + name + "=\"[^\"]*\"", attribute)
                    : tag.Insert(tag.Length - 3, attribute);
                box.Select(start, tag.Length);
                box.SelectedText = updated;
                tag = updated;
            });
        }

        /// <summary>"TEXT" when text is selected, otherwise "NONE".</summary>
        public string EditGetSelectionType()
        {
            return box.SelectionLength > 0 ? "TEXT" : "NONE";
        }

        public void EditSetCursorEnd()
        {
            box.Select(box.TextLength, 0);
        }

        /// <summary>Of the editor's script commands only Data("Insert_A_HREF", "base__PINEDIT__") is kept: the link
        /// base that inserted image URLs are then written relative to. The others are ignored.</summary>
        public void Execute(string script)
        {
            Match m = Regex.Match(script, "Data\\(\"Insert_A_HREF\",\"(.*?)__PINEDIT__\"\\)");
            if (m.Success)
                linkBase = m.Groups[1].Value;
        }

        private class SourceDocument : mshtml.DispHTMLDocument, mshtml.IHTMLElement
        {
            public mshtml.IHTMLElement activeElement
            {
                get { return this; }
            }

            public string tagName
            {
                get { return "TEXTAREA"; }
            }
        }
    }
}
