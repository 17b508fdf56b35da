/*
 * Hosts an HTML editor that edits the file behind the current Page and saves each change it
 * reports. Setting Page makes sure the page's HTML file exists, seeding it from the default
 * template if needed, and stores its path. Once the editor is ready, ShowHtml clears the editor
 * and points it at that file. Status events save the content with relative paths, reload the file
 * and raise PropertyChanged notifications. The key handler protects canvas selections, and the
 * mouse handler moves the caret to the end.
 */
namespace LearningCourse.Controls
{
    using System;
    using System.Windows.Forms;
    using Pintexx.Components.Desktop.pinEdit;
    using jalteNo.AuthoringTool.Resources;
    using jalteNo.AuthoringTool.DataLayer.Pages;
    using System.ComponentModel;
    using jalteNo.AuthoringTool.DataLayer;
    using System.IO;
    using Utilities;

    /// <summary>
    /// Represents the content of the page
    /// </summary>
    public class UsrCtrlPageContent : UserControlBase
    {
        #region Variables

        private System.ComponentModel.IContainer components;
        internal Pintexx.Components.Desktop.pinEdit.pinEditWinFormControl htmlEditor;
        /// <summary>
        /// The page being edited. It stays null until Page is first set, and until then a "changed"
        /// status saves nothing.
        /// </summary>
        Page _page;
        /// <summary>
        /// The file ShowHtml loads. Each Page assignment refreshes it, so a later Ready event loads
        /// the latest page.
        /// </summary>
        string htmlFilePathToUse;
        #endregion

        public UsrCtrlPageContent()
        {
            InitializeComponent();
            // Status drives saving and focus notices, MouseDown moves the caret, and the custom
            // toolbar button inserts media through the shared helper.
            htmlEditor.Status += pinEdit_HTML_Status;
            htmlEditor.MouseDown += AxPinEdit1_MouseDown;
            htmlEditor.CustomButtonClick += EditorIntegration.EditorMediaHelper.InsertMedia;
            VisibleChanged += UsrCtrlPageContent_VisibleChanged;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.htmlEditor = new Pintexx.Components.Desktop.pinEdit.pinEditWinFormControl();
            this.SuspendLayout();
            // 
            // htmlEditor
            // 
            this.htmlEditor.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.htmlEditor.AutoFocus = true;
            this.htmlEditor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.htmlEditor.CustomToolbarCode = "";
            this.htmlEditor.Design = Pintexx.Components.Desktop.pinEdit.pinEditWinFormControl.enStyle.NetOffice2007Blue;
            this.htmlEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlEditor.DocumentWidth = "80%";
            this.htmlEditor.EditorDirectory = "";
            this.htmlEditor.FontSizeType = Pintexx.Components.Desktop.pinEdit.pinEditWinFormControl.enFontSizeType.Numeric;
            this.htmlEditor.FormatMode = Pintexx.Components.Desktop.pinEdit.pinEditWinFormControl.enFormatMode.Undefined;
            this.htmlEditor.HierarchyBar = false;
            this.htmlEditor.HtmlMode = Pintexx.Components.Desktop.pinEdit.pinEditWinFormControl.enHtmlMode.Simple;
            this.htmlEditor.Language = "en-US";
            this.htmlEditor.Location = new System.Drawing.Point(0, 0);
            this.htmlEditor.Margin = new System.Windows.Forms.Padding(0);
            this.htmlEditor.Menu = false;
            this.htmlEditor.Mode = Pintexx.Components.Desktop.pinEdit.pinEditWinFormControl.enMode.HTML;
            this.htmlEditor.ModeToolbar = Pintexx.Components.Desktop.pinEdit.pinEditWinFormControl.enToolbarConfiguration.Standard;
            this.htmlEditor.Name = "AxPinEdit1";
            this.htmlEditor.PdfAuthor = "";
            this.htmlEditor.PdfCreator = "";
            this.htmlEditor.PdfFooter = "";
            this.htmlEditor.PdfFooterHeight = 0F;
            this.htmlEditor.PdfHeader = "";
            this.htmlEditor.PdfHeaderHeight = 0F;
            this.htmlEditor.PdfKeyWords = "";
            this.htmlEditor.PDFLicenseKey = "";
            this.htmlEditor.PdfMarginBottom = 0F;
            this.htmlEditor.PdfMarginLeft = 0F;
            this.htmlEditor.PdfMarginRight = 0F;
            this.htmlEditor.PdfMarginTop = 0F;
            this.htmlEditor.PdfOrientation = Pintexx.Components.Desktop.pinEdit.pinEditWinFormControl.enPDFOrientation.Portrait;
            this.htmlEditor.PdfOutputFileName = "";
            this.htmlEditor.PdfOutputPath = "";
            this.htmlEditor.PdfPaperSize = Pintexx.Components.Desktop.pinEdit.pinEditWinFormControl.enPDFPaperSize.A4;
            this.htmlEditor.PdfResolution = Pintexx.Components.Desktop.pinEdit.pinEditWinFormControl.enPDFResolution.HighQuality300x300dpi;
            this.htmlEditor.PdfSubject = "";
            this.htmlEditor.PdfTitle = "";
            this.htmlEditor.PdfUnit = Pintexx.Components.Desktop.pinEdit.pinEditWinFormControl.enPDFUnit.CM;
            this.htmlEditor.ReturnMode = Pintexx.Components.Desktop.pinEdit.pinEditWinFormControl.enReturnMode.P;
            this.htmlEditor.Ruler = false;
            this.htmlEditor.RulerUnit = Pintexx.Components.Desktop.pinEdit.pinEditWinFormControl.enRulerUnit.Points;
            this.htmlEditor.SideBar = false;
            this.htmlEditor.Size = new System.Drawing.Size(791, 684);
            this.htmlEditor.SpellDelay = ((long)(1500));
            this.htmlEditor.TabIndex = 2;
            this.htmlEditor.TextMode = Pintexx.Components.Desktop.pinEdit.pinEditWinFormControl.enTextMode.Ansi;
            this.htmlEditor.UserMode = Pintexx.Components.Desktop.pinEdit.pinEditWinFormControl.enUserMode.Simple;
            this.htmlEditor.XHTMLType = Pintexx.Components.Desktop.pinEdit.pinEditWinFormControl.enXHTMLType.XHTML;
            this.htmlEditor.Ready += new Pintexx.Components.Desktop.pinEdit.pinEditWinFormControl.ReadyEventHandler(this.pinEdit_HTML_Ready);
            this.htmlEditor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AxPinEdit1_KeyDown);
            // 
            // UsrCtrlPageContent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.htmlEditor);
            this.Name = "UsrCtrlPageContent";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Size = new System.Drawing.Size(791, 684);
            this.ResumeLayout(false);

        }
        #endregion


