/*
 * Edits one multiple-choice Question in a WinForms control. Text boxes and a checkbox bind to its
 * Prompt, FeedbackIncorrect, Review, Randomize and NumberValidChoices through
 * questionBindingSource, and the grid binds to its Choices list. Assigning Question sets both data
 * sources and subscribes to Choices.ListChanged. Each grid change (a row added or removed, typing
 * in a cell, confirmed HTML or a checkbox click) ends in the inherited PropertyChanged("Question")
 * call.
 */
using DataLayer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using jalteNo.AuthoringTool.Forms;
namespace LearningCourse.Controls
{
	public class UsrCtrlMultipleChoice : UserControlBase
	{
		private IContainer components;

		private TableLayoutPanel tableLayoutPanel1;

		private DevComponents.DotNetBar.LabelX lblMultipleChoiceText;

		private DevComponents.DotNetBar.LabelX lblMultipleChoiceDescription;

		private DevComponents.DotNetBar.Controls.CheckBoxX chkRandomized;

		private DevComponents.DotNetBar.LabelX lblNumberValidChoices;

		private BaseControls.CustomTextBox txtNumberValidChoices;

		private BaseControls.CustomTextBox txtQuestionDescription;

		private jalteNo.AuthoringTool.BaseControls.CustomDataGridView dataGridView1;

		private BindingSource questionBindingSource;

		private BaseControls.CustomTextBox txtMultipleChoiceText;

		private DevComponents.DotNetBar.LabelX labelX1;

		private DevComponents.DotNetBar.LabelX labelX2;

		private BaseControls.CustomTextBox txtFeedback;

		private DataGridViewCheckBoxColumn chk_IsValid;

		private DataGridViewTextBoxColumn Value;

		private DataGridViewButtonColumn HTML;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Question Question
		{
			get
			{
				// Until a Question is assigned, the binding source holds typeof(Question) from
				// InitializeComponent, so the as cast yields null and the setter skips
				// unsubscribing.
				return this.questionBindingSource.DataSource as Question;
			}
			set
			{
				// The previous question's list is let go; unsubscribing first also keeps a single
				// handler when the same Choices list is assigned again. A null value throws here,
				// after the binding source has already taken it.
				if (this.Question != null)
					this.Question.Choices.ListChanged -= new ListChangedEventHandler(this.Choices_ListChanged);
				this.questionBindingSource.DataSource = value;
				value.Choices.ListChanged -= new ListChangedEventHandler(this.Choices_ListChanged);
				// The grid is bound straight to the Choices list rather than through
				// questionBindingSource, so its rows follow whichever list the new question
				// carries.
				this.dataGridView1.DataSource = value.Choices;
				value.Choices.ListChanged += new ListChangedEventHandler(this.Choices_ListChanged);
			}
		}

		public UsrCtrlMultipleChoice()
		{
			this.InitializeComponent();
			// Keeps the grid to the three designer columns (Correct, Value, HTML) instead of
			// generating columns from Choice properties once Choices is bound.
			this.dataGridView1.AutoGenerateColumns = false;
		}

		private void Choices_ListChanged(object sender, ListChangedEventArgs e)
		{
			switch (e.ListChangedType)
			{
			// Only additions and removals are reported; edits inside a row are reported by the
			// grid handlers.
			case ListChangedType.ItemAdded:
			case ListChangedType.ItemDeleted:
				this.PropertyChanged("Question");
				break;
			}
		}

		private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			// Editing controls are reused across cells, so removing before adding keeps exactly
			// one TextChanged handler per control.
			e.Control.TextChanged -= new EventHandler(this.dataGridView1_Control_TextChanged);
			e.Control.TextChanged += new EventHandler(this.dataGridView1_Control_TextChanged);
		}

		private void dataGridView1_Control_TextChanged(object sender, EventArgs e)
		{
			// Fires on every keystroke, before the cell value is committed to the Choice.
			this.PropertyChanged("Question");
		}

