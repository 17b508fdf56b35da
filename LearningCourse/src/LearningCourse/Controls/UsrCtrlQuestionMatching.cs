/*
 * Edits a matching question laid out by InitializeComponent. Setting Question points the binding
 * source at it, which binds the prompt box, and fills the grid from the two choice lists. After
 * that, each cell edit and each row removal calls StorePairs, which rebuilds both lists from the
 * grid and reports the change to the main form, so Save writes what the grid shows.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DataLayer;

namespace LearningCourse.Controls
{
	/// <summary>
	/// Edits a matching question: its prompt, and one grid row per pair, column A holding
	/// ChoicesA[i] and column B ChoicesB[i].
	/// </summary>
	public class UsrCtrlQuestionMatching : UserControlBase
	{
		private IContainer components;

		private TableLayoutPanel tableLayoutPanel1;

		private DevComponents.DotNetBar.LabelX lblPrompt;

		private BaseControls.CustomTextBox txtPrompt;

		private DevComponents.DotNetBar.LabelX lblPairs;

		private jalteNo.AuthoringTool.BaseControls.CustomDataGridView dataGridViewPairs;

		private DataGridViewTextBoxColumn ChoiceA;

		private DataGridViewTextBoxColumn ChoiceB;

		private BindingSource questionBindingSource;

		public UsrCtrlQuestionMatching()
		{
			this.InitializeComponent();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Question Question
		{
			get
			{
				// Null until a question is set, since the designer leaves the data source as the
				// Question type, not an instance.
				return this.questionBindingSource.DataSource as Question;
			}
			set
			{
				this.questionBindingSource.DataSource = value;
				// Filling the grid is no edit, so the handlers are detached meanwhile. Lists of
				// different lengths show blanks and are stored evened out at the first edit.
				this.dataGridViewPairs.CellValueChanged -= new DataGridViewCellEventHandler(this.dataGridViewPairs_CellValueChanged);
				this.dataGridViewPairs.RowsRemoved -= new DataGridViewRowsRemovedEventHandler(this.dataGridViewPairs_RowsRemoved);
				this.dataGridViewPairs.Rows.Clear();
				// Rows run to the longer list: three A choices and two B choices give three rows,
				// the last with an empty B cell.
				for (int i = 0; i < Math.Max(value.ChoicesA.Count, value.ChoicesB.Count); i++)
				{
					this.dataGridViewPairs.Rows.Add(i < value.ChoicesA.Count ? value.ChoicesA[i].Value : null, i < value.ChoicesB.Count ? value.ChoicesB[i].Value : null);
				}
				// Removing before adding keeps one subscription each across repeated sets;
				// CellValueChanged is attached only here, so cell edits store nothing before the
				// first question is set.
				this.dataGridViewPairs.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridViewPairs_CellValueChanged);
				this.dataGridViewPairs.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.dataGridViewPairs_RowsRemoved);
			}
		}

		private void dataGridViewPairs_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			this.StorePairs();
		}

		private void dataGridViewPairs_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			// Mono's grid rebuilds its new row, the last one, when it is first shown; only the Delete
			// key's removal of a pair, which never takes the new row, is an edit.
			if (e.RowIndex < this.dataGridViewPairs.Rows.Count)
			{
				this.StorePairs();
			}
		}

		/// <summary>
		/// Writes row i of the grid into entry i of both lists, so they always have the same
		/// length. A row with no value on either side, such as the new row or one left empty by
		/// Return, adds nothing.
		/// </summary>
		private void StorePairs()
		{
			// Mono's grid reports a deleted row while it is set up, before any question.
			if (this.Question == null)
			{
				return;
			}
			// Both lists are rebuilt in grid order, so deleting the middle of three pairs makes
			// the third pair entry 1.
			this.Question.ChoicesA.Clear();
			this.Question.ChoicesB.Clear();
			foreach (DataGridViewRow row in this.dataGridViewPairs.Rows)
			{
				// A row filled on one side only still makes a pair, with null on the empty side.
				if (!row.IsNewRow && (!string.IsNullOrEmpty(row.Cells[0].Value as string) || !string.IsNullOrEmpty(row.Cells[1].Value as string)))
				{
					this.Question.ChoicesA.Add(new Choice { Value = row.Cells[0].Value as string });
					this.Question.ChoicesB.Add(new Choice { Value = row.Cells[1].Value as string });
				}
			}
			// This name passes the filter in UserControlBase.PropertyChanged, so the main form
			// enables Save.
			this.PropertyChanged("Question");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.lblPrompt = new DevComponents.DotNetBar.LabelX();
			this.txtPrompt = new LearningCourse.BaseControls.CustomTextBox();
			this.questionBindingSource = new BindingSource(this.components);
			this.lblPairs = new DevComponents.DotNetBar.LabelX();
			this.dataGridViewPairs = new jalteNo.AuthoringTool.BaseControls.CustomDataGridView();
			this.ChoiceA = new DataGridViewTextBoxColumn();
			this.ChoiceB = new DataGridViewTextBoxColumn();
			this.tableLayoutPanel1.SuspendLayout();
			((ISupportInitialize)this.questionBindingSource).BeginInit();
			((ISupportInitialize)this.dataGridViewPairs).BeginInit();
			base.SuspendLayout();
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel1.Controls.Add(this.lblPrompt, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.txtPrompt, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblPairs, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.dataGridViewPairs, 0, 3);
			this.tableLayoutPanel1.Dock = DockStyle.Top;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 4;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 29f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 60f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 29f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 220f));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(701, 338);
			this.tableLayoutPanel1.TabIndex = 0;
			this.lblPrompt.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.lblPrompt.AutoSize = true;
			this.lblPrompt.Name = "lblPrompt";
			this.lblPrompt.TabIndex = 0;
			this.lblPrompt.Text = "<b>Question ( html allowed )</b>";
			this.txtPrompt.Border.Class = "TextBoxBorder";
			this.txtPrompt.DataBindings.Add(new Binding("Text", this.questionBindingSource, "Prompt", true, DataSourceUpdateMode.OnPropertyChanged));
			this.txtPrompt.Dock = DockStyle.Fill;
			this.txtPrompt.IsHtmlTextBox = true;
			this.txtPrompt.Multiline = true;
			this.txtPrompt.Name = "txtPrompt";
			this.txtPrompt.TabIndex = 1;
			this.questionBindingSource.DataSource = typeof(Question);
			this.lblPairs.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.lblPairs.AutoSize = true;
			this.lblPairs.Name = "lblPairs";
			this.lblPairs.TabIndex = 2;
			this.lblPairs.Text = "<b>Matching pairs</b>";
			this.dataGridViewPairs.BackgroundColor = System.Drawing.Color.White;
			this.dataGridViewPairs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewPairs.Columns.AddRange(new DataGridViewColumn[] { this.ChoiceA, this.ChoiceB });
			this.dataGridViewPairs.Dock = DockStyle.Fill;
			this.dataGridViewPairs.HighlightSelectedColumnHeaders = false;
			this.dataGridViewPairs.Name = "dataGridViewPairs";
			this.dataGridViewPairs.RowHeadersWidth = 30;
			this.dataGridViewPairs.TabIndex = 3;
			this.dataGridViewPairs.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.dataGridViewPairs_RowsRemoved);
			this.ChoiceA.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.ChoiceA.HeaderText = "A";
			this.ChoiceA.Name = "ChoiceA";
			this.ChoiceA.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.ChoiceB.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.ChoiceB.HeaderText = "B";
			this.ChoiceB.Name = "ChoiceB";
			this.ChoiceB.SortMode = DataGridViewColumnSortMode.NotSortable;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.tableLayoutPanel1);
			base.Name = "UsrCtrlQuestionMatching";
			base.Padding = new Padding(10);
			base.Size = new System.Drawing.Size(721, 482);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((ISupportInitialize)this.questionBindingSource).EndInit();
			((ISupportInitialize)this.dataGridViewPairs).EndInit();
			base.ResumeLayout(false);
		}
	}
}
