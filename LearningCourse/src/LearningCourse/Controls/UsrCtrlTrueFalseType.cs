/*
 * Edits a true/false question. The designer code binds HTML-capable text boxes through
 * questionBindingSource to the question's Prompt, FeedbackIncorrect, AllTriesExhausted and
 * FeedbackCorrect, and adds two radio-style checkboxes for which answer is correct. Assigning
 * Question rebinds the text boxes and sets the radios from the choices. After that, toggling a
 * radio writes Correct into choice 0 or 1 and raises a "Response" change. The setter must run
 * before any radio is toggled, because the handler indexes the choices directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LearningCourse.Controls
{
	/// <summary>
	/// Summary description for UsrCtrlTrueFalseType.
	/// </summary>
	public class UsrCtrlTrueFalseType : UserControlBase
	{
		/// <summary>
		/// Owns questionBindingSource, which is created with this container, and is released in
		/// Dispose.
		/// </summary>
		private IContainer components;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.DotNetBar.LabelX labelX5;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxResponseCorrect;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxResponseIncorrect;
		private DevComponents.DotNetBar.LabelX labelX9;
		private DevComponents.DotNetBar.LabelX labelX13;
		private DevComponents.DotNetBar.LabelX labelX14;
		private DevComponents.DotNetBar.LabelX labelX15;
		private LearningCourse.BaseControls.CustomTextBox textBoxQuestion;
		private LearningCourse.BaseControls.CustomTextBox textBoxIncorrectResponse;
		private System.Windows.Forms.BindingSource questionBindingSource;
		private LearningCourse.BaseControls.CustomTextBox textBoxResponseIncorrectResponse;
		private LearningCourse.BaseControls.CustomTextBox textBoxResponseCorrectResponse;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer components are released only on an explicit Dispose, not on the
			// finalizer path.
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxResponseCorrect = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxResponseIncorrect = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.textBoxQuestion = new LearningCourse.BaseControls.CustomTextBox();
            this.questionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.textBoxIncorrectResponse = new LearningCourse.BaseControls.CustomTextBox();
            this.textBoxResponseIncorrectResponse = new LearningCourse.BaseControls.CustomTextBox();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.textBoxResponseCorrectResponse = new LearningCourse.BaseControls.CustomTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.questionBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelX1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelX5, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxResponseCorrect, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxResponseIncorrect, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelX9, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelX13, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelX14, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.textBoxQuestion, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxIncorrectResponse, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBoxResponseIncorrectResponse, 1, 7);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(896, 253);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelX1
            // 
            this.labelX1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.labelX1.AutoSize = true;
            this.labelX1.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.tableLayoutPanel1.SetColumnSpan(this.labelX1, 2);
            this.labelX1.Location = new System.Drawing.Point(3, 10);
            this.labelX1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(38, 15);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "Question:";
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX5.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.labelX5.BackgroundStyle.BorderBottomWidth = 2;
            this.tableLayoutPanel1.SetColumnSpan(this.labelX5, 2);
            this.labelX5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelX5.Location = new System.Drawing.Point(3, 88);
            this.labelX5.Name = "labelX5";
            this.labelX5.PaddingTop = 8;
            this.labelX5.Size = new System.Drawing.Size(890, 23);
            this.labelX5.TabIndex = 2;
            this.labelX5.Text = "Correct Response:";
            // 
            // checkBoxResponseCorrect
            // 
            this.checkBoxResponseCorrect.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxResponseCorrect, 2);
            this.checkBoxResponseCorrect.Location = new System.Drawing.Point(3, 117);
            this.checkBoxResponseCorrect.Name = "checkBoxResponseCorrect";
            this.checkBoxResponseCorrect.Size = new System.Drawing.Size(55, 23);
            this.checkBoxResponseCorrect.TabIndex = 3;
            this.checkBoxResponseCorrect.Text = "Correct";
            this.checkBoxResponseCorrect.CheckedChanged += new System.EventHandler(this.checkBoxResponse_CheckedChanged);
            // 
            // checkBoxResponseIncorrect
            // 
            this.checkBoxResponseIncorrect.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxResponseIncorrect, 2);
            this.checkBoxResponseIncorrect.Location = new System.Drawing.Point(3, 146);
            this.checkBoxResponseIncorrect.Name = "checkBoxResponseIncorrect";
            this.checkBoxResponseIncorrect.Size = new System.Drawing.Size(55, 23);
            this.checkBoxResponseIncorrect.TabIndex = 4;
            this.checkBoxResponseIncorrect.Text = "Incorrect";
            this.checkBoxResponseIncorrect.CheckedChanged += new System.EventHandler(this.checkBoxResponse_CheckedChanged);
            // 
            // labelX9
            // 
            this.labelX9.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX9.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.labelX9.BackgroundStyle.BorderBottomWidth = 2;
            this.tableLayoutPanel1.SetColumnSpan(this.labelX9, 2);
            this.labelX9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelX9.Location = new System.Drawing.Point(3, 175);
            this.labelX9.Name = "labelX9";
            this.labelX9.PaddingTop = 8;
            this.labelX9.Size = new System.Drawing.Size(890, 23);
            this.labelX9.TabIndex = 5;
            this.labelX9.Text = "Feedback:";
            // 
            // labelX13
            // 
            this.labelX13.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelX13.AutoSize = true;
            this.labelX13.Location = new System.Drawing.Point(10, 206);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(81, 15);
            this.labelX13.TabIndex = 6;
            this.labelX13.Text = "Incorrect Tries:";
            // 
            // labelX14
            // 
            this.labelX14.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelX14.AutoSize = true;
            this.labelX14.Location = new System.Drawing.Point(3, 232);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(88, 15);
            this.labelX14.TabIndex = 8;
            this.labelX14.Text = "All Tries Exhausted";
            // 
            // textBoxQuestion
            // 
            this.textBoxQuestion.Border.Class = "TextBoxBorder";
            this.textBoxQuestion.ButtonCustom.Text = "";
            this.textBoxQuestion.ButtonCustom.Visible = true;
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxQuestion, 2);
            this.textBoxQuestion.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.questionBindingSource, "Prompt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxQuestion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxQuestion.IsHtmlTextBox = true;
            this.textBoxQuestion.Location = new System.Drawing.Point(3, 28);
            this.textBoxQuestion.Multiline = true;
            this.textBoxQuestion.Name = "textBoxQuestion";
            this.textBoxQuestion.Size = new System.Drawing.Size(890, 54);
            this.textBoxQuestion.TabIndex = 1;
            // 
            // questionBindingSource
            // 
            this.questionBindingSource.DataSource = typeof(DataLayer.Question);
            // 
            // textBoxIncorrectResponse
            // 
            this.textBoxIncorrectResponse.Border.Class = "TextBoxBorder";
            this.textBoxIncorrectResponse.ButtonCustom.Text = "";
            this.textBoxIncorrectResponse.ButtonCustom.Visible = true;
            this.textBoxIncorrectResponse.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.questionBindingSource, "FeedbackIncorrect", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxIncorrectResponse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxIncorrectResponse.IsHtmlTextBox = true;
            this.textBoxIncorrectResponse.Location = new System.Drawing.Point(97, 204);
            this.textBoxIncorrectResponse.Name = "textBoxIncorrectResponse";
            this.textBoxIncorrectResponse.Size = new System.Drawing.Size(796, 20);
            this.textBoxIncorrectResponse.TabIndex = 7;
            // 
            // textBoxResponseIncorrectResponse
            // 
            this.textBoxResponseIncorrectResponse.Border.Class = "TextBoxBorder";
            this.textBoxResponseIncorrectResponse.ButtonCustom.Text = "";
            this.textBoxResponseIncorrectResponse.ButtonCustom.Visible = true;
            this.textBoxResponseIncorrectResponse.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.questionBindingSource, "AllTriesExhausted", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxResponseIncorrectResponse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxResponseIncorrectResponse.IsHtmlTextBox = true;
            this.textBoxResponseIncorrectResponse.Location = new System.Drawing.Point(97, 230);
            this.textBoxResponseIncorrectResponse.Name = "textBoxResponseIncorrectResponse";
            this.textBoxResponseIncorrectResponse.Size = new System.Drawing.Size(796, 20);
            this.textBoxResponseIncorrectResponse.TabIndex = 9;
            // 
            // labelX15
            // 
            this.labelX15.AutoSize = true;
            this.labelX15.Location = new System.Drawing.Point(13, 272);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(115, 15);
            this.labelX15.TabIndex = 1;
            this.labelX15.Text = "Correct Response Value:";
            // 
            // textBoxResponseCorrectResponse
            // 
            this.textBoxResponseCorrectResponse.Border.Class = "TextBoxBorder";
            this.textBoxResponseCorrectResponse.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.questionBindingSource, "FeedbackCorrect", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxResponseCorrectResponse.IsHtmlTextBox = false;
            this.textBoxResponseCorrectResponse.Location = new System.Drawing.Point(134, 269);
            this.textBoxResponseCorrectResponse.Name = "textBoxResponseCorrectResponse";
            this.textBoxResponseCorrectResponse.Size = new System.Drawing.Size(100, 20);
            this.textBoxResponseCorrectResponse.TabIndex = 2;
            // 
            // UsrCtrlTrueFalseType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.textBoxResponseCorrectResponse);
            this.Controls.Add(this.labelX15);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UsrCtrlTrueFalseType";
            this.Size = new System.Drawing.Size(916, 749);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.questionBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Editor for a true/false question; the question's first choice is the "Correct" radio
		/// button and its second is the "Incorrect" one.
		/// </summary>
		public UsrCtrlTrueFalseType()
		{
			InitializeComponent(); 

		}

		/// <summary>
		/// Hidden keeps the designer from writing the bound question into InitializeComponent.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DataLayer.Question Question
		{
			get 
			{
				// Returns null until the setter runs, because InitializeComponent sets DataSource
				// to a Type, not to a Question.
				return questionBindingSource.DataSource as DataLayer.Question;
			}
			// Handlers are detached while the checkboxes are set from the question, so loading
			// does not write back into the choices or raise a "Response" change.
			set 
			{
				// The value must not be null, since Choices is read right after this.
				questionBindingSource.DataSource = value;
				checkBoxResponseIncorrect.CheckedChanged -= new EventHandler( checkBoxResponse_CheckedChanged  );
				checkBoxResponseCorrect.CheckedChanged -= new EventHandler( checkBoxResponse_CheckedChanged );
				
				// Exactly two choices are taken as an existing true/false pair; any other count,
				// including zero, is replaced by a new "True"/"False" pair with "True" correct.
				if (value.Choices.Count == 2 )
				{
					// A choice marked Correct checks its radio; an unmarked choice leaves its
					// radio as it was.
					if (value.Choices[0].Correct )
						checkBoxResponseCorrect.Checked = true;
					if (value.Choices[1].Correct )
						checkBoxResponseIncorrect.Checked = true;
				}
				else
				{
					// For example, a question with three choices ends up with exactly two: True
					// (correct) and False.
					value.Choices.Clear();
					value.Choices.Add( new DataLayer.Choice(){Value ="True", Correct = true} );
					value.Choices.Add( new DataLayer.Choice(){Value ="False"} );
					checkBoxResponseCorrect.Checked = true;
				}
				
				// The handlers are reattached last, so only changes made after loading reach them.
				checkBoxResponseIncorrect.CheckedChanged += new EventHandler( checkBoxResponse_CheckedChanged  );
				checkBoxResponseCorrect.CheckedChanged += new EventHandler( checkBoxResponse_CheckedChanged );
			}
		}
		/// <summary>
		/// Copies the radio state into the matching choice by index; it assumes the Question setter
		/// has already run and left at least two choices.
		/// </summary>
		private void checkBoxResponse_CheckedChanged(object sender, EventArgs e)
		{
            // The question is read through the getter, so edits land on the bound question object.
            DataLayer.Question question = Question;
			if (sender == checkBoxResponseCorrect)
                question.Choices[0].Correct = checkBoxResponseCorrect.Checked;
			else if (sender == checkBoxResponseIncorrect)
                question.Choices[1].Correct = checkBoxResponseIncorrect.Checked; 
			
			// Raised for either radio, after the choice has been updated.
			PropertyChanged( "Response" );

		}

	}
}