		private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// Header clicks arrive with RowIndex -1 and have no row to read.
			if (e.RowIndex < 0)
			{
				return;
			}
			// The new-row placeholder has no bound Choice, so HTML and checkbox clicks on it are
			// ignored.
			if (this.dataGridView1.Rows[e.RowIndex].DataBoundItem == null)
			{
				return;
			}
			if (e.ColumnIndex == this.HTML.Index)
			{
				// The using block disposes the dialog whether it is confirmed or cancelled; on
				// cancel the Choice keeps its old Value.
				using (FrmHtmlEditor frmHtmlEditor = new FrmHtmlEditor())
				{
					frmHtmlEditor.HtmlText = (this.dataGridView1.Rows[e.RowIndex].DataBoundItem as Choice).Value;
					// The host is only notified when the dialog is confirmed and the HTML actually
					// differs.
					if (frmHtmlEditor.ShowDialog() == DialogResult.OK && (this.dataGridView1.Rows[e.RowIndex].DataBoundItem as Choice).Value != frmHtmlEditor.HtmlText)
					{
						(this.dataGridView1.Rows[e.RowIndex].DataBoundItem as Choice).Value = frmHtmlEditor.HtmlText;
						this.PropertyChanged("Question");
					}
				}
			}
			else if (e.ColumnIndex == this.chk_IsValid.Index)
			{
				// The grid holds a checkbox change as uncommitted until focus leaves the cell;
				// committing here writes Correct to the Choice before the host is told.
				this.dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
				this.PropertyChanged("Question");
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: ten rows hold, from top to bottom, the question label, the Prompt box,
		/// the choices label, the grid, the feedback label, the FeedbackIncorrect box, the
		/// free-text label, the Review box, the Randomize checkbox, and the NumberValidChoices
		/// label with its box. Bindings use OnPropertyChanged, so each keystroke or check is
		/// written to the Question at once.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.txtMultipleChoiceText = new LearningCourse.BaseControls.CustomTextBox();
			this.questionBindingSource = new BindingSource(this.components);
			this.txtNumberValidChoices = new LearningCourse.BaseControls.CustomTextBox();
			this.lblNumberValidChoices = new DevComponents.DotNetBar.LabelX();
			this.chkRandomized = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.lblMultipleChoiceText = new DevComponents.DotNetBar.LabelX();
			this.lblMultipleChoiceDescription = new DevComponents.DotNetBar.LabelX();
			this.txtQuestionDescription = new LearningCourse.BaseControls.CustomTextBox();
			this.dataGridView1 = new jalteNo.AuthoringTool.BaseControls.CustomDataGridView();
			this.chk_IsValid = new DataGridViewCheckBoxColumn();
			this.Value = new DataGridViewTextBoxColumn();
			this.HTML = new DataGridViewButtonColumn();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.txtFeedback = new LearningCourse.BaseControls.CustomTextBox();
			this.tableLayoutPanel1.SuspendLayout();
			((ISupportInitialize)this.questionBindingSource).BeginInit();
			((ISupportInitialize)this.dataGridView1).BeginInit();
			base.SuspendLayout();
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel1.Controls.Add(this.txtMultipleChoiceText, 0, 7);
			this.tableLayoutPanel1.Controls.Add(this.txtNumberValidChoices, 1, 9);
			this.tableLayoutPanel1.Controls.Add(this.lblNumberValidChoices, 0, 9);
			this.tableLayoutPanel1.Controls.Add(this.chkRandomized, 0, 8);
			this.tableLayoutPanel1.Controls.Add(this.lblMultipleChoiceText, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblMultipleChoiceDescription, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.txtQuestionDescription, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.dataGridView1, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.labelX1, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.labelX2, 0, 6);
			this.tableLayoutPanel1.Controls.Add(this.txtFeedback, 0, 5);
			this.tableLayoutPanel1.Dock = DockStyle.Top;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 10;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 29f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 60f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 29f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 220f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 29f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 29f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 29f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 29f));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(1010, 503);
			this.tableLayoutPanel1.TabIndex = 0;
			this.txtMultipleChoiceText.Border.Class = "TextBoxBorder";
			this.txtMultipleChoiceText.ButtonCustom.Text = "";
			this.txtMultipleChoiceText.ButtonCustom.Visible = true;
			this.tableLayoutPanel1.SetColumnSpan(this.txtMultipleChoiceText, 2);
			this.txtMultipleChoiceText.DataBindings.Add(new Binding("Text", this.questionBindingSource, "Review", true, DataSourceUpdateMode.OnPropertyChanged));
			this.txtMultipleChoiceText.Dock = DockStyle.Fill;
			this.txtMultipleChoiceText.IsHtmlTextBox = true;
			this.txtMultipleChoiceText.Location = new System.Drawing.Point(3, 421);
			this.txtMultipleChoiceText.Name = "txtMultipleChoiceText";
			this.txtMultipleChoiceText.Size = new System.Drawing.Size(1004, 20);
			this.txtMultipleChoiceText.TabIndex = 12;
			this.questionBindingSource.DataSource = typeof(Question);
			this.txtNumberValidChoices.Anchor = AnchorStyles.Left;
			this.txtNumberValidChoices.Border.Class = "TextBoxBorder";
			this.txtNumberValidChoices.ButtonCustom.Text = "";
			this.txtNumberValidChoices.DataBindings.Add(new Binding("Text", this.questionBindingSource, "NumberValidChoices", true, DataSourceUpdateMode.OnPropertyChanged));
			this.txtNumberValidChoices.IsHtmlTextBox = false;
			this.txtNumberValidChoices.Location = new System.Drawing.Point(124, 480);
			this.txtNumberValidChoices.Name = "txtNumberValidChoices";
			this.txtNumberValidChoices.Size = new System.Drawing.Size(100, 20);
			this.txtNumberValidChoices.TabIndex = 2;
			this.lblNumberValidChoices.Anchor = AnchorStyles.Right;
			this.lblNumberValidChoices.AutoSize = true;
			this.lblNumberValidChoices.Location = new System.Drawing.Point(3, 483);
			this.lblNumberValidChoices.Name = "lblNumberValidChoices";
			this.lblNumberValidChoices.Size = new System.Drawing.Size(115, 15);
			this.lblNumberValidChoices.TabIndex = 1;
			this.lblNumberValidChoices.Text = "Number Valid Choices";
			this.tableLayoutPanel1.SetColumnSpan(this.chkRandomized, 2);
			this.chkRandomized.DataBindings.Add(new Binding("Checked", this.questionBindingSource, "Randomize", true, DataSourceUpdateMode.OnPropertyChanged));
			this.chkRandomized.Location = new System.Drawing.Point(3, 450);
			this.chkRandomized.Name = "chkRandomized";
			this.chkRandomized.Size = new System.Drawing.Size(137, 23);
			this.chkRandomized.TabIndex = 0;
			this.chkRandomized.Text = "Randomized Choices";
			this.lblMultipleChoiceText.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.lblMultipleChoiceText.AutoSize = true;
			this.lblMultipleChoiceText.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.tableLayoutPanel1.SetColumnSpan(this.lblMultipleChoiceText, 2);
			this.lblMultipleChoiceText.Location = new System.Drawing.Point(3, 14);
			this.lblMultipleChoiceText.Margin = new Padding(3, 3, 3, 0);
			this.lblMultipleChoiceText.Name = "lblMultipleChoiceText";
			this.lblMultipleChoiceText.Size = new System.Drawing.Size(38, 15);
			this.lblMultipleChoiceText.TabIndex = 3;
			this.lblMultipleChoiceText.Text = "Question";
			this.lblMultipleChoiceDescription.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.lblMultipleChoiceDescription.AutoSize = true;
			this.lblMultipleChoiceDescription.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.tableLayoutPanel1.SetColumnSpan(this.lblMultipleChoiceDescription, 2);
			this.lblMultipleChoiceDescription.Location = new System.Drawing.Point(3, 103);
			this.lblMultipleChoiceDescription.Margin = new Padding(3, 3, 3, 0);
			this.lblMultipleChoiceDescription.Name = "lblMultipleChoiceDescription";
			this.lblMultipleChoiceDescription.Size = new System.Drawing.Size(139, 15);
			this.lblMultipleChoiceDescription.TabIndex = 5;
			this.lblMultipleChoiceDescription.Text = "Choices (0 = Invalid Choice)";
			this.txtQuestionDescription.Border.Class = "TextBoxBorder";
			this.txtQuestionDescription.ButtonCustom.Text = "";
			this.txtQuestionDescription.ButtonCustom.Visible = true;
			this.tableLayoutPanel1.SetColumnSpan(this.txtQuestionDescription, 2);
			this.txtQuestionDescription.DataBindings.Add(new Binding("Text", this.questionBindingSource, "Prompt", true, DataSourceUpdateMode.OnPropertyChanged));
			this.txtQuestionDescription.Dock = DockStyle.Fill;
			this.txtQuestionDescription.IsHtmlTextBox = true;
			this.txtQuestionDescription.Location = new System.Drawing.Point(3, 32);
			this.txtQuestionDescription.Multiline = true;
			this.txtQuestionDescription.Name = "txtQuestionDescription";
			this.txtQuestionDescription.Size = new System.Drawing.Size(1004, 54);
			this.txtQuestionDescription.TabIndex = 6;
			this.dataGridView1.AllowUserToResizeRows = false;
			this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
			this.dataGridView1.BorderStyle = BorderStyle.Fixed3D;
			this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new DataGridViewColumn[]
			{
				this.chk_IsValid,
				this.Value,
				this.HTML
			});
			this.tableLayoutPanel1.SetColumnSpan(this.dataGridView1, 2);
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.False;
			this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle;
			this.dataGridView1.Dock = DockStyle.Fill;
			this.dataGridView1.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
			this.dataGridView1.HighlightSelectedColumnHeaders = false;
			this.dataGridView1.Location = new System.Drawing.Point(3, 121);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowHeadersWidth = 30;
			this.dataGridView1.Size = new System.Drawing.Size(1004, 214);
			this.dataGridView1.TabIndex = 7;
			this.dataGridView1.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
			this.dataGridView1.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
			this.chk_IsValid.DataPropertyName = "Correct";
			this.chk_IsValid.HeaderText = "Valid";
			this.chk_IsValid.Name = "chk_IsValid";
			this.chk_IsValid.Resizable = DataGridViewTriState.False;
			this.chk_IsValid.Width = 50;
			this.Value.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Value.DataPropertyName = "Value";
			this.Value.HeaderText = "Value";
			this.Value.Name = "Value";
			this.Value.SortMode = DataGridViewColumnSortMode.NotSortable;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.NullValue = null;
			this.HTML.DefaultCellStyle = dataGridViewCellStyle2;
			this.HTML.HeaderText = "";
			this.HTML.Name = "HTML";
			this.HTML.Resizable = DataGridViewTriState.False;
			this.HTML.Text = "HTML";
			this.HTML.ToolTipText = "Edit HTML Text";
			this.HTML.Width = 60;
			this.labelX1.AutoSize = true;
			this.labelX1.BackColor = System.Drawing.Color.White;
			this.tableLayoutPanel1.SetColumnSpan(this.labelX1, 2);
			this.labelX1.Location = new System.Drawing.Point(3, 347);
			this.labelX1.Margin = new Padding(3, 9, 3, 3);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new System.Drawing.Size(326, 15);
			this.labelX1.TabIndex = 10;
			this.labelX1.Text = "Feedback after answering (displayed if answer is innacurate)";
			this.labelX2.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.labelX2, 2);
			this.labelX2.Location = new System.Drawing.Point(3, 400);
			this.labelX2.Margin = new Padding(3, 6, 3, 3);
			this.labelX2.Name = "labelX2";
			this.labelX2.Size = new System.Drawing.Size(383, 15);
			this.labelX2.TabIndex = 9;
			this.labelX2.Text = "Free text (displayed after asking question, show help) and after answering (user " +
				"choice summary)";
			this.txtFeedback.Border.Class = "TextBoxBorder";
			this.txtFeedback.ButtonCustom.Text = "";
			this.txtFeedback.ButtonCustom.Visible = true;
			this.tableLayoutPanel1.SetColumnSpan(this.txtFeedback, 2);
			this.txtFeedback.DataBindings.Add(new Binding("Text", this.questionBindingSource, "FeedbackIncorrect", true, DataSourceUpdateMode.OnPropertyChanged));
			this.txtFeedback.Dock = DockStyle.Fill;
			this.txtFeedback.IsHtmlTextBox = true;
			this.txtFeedback.Location = new System.Drawing.Point(3, 368);
			this.txtFeedback.Name = "txtFeedback";
			this.txtFeedback.Size = new System.Drawing.Size(1004, 20);
			this.txtFeedback.TabIndex = 11;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			base.Controls.Add(this.tableLayoutPanel1);
			base.Name = "UsrCtrlMultipleChoice";
			base.Size = new System.Drawing.Size(1030, 682);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((ISupportInitialize)this.questionBindingSource).EndInit();
			((ISupportInitialize)this.dataGridView1).EndInit();
			base.ResumeLayout(false);
		}
	}
}
