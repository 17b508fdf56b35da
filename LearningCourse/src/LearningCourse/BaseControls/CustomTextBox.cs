/*
 * Extends a text box with an optional HTML button. Setting IsHtmlTextBox shows the button labeled
 * "HTML", and clicking it opens an editor dialog seeded with the current text. The constructor
 * wires that click handler and attaches the shared clipboard context menu.
 */
using System;
using System.Windows.Forms;
using jalteNo.AuthoringTool.Forms;

namespace LearningCourse.BaseControls
{
	/// <summary>
	/// Summary description for CustomTextBox.
	/// </summary>
	public class CustomTextBox : DevComponents.DotNetBar.Controls.TextBoxX
	{
		private bool _isHtmlTextBox;

		public CustomTextBox()
		{
			ButtonCustomClick += new EventHandler(CustomTextBox_ButtonCustomClick);

			EditMenus.ClipboardContextMenu.AssignContextMenu( this);
		}

		public bool IsHtmlTextBox
		{
			get
			{
				return _isHtmlTextBox;
			}
			set 
			{
				_isHtmlTextBox = value;
				if ( value )
				{
					ButtonCustom.Visible = true;
					ButtonCustom.Text = "HTML";
				}
				else
				{
					ButtonCustom.Visible = false;
					ButtonCustom.Text = "";
				}

			}
		}
		
		private void CustomTextBox_ButtonCustomClick(object sender, EventArgs e)
		{
			// open dialog box
			using (FrmHtmlEditor frm = new FrmHtmlEditor())
			{
				frm.HtmlText = Text;
				// Any result other than OK discards the edits and leaves Text as it was.
				if ( frm.ShowDialog() == DialogResult.OK )
					Text = frm.HtmlText;
			}

		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CustomTextBox
			// 
			this.ResumeLayout(false);

		}
	}
}
