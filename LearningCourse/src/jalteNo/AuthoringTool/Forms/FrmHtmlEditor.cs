namespace jalteNo.AuthoringTool.Forms
{
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using EditorIntegration;
    using jalteNo.AuthoringTool.DataLayer;
    using LearningCourse.Controls;
    using Pintexx.Components.Desktop.pinEdit;
    using Utilities;

    /// <summary>
    /// Dialog that edits one piece of HTML; OK keeps the edit, Cancel drops it.
    /// </summary>
    public class FrmHtmlEditor : FormBase
    {
        private pinEditWinFormControl htmlEditor;
        private FlowLayoutPanel pnlButtons;
        private ButtonX btnOK;
        private ButtonX btnCancel;

        public FrmHtmlEditor()
        {
            InitializeComponent();
            htmlEditor.CustomButtonClick += EditorMediaHelper.InsertMedia;
        }

        /// <summary>
        /// With a course open, links to the course's content folder (inserted media) come back
        /// relative, as the page editor returns them.
        /// </summary>
        public string HtmlText
        {
            get { return string.IsNullOrEmpty(Globals.CourseXmlPath) ? htmlEditor.Text : PageTreeHelper.MakeRelativePath(htmlEditor.Text); }
            set { htmlEditor.Text = value; }
        }

        /// <summary>
        /// Loads the file into the editor.
        /// </summary>
        public string FilePath
        {
            set { htmlEditor.File = value; }
        }

        public pinEditWinFormControl.enTextMode TextMode
        {
            set { htmlEditor.TextMode = value; }
        }

        private void InitializeComponent()
        {
            this.htmlEditor = new pinEditWinFormControl();
            this.pnlButtons = new FlowLayoutPanel();
            this.btnOK = new ButtonX();
            this.btnCancel = new ButtonX();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // htmlEditor
            // 
            this.htmlEditor.Dock = DockStyle.Fill;
            this.htmlEditor.Name = "htmlEditor";
            this.htmlEditor.TabIndex = 0;
            // 
            // pnlButtons
            // 
            this.pnlButtons.AutoSize = true;
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            // 
            // FrmHtmlEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(700, 500);
            this.Controls.Add(this.htmlEditor);
            this.Controls.Add(this.pnlButtons);
            this.Name = "FrmHtmlEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
