namespace LearningCourse.Controls
{
    partial class UsrCtrlQuestionChoice
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        { if (disposing && (components != null)) { components.Dispose(); }   base.Dispose(disposing); }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridViewFeedback = new jalteNo.AuthoringTool.BaseControls.CustomDataGridView();
            this.dataGridViewTextBoxColumnFeedbackValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumnFeedbackValue = new System.Windows.Forms.DataGridViewButtonColumn();
            this.labelXValues = new DevComponents.DotNetBar.LabelX();
            this.textBoxScoreValue = new LearningCourse.BaseControls.CustomTextBox();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelXScore = new DevComponents.DotNetBar.LabelX();
            this.checkBoxXRndValues = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelXQuestion = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.textBoxXPrompt = new LearningCourse.BaseControls.CustomTextBox();
            this.dataGridViewChoices = new jalteNo.AuthoringTool.BaseControls.CustomDataGridView();
            this.dataGridViewImageColumnChoiceCorrect = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumnChoiceValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumnChoiceValue = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tableLayoutPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFeedback)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewChoices)).BeginInit();
            this.SuspendLayout();
            // tableLayoutPanelMain
            this.tableLayoutPanelMain.ColumnCount = 2;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.dataGridViewFeedback, 0, 5);
            this.tableLayoutPanelMain.Controls.Add(this.labelXValues, 0, 4);
            this.tableLayoutPanelMain.Controls.Add(this.textBoxScoreValue, 1, 7);
            this.tableLayoutPanelMain.Controls.Add(this.labelXScore, 0, 7);
            this.tableLayoutPanelMain.Controls.Add(this.checkBoxXRndValues, 0, 6);
            this.tableLayoutPanelMain.Controls.Add(this.labelXQuestion, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.labelX2, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.textBoxXPrompt, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.dataGridViewChoices, 0, 3);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 8;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(868, 646);
            this.tableLayoutPanelMain.TabIndex = 0;
            // dataGridViewFeedback
            this.dataGridViewFeedback.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewFeedback.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewFeedback.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFeedback.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumnFeedbackValue,
            this.dataGridViewButtonColumnFeedbackValue});
            this.tableLayoutPanelMain.SetColumnSpan(this.dataGridViewFeedback, 2);
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewFeedback.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewFeedback.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewFeedback.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewFeedback.HighlightSelectedColumnHeaders = false;
            this.dataGridViewFeedback.Location = new System.Drawing.Point(3, 370);
            this.dataGridViewFeedback.Name = "dataGridViewFeedback";
            this.dataGridViewFeedback.RowHeadersWidth = 30;
            this.dataGridViewFeedback.Size = new System.Drawing.Size(862, 214);
            this.dataGridViewFeedback.TabIndex = 5;
            this.dataGridViewFeedback.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView_EditingControlShowing);
            this.dataGridViewFeedback.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellContentClick);
            // dataGridViewTextBoxColumnFeedbackValue
            this.dataGridViewTextBoxColumnFeedbackValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumnFeedbackValue.DataPropertyName = "Value";
            this.dataGridViewTextBoxColumnFeedbackValue.HeaderText = global::LearningCourse.Properties.Resources.Value;
            this.dataGridViewTextBoxColumnFeedbackValue.Name = "dataGridViewTextBoxColumnFeedbackValue";
            this.dataGridViewTextBoxColumnFeedbackValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // dataGridViewButtonColumnFeedbackValue
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = "...";
            this.dataGridViewButtonColumnFeedbackValue.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewButtonColumnFeedbackValue.HeaderText = "";
            this.dataGridViewButtonColumnFeedbackValue.Name = "dataGridViewButtonColumnFeedbackValue";
            this.dataGridViewButtonColumnFeedbackValue.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewButtonColumnFeedbackValue.Width = 60;
            // labelXValues
            this.labelXValues.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.labelXValues.AutoSize = true;
            this.labelXValues.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBorder;
            this.tableLayoutPanelMain.SetColumnSpan(this.labelXValues, 2);
            this.labelXValues.Location = new System.Drawing.Point(3, 352);
            this.labelXValues.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelXValues.Name = "labelXValues";
            this.labelXValues.Size = new System.Drawing.Size(141, 15);
            this.labelXValues.TabIndex = 4;
            this.labelXValues.Text = "<b>List of Choices and Feedbacks</b>";
            // textBoxScoreValue
            this.textBoxScoreValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxScoreValue.Border.Class = "TextBoxBorder";
            this.textBoxScoreValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Score", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxScoreValue.IsHtmlTextBox = false;
            this.textBoxScoreValue.Location = new System.Drawing.Point(124, 621);
            this.textBoxScoreValue.Name = "textBoxScoreValue";
            this.textBoxScoreValue.Size = new System.Drawing.Size(100, 20);
            this.textBoxScoreValue.TabIndex = 8;
            // bindingSource
            this.bindingSource.DataSource = typeof(DataLayer.Question);
            // labelXScore
            this.labelXScore.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelXScore.AutoSize = true;
            this.labelXScore.Location = new System.Drawing.Point(3, 623);
            this.labelXScore.Name = "labelXScore";
            this.labelXScore.Size = new System.Drawing.Size(115, 15);
            this.labelXScore.TabIndex = 7;
            this.labelXScore.Text = "Score value (percent):";
            // checkBoxXRndValues
            this.tableLayoutPanelMain.SetColumnSpan(this.checkBoxXRndValues, 2);
            this.checkBoxXRndValues.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "Randomize", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxXRndValues.Location = new System.Drawing.Point(3, 590);
            this.checkBoxXRndValues.Name = "checkBoxXRndValues";
            this.checkBoxXRndValues.Size = new System.Drawing.Size(137, 23);
            this.checkBoxXRndValues.TabIndex = 6;
            this.checkBoxXRndValues.Text = "Show random choices";
            // labelXQuestion
            this.labelXQuestion.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.labelXQuestion.AutoSize = true;
            this.labelXQuestion.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBorder;
            this.tableLayoutPanelMain.SetColumnSpan(this.labelXQuestion, 2);
            this.labelXQuestion.Location = new System.Drawing.Point(3, 14);
            this.labelXQuestion.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelXQuestion.Name = "labelXQuestion";
            this.labelXQuestion.Size = new System.Drawing.Size(38, 15);
            this.labelXQuestion.TabIndex = 0;
            this.labelXQuestion.Text = "Value:";
            // labelX2
            this.labelX2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.labelX2.AutoSize = true;
            this.labelX2.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBorder;
            this.tableLayoutPanelMain.SetColumnSpan(this.labelX2, 2);
            this.labelX2.Location = new System.Drawing.Point(3, 103);
            this.labelX2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(139, 15);
            this.labelX2.TabIndex = 2;
            this.labelX2.Text = "<b>Question ( html allowed )</b>";
            // textBoxXPrompt
            this.textBoxXPrompt.Border.Class = "TextBoxBorder";
            this.textBoxXPrompt.ButtonCustom.Text = "HTML";
            this.textBoxXPrompt.ButtonCustom.Visible = true;
            this.tableLayoutPanelMain.SetColumnSpan(this.textBoxXPrompt, 2);
            this.textBoxXPrompt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Prompt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxXPrompt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxXPrompt.IsHtmlTextBox = true;
            this.textBoxXPrompt.Location = new System.Drawing.Point(3, 32);
            this.textBoxXPrompt.Multiline = true;
            this.textBoxXPrompt.Name = "textBoxXPrompt";
            this.textBoxXPrompt.Size = new System.Drawing.Size(862, 54);
            this.textBoxXPrompt.TabIndex = 1;
            // dataGridViewChoices
            this.dataGridViewChoices.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewChoices.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewChoices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewChoices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumnChoiceCorrect,
            this.dataGridViewTextBoxColumnChoiceValue,
            this.dataGridViewButtonColumnChoiceValue});
            this.tableLayoutPanelMain.SetColumnSpan(this.dataGridViewChoices, 2);
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewChoices.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewChoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewChoices.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewChoices.HighlightSelectedColumnHeaders = false;
            this.dataGridViewChoices.Location = new System.Drawing.Point(3, 121);
            this.dataGridViewChoices.Name = "dataGridViewChoices";
            this.dataGridViewChoices.RowHeadersWidth = 30;
            this.dataGridViewChoices.Size = new System.Drawing.Size(862, 214);
            this.dataGridViewChoices.TabIndex = 3;
            this.dataGridViewChoices.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            this.dataGridViewChoices.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView_EditingControlShowing);
            this.dataGridViewChoices.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGridView_KeyPress);
            this.dataGridViewChoices.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellContentClick);
            // dataGridViewImageColumnChoiceCorrect
            this.dataGridViewImageColumnChoiceCorrect.DataPropertyName = "Correct";
            this.dataGridViewImageColumnChoiceCorrect.HeaderText = "Correct";
            this.dataGridViewImageColumnChoiceCorrect.Name = "dataGridViewImageColumnChoiceCorrect";
            this.dataGridViewImageColumnChoiceCorrect.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumnChoiceCorrect.Width = 50;
            // dataGridViewTextBoxColumnChoiceValue
            this.dataGridViewTextBoxColumnChoiceValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumnChoiceValue.DataPropertyName = "Value";
            this.dataGridViewTextBoxColumnChoiceValue.HeaderText = global::LearningCourse.Properties.Resources.Value;
            this.dataGridViewTextBoxColumnChoiceValue.Name = "dataGridViewTextBoxColumnChoiceValue";
            this.dataGridViewTextBoxColumnChoiceValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // dataGridViewButtonColumnChoiceValue
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.NullValue = "...";
            this.dataGridViewButtonColumnChoiceValue.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewButtonColumnChoiceValue.HeaderText = "";
            this.dataGridViewButtonColumnChoiceValue.Name = "dataGridViewButtonColumnChoiceValue";
            this.dataGridViewButtonColumnChoiceValue.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewButtonColumnChoiceValue.Text = "...";
            this.dataGridViewButtonColumnChoiceValue.Width = 60;
            // UsrCtrlQuestionChoice
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "UsrCtrlQuestionChoice";
            this.Size = new System.Drawing.Size(888, 676);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFeedback)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewChoices)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private jalteNo.AuthoringTool.BaseControls.CustomDataGridView dataGridViewFeedback;
        private DevComponents.DotNetBar.LabelX labelXValues;
        private LearningCourse.BaseControls.CustomTextBox textBoxScoreValue;
        private DevComponents.DotNetBar.LabelX labelXScore;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXRndValues;
        private DevComponents.DotNetBar.LabelX labelXQuestion;
        private DevComponents.DotNetBar.LabelX labelX2;
        private LearningCourse.BaseControls.CustomTextBox textBoxXPrompt;
        private jalteNo.AuthoringTool.BaseControls.CustomDataGridView dataGridViewChoices;
        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumnFeedbackValue;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumnFeedbackValue;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumnChoiceCorrect;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumnChoiceValue;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumnChoiceValue;
    }
}