        /// <summary>
        /// Resets the editor exclusively
        /// </summary>
        public void ResetHtmlEditor()
        {
            // ShowHtml relies on this reset leaving the editor in HTML mode with no text and no
            // file before it assigns the new file.
            if (htmlEditor.Mode != pinEditWinFormControl.enMode.HTML)
                htmlEditor.Mode = pinEditWinFormControl.enMode.HTML;
            htmlEditor.ResetText();
            htmlEditor.Text = string.Empty;
            htmlEditor.File = string.Empty;
        }
        #region Properties

        [DesignerSerializationVisibility(
DesignerSerializationVisibility.Hidden)]
        public Page Page
        {
            get { return _page; }
            set
            {
                _page = value;

                // A page without an HTML file on disk first gets a file name if it lacks one, then
                // a copy of its default template, so the editor has a file to open.
                if (!File.Exists(value.HtmlFilePath))
                {
                    if (string.IsNullOrEmpty(_page.HtmlFileName))
                        _page.SetFileName();
                    File.Copy(value.DefaultHtmlTemplatePath, value.HtmlFilePath);
                }
                htmlFilePathToUse = value.HtmlFilePath;
                // If the editor is not ready yet, loading waits for the Ready event, which calls
                // ShowHtml with the path stored above.
                if (htmlEditor.ReadyState)
                    ShowHtml();
            }
        }

        public string HtmlText
        {
            get
            {
                if (htmlEditor == null)
                    return string.Empty;
                // The editor's text is passed through MakeRelativePath, so the content saved in
                // the "changed" case holds the converted paths.
                return PageTreeHelper.MakeRelativePath(htmlEditor.Text);
            }
        }
        #endregion


        private void pinEdit_HTML_Status(object sender, string status)
        {
            switch (status)
            {
                // The page content is replaced by the editor text, saved and reloaded into the
                // editor. Listeners get PageContentChanged even when no page is set.
                case "changed":
                    if (_page!=null)
                    {
                    _page.FileContent = HtmlText;
                    _page.Save();
                    // Update the HTML back.
                    ShowHtml();
                    }
                    PropertyChanged("PageContentChanged");
                    break;

                // Any status other than "changed" and "setFocus" is ignored.
                case "setFocus":
                    PropertyChanged("PageFocused");
                    break;

            }

        }
        private void pinEdit_HTML_Ready(object sender)
        {
            ShowHtml();
        }




        private void UsrCtrlPageContent_VisibleChanged(object sender, EventArgs e)
        {
            // Navigation buttons are requested only once a course XML path is known.
            if (!string.IsNullOrEmpty(Globals.CourseXmlPath))
            {
                this.PropertyChanged("ShowNavigationButtons");
            }  
        }

        private void AxPinEdit1_KeyDown(object sender, KeyEventArgs e)
        {
            // Disable canvas from deleting.
            if (e.KeyCode == Keys.Back)
            {
                // Backspace is swallowed when the selection type is CANVAS in any letter case, so
                // a selected canvas is not removed with that key.
                if (htmlEditor.EditGetSelectionType().ToUpper()=="CANVAS")
                {
                    e.SuppressKeyPress = true;

                }
            }
        }



        private void AxPinEdit1_MouseDown(object sender, MouseEventArgs e)
        {
            // Always put the cursor at the end.
            this.BeginInvoke(new MethodInvoker(SetCursor));
        }
        private void ShowHtml()
        {
            ResetHtmlEditor();
            htmlEditor.File = htmlFilePathToUse;
        }
        private void SetCursor()
        {
            mshtml.IHTMLElement activeElement = ((mshtml.DispHTMLDocument)htmlEditor.Document).activeElement;
            // The caret jumps to the end only when the active element is BODY; clicks that
            // activate another element keep their position.
            if (activeElement.tagName=="BODY")
                htmlEditor.EditSetCursorEnd();
        }
    }

}
