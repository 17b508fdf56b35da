namespace LearningCourse.Controls
{
    partial class UsrCtrlCourseInfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new DevComponents.DotNetBar.LabelX();
            this.txtTitle = new LearningCourse.BaseControls.CustomTextBox();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.chkGlossary = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkResources = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkHelp = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.bGlossary = new DevComponents.DotNetBar.ButtonX();
            this.bResources = new DevComponents.DotNetBar.ButtonX();
            this.bHelp = new DevComponents.DotNetBar.ButtonX();
            this.lblDescription = new DevComponents.DotNetBar.LabelX();
            this.txtDescription = new LearningCourse.BaseControls.CustomTextBox();
            this.chkBookmark = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblPassingScore = new DevComponents.DotNetBar.LabelX();
            this.iiPassingScore = new DevComponents.Editors.IntegerInput();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iiPassingScore)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.txtTitle, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.chkGlossary, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.chkResources, 1, 5);
            this.tableLayoutPanel.Controls.Add(this.chkHelp, 1, 6);
            this.tableLayoutPanel.Controls.Add(this.bGlossary, 2, 4);
            this.tableLayoutPanel.Controls.Add(this.bResources, 2, 5);
            this.tableLayoutPanel.Controls.Add(this.bHelp, 2, 6);
            this.tableLayoutPanel.Controls.Add(this.lblDescription, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.txtDescription, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.chkBookmark, 1, 7);
            this.tableLayoutPanel.Controls.Add(this.lblPassingScore, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.iiPassingScore, 1, 2);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 9;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(686, 479);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(44, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(35, 15);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Name:";
            // 
            // txtTitle
            // 
            this.txtTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtTitle.Border.Class = "TextBoxBorder";
            this.txtTitle.ButtonCustom.Text = "...";
            this.tableLayoutPanel.SetColumnSpan(this.txtTitle, 2);
            this.txtTitle.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Title", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtTitle.IsHtmlTextBox = false;
            this.txtTitle.Location = new System.Drawing.Point(85, 3);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(221, 20);
            this.txtTitle.TabIndex = 1;
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(jalteNo.AuthoringTool.DataLayer.Language);
            // 
            // chkGlossary
            // 
            this.chkGlossary.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkGlossary.AutoSize = true;
            this.chkGlossary.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "Glossary", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkGlossary.Location = new System.Drawing.Point(82, 167);
            this.chkGlossary.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.chkGlossary.Name = "chkGlossary";
            this.chkGlossary.Size = new System.Drawing.Size(114, 15);
            this.chkGlossary.TabIndex = 6;
            this.chkGlossary.Text = "Show glossary";
            // 
            // chkResources
            // 
            this.chkResources.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkResources.AutoSize = true;
            this.chkResources.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "Resources", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkResources.Location = new System.Drawing.Point(82, 193);
            this.chkResources.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.chkResources.Name = "chkResources";
            this.chkResources.Size = new System.Drawing.Size(121, 15);
            this.chkResources.TabIndex = 8;
            this.chkResources.Text = "Show resources";
            // 
            // chkHelp
            // 
            this.chkHelp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkHelp.AutoSize = true;
            this.chkHelp.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "Help", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkHelp.Location = new System.Drawing.Point(82, 219);
            this.chkHelp.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.chkHelp.Name = "chkHelp";
            this.chkHelp.Size = new System.Drawing.Size(93, 15);
            this.chkHelp.TabIndex = 10;
            this.chkHelp.Text = "Show help";
            // 
            // bGlossary
            // 
            this.bGlossary.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bGlossary.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bGlossary.Location = new System.Drawing.Point(209, 165);
            this.bGlossary.Name = "bGlossary";
            this.bGlossary.Size = new System.Drawing.Size(78, 20);
            this.bGlossary.TabIndex = 7;
            this.bGlossary.Text = "Edit...";
            this.bGlossary.Click += new System.EventHandler(this.Button_Click);
            // 
            // bResources
            // 
            this.bResources.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bResources.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bResources.Location = new System.Drawing.Point(209, 191);
            this.bResources.Name = "bResources";
            this.bResources.Size = new System.Drawing.Size(78, 20);
            this.bResources.TabIndex = 9;
            this.bResources.Text = "Edit...";
            this.bResources.Click += new System.EventHandler(this.Button_Click);
            // 
            // bHelp
            // 
            this.bHelp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bHelp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bHelp.Location = new System.Drawing.Point(209, 217);
            this.bHelp.Name = "bHelp";
            this.bHelp.Size = new System.Drawing.Size(78, 20);
            this.bHelp.TabIndex = 11;
            this.bHelp.Text = "Edit...";
            this.bHelp.Click += new System.EventHandler(this.Button_Click);
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(18, 29);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(61, 15);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "Description:";
            // 
            // txtDescription
            // 
            this.txtDescription.Border.Class = "TextBoxBorder";
            this.txtDescription.ButtonCustom.Text = "...";
            this.tableLayoutPanel.SetColumnSpan(this.txtDescription, 2);
            this.txtDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Description", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtDescription.IsHtmlTextBox = false;
            this.txtDescription.Location = new System.Drawing.Point(85, 29);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(460, 84);
            this.txtDescription.TabIndex = 3;
            // 
            // chkBookmark
            // 
            this.chkBookmark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkBookmark.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.chkBookmark, 2);
            this.chkBookmark.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "Bookmark", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkBookmark.Location = new System.Drawing.Point(82, 254);
            this.chkBookmark.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.chkBookmark.Name = "chkBookmark";
            this.chkBookmark.Size = new System.Drawing.Size(277, 15);
            this.chkBookmark.TabIndex = 12;
            this.chkBookmark.Text = "Resume the course at the last visited page";
            // 
            // lblPassingScore
            // 
            this.lblPassingScore.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPassingScore.AutoSize = true;
            this.lblPassingScore.Location = new System.Drawing.Point(3, 121);
            this.lblPassingScore.Name = "lblPassingScore";
            this.lblPassingScore.Size = new System.Drawing.Size(76, 15);
            this.lblPassingScore.TabIndex = 4;
            this.lblPassingScore.Text = "Passing score:";
            // 
            // iiPassingScore
            // 
            this.iiPassingScore.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iiPassingScore.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iiPassingScore.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource, "PassingScore", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.iiPassingScore.Location = new System.Drawing.Point(85, 119);
            this.iiPassingScore.MaxValue = 100;
            this.iiPassingScore.MinValue = 0;
            this.iiPassingScore.Name = "iiPassingScore";
            this.iiPassingScore.ShowUpDown = true;
            this.iiPassingScore.Size = new System.Drawing.Size(64, 20);
            this.iiPassingScore.TabIndex = 5;
            this.iiPassingScore.Value = 100;
            // 
            // UsrCtrlCourseInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "UsrCtrlCourseInfo";
            this.Size = new System.Drawing.Size(706, 499);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iiPassingScore)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private DevComponents.DotNetBar.LabelX lblTitle;
        private LearningCourse.BaseControls.CustomTextBox txtTitle;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkGlossary;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkResources;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkHelp;
        private DevComponents.DotNetBar.ButtonX bGlossary;
        private DevComponents.DotNetBar.ButtonX bResources;
        private DevComponents.DotNetBar.ButtonX bHelp;
        private DevComponents.DotNetBar.LabelX lblDescription;
        private LearningCourse.BaseControls.CustomTextBox txtDescription;
        internal System.Windows.Forms.BindingSource bindingSource;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkBookmark;
        private DevComponents.DotNetBar.LabelX lblPassingScore;
        private DevComponents.Editors.IntegerInput iiPassingScore;
    }
}
