/*
 * Shows a fixed-size about dialog whose labels are filled at construction from application
 * resources, the data layer's template version and the license check; the developer label's
 * embedded link is opened through the shell when clicked.
 */
namespace AboutDialogs
{
    using DevComponents.DotNetBar;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    internal class AboutForm : LearningCourse.Controls.FormBase
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private LabelX labelProductName;
        private ButtonX buttonOK;
        private LabelX labelDeveloper;
        private LabelX labelDescription;
        private LabelX labelTemplateVersion;
        private LabelX labelUnlimited;

        public AboutForm()
        {
            InitializeComponent();
            // Enter and Escape both map to the single OK button, whose DialogResult is Cancel, so
            // either key closes the dialog.
            base.AcceptButton = buttonOK;
            base.CancelButton = buttonOK;
            labelProductName.Text = (jalteNo.AuthoringTool.Resources.StringResources.ApplicationName + ' ' + jalteNo.AuthoringTool.Resources.StaticResources.ApplicationVersion);
            if (!string.IsNullOrEmpty(jalteNo.AuthoringTool.DataLayer.Globals.TemplateVersion))
            {
                labelTemplateVersion.Text = string.Format(jalteNo.AuthoringTool.Resources.StringResources.TemplateVersion, jalteNo.AuthoringTool.DataLayer.Globals.TemplateVersion);
            }
            else
            {
                labelTemplateVersion.Text = string.Empty;
            }
            // With a valid key the trial row is hidden and construction ends here; otherwise it
            // shows the trial text formatted with the remaining days.
            if (Licensing.LicenseChecker.IsLicenseKeyValid())
            {
                labelUnlimited.Visible = false;
                return;
            }
            labelUnlimited.Text = string.Format(jalteNo.AuthoringTool.Resources.StringResources.TrialVersion, Licensing.LicenseChecker.RemainingTrialDays());
        }

        private void OnMarkupLinkClick(object sender, MarkupLinkClickEventArgs e)
        {
            Process.Start(e.HRef);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out one column of six rows, top to bottom: product name, trial notice, template
        /// version, description, developer link and the OK button.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.labelUnlimited = new LabelX();
            this.labelTemplateVersion = new LabelX();
            this.labelDeveloper = new LabelX();
            this.labelDescription = new LabelX();
            this.labelProductName = new LabelX();
            this.buttonOK = new ButtonX();
            this.tableLayoutPanel.SuspendLayout();
            base.SuspendLayout();
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel.Controls.Add(this.labelUnlimited, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.labelTemplateVersion, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.labelDeveloper, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.labelDescription, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.labelProductName, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.buttonOK, 0, 5);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(9, 9);
            this.tableLayoutPanel.Name = "tableLayoutPanel1";
            this.tableLayoutPanel.RowCount = 6;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.Size = new Size(267, 153);
            this.tableLayoutPanel.TabIndex = 0;
            this.labelUnlimited.Anchor = AnchorStyles.Top;
            this.labelUnlimited.AutoSize = true;
            this.labelUnlimited.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelUnlimited.Location = new Point(101, 24);
            this.labelUnlimited.Margin = new Padding(3, 0, 3, 3);
            this.labelUnlimited.MaximumSize = new Size(0, 17);
            this.labelUnlimited.Name = "labelUnlimited";
            this.labelUnlimited.Size = new Size(64, 15);
            this.labelUnlimited.TabIndex = 5;
            this.labelUnlimited.Text = "_UNLIMITED_";
            this.labelTemplateVersion.Anchor = AnchorStyles.Top;
            this.labelTemplateVersion.AutoSize = true;
            this.labelTemplateVersion.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelTemplateVersion.Location = new Point(89, 48);
            this.labelTemplateVersion.Margin = new Padding(6);
            this.labelTemplateVersion.MaximumSize = new Size(0, 17);
            this.labelTemplateVersion.Name = "labelTemplateVersion";
            this.labelTemplateVersion.Size = new Size(89, 15);
            this.labelTemplateVersion.TabIndex = 1;
            this.labelTemplateVersion.Text = "Template Version: 0.0.0.0";
            this.labelDeveloper.Anchor = AnchorStyles.Top;
            this.labelDeveloper.AutoSize = true;
            this.labelDeveloper.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelDeveloper.Location = new Point(58, 102);
            this.labelDeveloper.Margin = new Padding(6);
            this.labelDeveloper.MaximumSize = new Size(0, 17);
            this.labelDeveloper.Name = "linkLabel1";
            this.labelDeveloper.Size = new Size(150, 15);
            this.labelDeveloper.TabIndex = 3;
            this.labelDeveloper.Text = "Developed by <a href=\"http://www.studio.example\">Studio</a> in Germany.";
            this.labelDeveloper.MarkupLinkClick += new MarkupLinkClickEventHandler(this.OnMarkupLinkClick);
            this.labelDescription.Anchor = AnchorStyles.Top;
            this.labelDescription.AutoSize = true;
            this.labelDescription.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelDescription.Location = new Point(37, 75);
            this.labelDescription.Margin = new Padding(6);
            this.labelDescription.MaximumSize = new Size(0, 17);
            this.labelDescription.Name = "labelWaitingTimerValue";
            this.labelDescription.Size = new Size(193, 15);
            this.labelDescription.TabIndex = 2;
            this.labelDescription.Text = "The LearningManager Authoring Tool™, Version";
            this.labelProductName.Anchor = AnchorStyles.Top;
            this.labelProductName.AutoSize = true;
            this.labelProductName.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelProductName.Location = new Point(84, 3);
            this.labelProductName.Margin = new Padding(3, 3, 3, 0);
            this.labelProductName.MaximumSize = new Size(0, 17);
            this.labelProductName.Name = "labelProductName";
            this.labelProductName.PaddingBottom = 2;
            this.labelProductName.Size = new Size(98, 17);
            this.labelProductName.TabIndex = 0;
            this.labelProductName.Text = "labelProductName";
            this.buttonOK.AccessibleRole = AccessibleRole.PushButton;
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.DialogResult = DialogResult.Cancel;
            this.buttonOK.Location = new Point(189, 127);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "&OK";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            base.ClientSize = new Size(285, 171);
            base.Controls.Add(this.tableLayoutPanel);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Name = "FrmAbout";
            base.Padding = new Padding(9);
            this.Text = "FrmAbout";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
