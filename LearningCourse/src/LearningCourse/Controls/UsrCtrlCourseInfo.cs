/*
 * Lets the user edit a course's Language object through the designer's binding source. The
 * Language property reads and writes bindingSource.DataSource, so the bound title, description,
 * passing score and flag controls write into that object on each property change. The three Edit
 * buttons share one click handler. It picks an HTML file in the content folder by button, opens it
 * in an HTML editor dialog (or starts from a template if the file is absent), and overwrites the
 * file when the dialog returns OK.
 */
#region Namespaces

using System;
using System.Windows.Forms;

using System.Data.Common;

using DevComponents.Editors;
using System.ComponentModel;

using Forms = jalteNo.AuthoringTool.Forms;
using Resources = jalteNo.AuthoringTool.Resources;

using System.IO;
using BaseControls = LearningCourse.BaseControls;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Pintexx.Components.Desktop.pinEdit;

#endregion

namespace LearningCourse.Controls
{
    using DataLayer = jalteNo.AuthoringTool.DataLayer;
    public partial class UsrCtrlCourseInfo : UserControlBase
    {

        #region Constructor 

        /// <summary>
        /// Initializes a new instance of the <see cref="UsrCtrlCourseInfo"/> class.
        /// </summary>
        public UsrCtrlCourseInfo()
        {


            // InitializeComponent creates bindingSource, and the Language setter writes to it, so
            // this call must run first.
            InitializeComponent();

            // Replaces the type-only DataSource set by the designer with a real instance, giving
            // the bound controls an object to write into.
            Language = new DataLayer.Language();
         

        }

        #endregion

        #region Disposing

        /// <summary>
        ///      Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"> If true, disposes any disposable objects. If false, does nothing.</param>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion


       
        

        #region Public Methods

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataLayer.Language Language
        {
            // The as cast yields null whenever DataSource holds anything other than a Language
            // instance.
            get { return bindingSource.DataSource as DataLayer.Language; }
            // Assigning a new object rebinds every bound control to that object.
            set { bindingSource.DataSource = value; }
        }

        #endregion

        #region Events

        private void Button_Click(Object sender, EventArgs e)
        {
            try
            {

                string fullFileName = string.Empty;
                Forms.FrmHtmlEditor frmHtmlEditor = new Forms.FrmHtmlEditor();


                // The handler is attached to the three Edit buttons; comparing Name picks the file
                // path and the window title.
                if ((sender as ButtonX).Name == this.bGlossary.Name)
                {

                    fullFileName = Path.Combine(DataLayer.Globals.ContentFolderPath, DataLayer.Globals.FileGlossary);
                    frmHtmlEditor.Text = string.Format(Resources.StringResources.EditName, Resources.StringResources.TextGlossary);

                }
                else if ((sender as ButtonX).Name == this.bHelp.Name)
                {

                    fullFileName = Path.Combine(DataLayer.Globals.ContentFolderPath, DataLayer.Globals.FileHelp);
                    frmHtmlEditor.Text = string.Format(Resources.StringResources.EditName, Resources.StringResources.TextHelp);

                }
                else if ((sender as ButtonX).Name == this.bResources.Name)
                {

                    fullFileName = Path.Combine(DataLayer.Globals.ContentFolderPath, DataLayer.Globals.FileGlossaryResources);
                    frmHtmlEditor.Text = string.Format(Resources.StringResources.EditName, Resources.StringResources.TextResources);

                }


                
                frmHtmlEditor.TextMode = pinEditWinFormControl.enTextMode.Html;
                
                // An existing file is loaded as is; otherwise the editor opens the shared
                // template, and the file is written only if the user confirms.
                if (File.Exists(fullFileName))
                    frmHtmlEditor.FilePath = fullFileName;
                else
                    frmHtmlEditor.HtmlText = Resources.StaticResources.GlossaryHelpResourcesTemplate;
                
                                
                if (frmHtmlEditor.ShowDialog() == DialogResult.OK)
                {
                    // StreamWriter on a path creates or overwrites the file, and the using block
                    // closes it before the form is disposed.
                    using (StreamWriter outputFile = new StreamWriter(fullFileName))
                    {
                        outputFile.Write(frmHtmlEditor.HtmlText);
                    }
                }
                frmHtmlEditor.Dispose();


            }
            catch (Exception exp)
            {

                // Exceptions from file access or the editor are reported here rather than
                // propagating to the caller.
                Common.MessageManager.MsgManager.Instance.Error(exp);

            }
           
        }
    
   
        #endregion

    

       
       
    }
}
