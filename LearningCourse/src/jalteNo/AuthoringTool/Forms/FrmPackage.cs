/*
 * A modal dialog lets the user pick which SCORM package formats to build for one course language,
 * then builds them off the UI thread. Clicking the create button checks that at least one box is
 * ticked, locks the buttons and closing, and starts a BackgroundWorker. The worker deletes earlier
 * zips at the fixed Globals paths, exports each selected format through ScormPackager.ExportToZip,
 * and moves each produced file onto its Globals path. Each step's failure is shown on the UI
 * thread via BeginInvoke and does not stop later steps. On completion the controls are unlocked
 * and DialogResult becomes OK unless the worker threw.
 */
namespace jalteNo.AuthoringTool.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using jalteNo.AuthoringTool.DataLayer;
    using Common.MessageManager;
    using DevComponents.DotNetBar.Controls;
    using LearningCourse.Controls;
    using jalteNo.AuthoringTool.Resources;
    using Models;
    using Scorm12Export;

    /// <summary>
    /// CloseEnabled is not declared here, so it comes from FormBase; this form turns it off to
    /// block closing while packages are being built.
    /// </summary>
    public class FrmPackage : FormBase
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Set by the constructor; its Title and Description go into the options of every package
        /// the worker exports.
        /// </summary>
        private Language courseLanguage;

        private TableLayoutPanel tableLayoutPanel1;
        private LabelX labelX1;
        private ButtonX btnOK;
        private ButtonX btnCancel;
        private CheckBoxX chkCreateSCORM2004FirstEditionPackage;
        private CheckBoxX chkCreateSCORM12Package;
        private LabelX lblCreate;
        private CheckBoxX chkCreateSCORM2004FourthEditionPackage;
        private CheckBoxX chkCreateSCORM2004ThirdEditionPackage;
        private CheckBoxX chkCreateSCORM2004SecondEditionPackage;
        /// <summary>
        /// Runs backgroundWorker1_DoWork off the UI thread; its RunWorkerCompleted handler runs
        /// back on the UI thread to restore the form.
        /// </summary>
        private global::System.ComponentModel.BackgroundWorker backgroundWorker1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds an eight-row, two-column table: the heading in row 0, resource text in row 1, the
        /// five format checkboxes in rows 2 to 6 spanning both columns, and the OK and Cancel
        /// buttons in row 7. It also wires btnOK's Click, both worker events and FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPackage));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chkCreateSCORM2004FourthEditionPackage = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkCreateSCORM2004ThirdEditionPackage = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkCreateSCORM2004SecondEditionPackage = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.chkCreateSCORM2004FirstEditionPackage = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkCreateSCORM12Package = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblCreate = new DevComponents.DotNetBar.LabelX();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.chkCreateSCORM2004FourthEditionPackage, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.chkCreateSCORM2004ThirdEditionPackage, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.chkCreateSCORM2004SecondEditionPackage, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelX1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.btnOK, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.chkCreateSCORM12Package, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblCreate, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkCreateSCORM2004FirstEditionPackage, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 8);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(480, 293);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // chkCreateSCORM2004FourthEditionPackage
            // 
            this.chkCreateSCORM2004FourthEditionPackage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkCreateSCORM2004FourthEditionPackage.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.chkCreateSCORM2004FourthEditionPackage, 2);
            this.chkCreateSCORM2004FourthEditionPackage.Location = new System.Drawing.Point(40, 214);
            this.chkCreateSCORM2004FourthEditionPackage.Margin = new System.Windows.Forms.Padding(40, 3, 3, 3);
            this.chkCreateSCORM2004FourthEditionPackage.Name = "chkCreateSCORM2004FourthEditionPackage";
            this.chkCreateSCORM2004FourthEditionPackage.Size = new System.Drawing.Size(362, 15);
            this.chkCreateSCORM2004FourthEditionPackage.TabIndex = 5;
            this.chkCreateSCORM2004FourthEditionPackage.Text = "SCORM 2004 (4th Ed.)";
            // 
            // chkCreateSCORM2004ThirdEditionPackage
            // 
            this.chkCreateSCORM2004ThirdEditionPackage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkCreateSCORM2004ThirdEditionPackage.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.chkCreateSCORM2004ThirdEditionPackage, 2);
            this.chkCreateSCORM2004ThirdEditionPackage.Location = new System.Drawing.Point(40, 188);
            this.chkCreateSCORM2004ThirdEditionPackage.Margin = new System.Windows.Forms.Padding(40, 3, 3, 3);
            this.chkCreateSCORM2004ThirdEditionPackage.Name = "chkCreateSCORM2004ThirdEditionPackage";
            this.chkCreateSCORM2004ThirdEditionPackage.Size = new System.Drawing.Size(356, 15);
            this.chkCreateSCORM2004ThirdEditionPackage.TabIndex = 4;
            this.chkCreateSCORM2004ThirdEditionPackage.Text = "SCORM 2004 (3rd Ed.)";
            // 
            // chkCreateSCORM2004SecondEditionPackage
            // 
            this.chkCreateSCORM2004SecondEditionPackage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkCreateSCORM2004SecondEditionPackage.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.chkCreateSCORM2004SecondEditionPackage, 2);
            this.chkCreateSCORM2004SecondEditionPackage.Location = new System.Drawing.Point(40, 162);
            this.chkCreateSCORM2004SecondEditionPackage.Margin = new System.Windows.Forms.Padding(40, 3, 3, 3);
            this.chkCreateSCORM2004SecondEditionPackage.Name = "chkCreateSCORM2004SecondEditionPackage";
            this.chkCreateSCORM2004SecondEditionPackage.Size = new System.Drawing.Size(370, 15);
            this.chkCreateSCORM2004SecondEditionPackage.TabIndex = 3;
            this.chkCreateSCORM2004SecondEditionPackage.Text = "SCORM 2004 (2nd Ed.)";
            // 
            // labelX1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.labelX1, 2);
            this.labelX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelX1.Location = new System.Drawing.Point(3, 29);
            this.labelX1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(474, 90);
            this.labelX1.TabIndex = 1;
            this.labelX1.Text = resources.GetString("labelX1.Text");
            this.labelX1.WordWrap = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.btnCancel.Location = new System.Drawing.Point(402, 267);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cance&l";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.MagentaWithBackground;
            this.btnOK.Location = new System.Drawing.Point(296, 267);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "Create &Packages";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // chkCreateSCORM2004FirstEditionPackage
            // 
            this.chkCreateSCORM2004FirstEditionPackage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkCreateSCORM2004FirstEditionPackage.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.chkCreateSCORM2004FirstEditionPackage, 2);
            this.chkCreateSCORM2004FirstEditionPackage.Location = new System.Drawing.Point(40, 136);
            this.chkCreateSCORM2004FirstEditionPackage.Margin = new System.Windows.Forms.Padding(40, 3, 3, 3);
            this.chkCreateSCORM2004FirstEditionPackage.Name = "chkCreateSCORM2004FirstEditionPackage";
            this.chkCreateSCORM2004FirstEditionPackage.Size = new System.Drawing.Size(352, 15);
            this.chkCreateSCORM2004FirstEditionPackage.TabIndex = 2;
            this.chkCreateSCORM2004FirstEditionPackage.Text = "SCORM 2004 (1st Ed.)";
            // 
            // chkCreateSCORM12Package
            // 
            this.chkCreateSCORM12Package.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkCreateSCORM12Package.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.chkCreateSCORM12Package, 2);
            this.chkCreateSCORM12Package.Location = new System.Drawing.Point(40, 240);
            this.chkCreateSCORM12Package.Margin = new System.Windows.Forms.Padding(40, 3, 3, 3);
            this.chkCreateSCORM12Package.Name = "chkCreateSCORM12Package";
            this.chkCreateSCORM12Package.Size = new System.Drawing.Size(265, 15);
            this.chkCreateSCORM12Package.TabIndex = 6;
            this.chkCreateSCORM12Package.Text = "SCORM 1.2";
            // 
            // lblCreate
            // 
            this.lblCreate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCreate.AutoSize = true;
            this.lblCreate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCreate.Location = new System.Drawing.Point(3, 5);
            this.lblCreate.Name = "lblCreate";
            this.lblCreate.Size = new System.Drawing.Size(107, 15);
            this.lblCreate.TabIndex = 0;
            this.lblCreate.Text = "Create packages for";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
            // 
            // FrmPackage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 309);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmPackage";
            this.Text = "Create Course Package";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPackage_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FrmPackage"/> class.
        /// </summary>
        /// <param name="language">The course language to package.</param>
        public FrmPackage(Language language)
        {
            // Must run first, because the following lines use btnOK and btnCancel, which are null
            // until InitializeComponent creates them.
            InitializeComponent();
            courseLanguage = language;
            // Enter triggers btnOK_Click and Escape triggers Cancel, whose DialogResult closes the
            // modal dialog without building anything.
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Gets or sets a value indicating whether a SCORM 2004 (1st Ed.) package is created
        /// </summary>
        public bool CreateSCORM2004FirstEditionPackage
        {
            // Each of these five properties reads and writes its checkbox directly, so a caller
            // can preset the choices before showing the dialog; DoWork reads them to decide which
            // formats to export.
            get { return chkCreateSCORM2004FirstEditionPackage.Checked; }
            set { chkCreateSCORM2004FirstEditionPackage.Checked = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a SCORM 2004 (2nd Ed.) package is created
        /// </summary>
        public bool CreateSCORM2004SecondEditionPackage
        {
            get { return chkCreateSCORM2004SecondEditionPackage.Checked; }
            set { chkCreateSCORM2004SecondEditionPackage.Checked = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a SCORM 2004 (3rd Ed.) package is created
        /// </summary>
        public bool CreateSCORM2004ThirdEditionPackage
        {
            get { return chkCreateSCORM2004ThirdEditionPackage.Checked; }
            set { chkCreateSCORM2004ThirdEditionPackage.Checked = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a SCORM 2004 (4th Ed.) package is created
        /// </summary>
        public bool CreateSCORM2004FourthEditionPackage
        {
            get { return chkCreateSCORM2004FourthEditionPackage.Checked; }
            set { chkCreateSCORM2004FourthEditionPackage.Checked = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a SCORM 1.2 package is created
        /// </summary>
        public bool CreateSCORM12Package
        {
            get { return chkCreateSCORM12Package.Checked; }
            set { chkCreateSCORM12Package.Checked = value; }
        }

        private void FrmPackage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // CloseEnabled is false from btnOK_Click until RunWorkerCompleted, so the close box
            // and Alt+F4 cannot close the form while the worker runs.
            if (!this.CloseEnabled)
            {
                e.Cancel = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With all five boxes unchecked, the user is warned, focus moves to the first
            // checkbox, and no work starts.
            if (!chkCreateSCORM12Package.Checked && !chkCreateSCORM2004FirstEditionPackage.Checked && !chkCreateSCORM2004SecondEditionPackage.Checked && !chkCreateSCORM2004ThirdEditionPackage.Checked && !chkCreateSCORM2004FourthEditionPackage.Checked)
            {
                MsgManager.Instance.Warning(StringResources.PleaseSelectChecks);
                this.chkCreateSCORM2004FirstEditionPackage.Focus();
                return;
            }
            // Locks the form before starting the worker; RunWorkerCompleted undoes these four
            // steps. Keeping btnOK disabled also stops a second RunWorkerAsync call while busy,
            // which BackgroundWorker would reject with an exception.
            this.btnOK.Enabled = false;
            this.btnCancel.Enabled = false;
            this.CloseEnabled = false;
            this.Cursor = Cursors.WaitCursor;
            backgroundWorker1.RunWorkerAsync();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Removes zips from a previous run, so a format that is not selected or fails this
                // time leaves no stale file at its Globals path. File.Delete does nothing for an
                // absent file, but all five deletes share one try, so a failure on one skips the
                // rest.
                System.IO.File.Delete(Globals.SCORM2004FirstEditionZipFilePath);
                System.IO.File.Delete(Globals.SCORM2004SecondEditionZipFilePath);
                System.IO.File.Delete(Globals.SCORM2004ThirdEditionZipFilePath);
                System.IO.File.Delete(Globals.SCORM2004FourthEditionZipFilePath);
                System.IO.File.Delete(Globals.SCORM12ZipFilePath);
            }
            catch (Exception exc)
            {
                // DoWork runs on a worker thread, so the error message is marshalled to the UI
                // thread with BeginInvoke; the worker then carries on with the exports.
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    MsgManager.Instance.Error(exc.Message, exc.ToString());
                }));
            }

            // Each keeps its initial value unless the matching export succeeds and sets it; the
            // move step only moves a path where File.Exists finds a file.
            string SCORM2004FirstEditionPackageFilePath = string.Empty;
            string SCORM2004SecondEditionPackageFilePath = string.Empty;
            string SCORM2004ThirdEditionPackageFilePath = string.Empty;
            string SCORM2004FourthEditionPackageFilePath = string.Empty;
            string SCORM12PackageFilePath = string.Empty;
            // Each selected format is exported in its own try, so one failure still lets the
            // others run. The five blocks differ only in the schema version string and the out
            // variable they fill.
            if (CreateSCORM2004FirstEditionPackage)
            {
                try
                {
                    // The first value (title) and second value (description) carry course data,
                    // the third the package's schema version. The fourth is set to an empty string.
                    TextValueSet options = new TextValueSet();
                    options.SetFourthValue("");
                    options.SetSchemaVersion("CAM 1.3");
                    options.SetDescription(courseLanguage.Description);
                    options.SetTitle(courseLanguage.Title);
                    // ExportToZip reports the path of the zip it produced through the out
                    // parameter; that file is moved to the fixed Globals location further down.
                    ScormPackager.ExportToZip(options, out SCORM2004FirstEditionPackageFilePath);
                }
                catch (Exception exc)
                {
                    this.BeginInvoke(new MethodInvoker(delegate
                    {
                        MsgManager.Instance.Error(exc.Message, exc.ToString());
                    }));
                }
            }
            if (CreateSCORM2004SecondEditionPackage)
            {
                try
                {
                    TextValueSet options = new TextValueSet();
                    options.SetFourthValue("");
                    options.SetSchemaVersion("CAM 1.3");
                    options.SetDescription(courseLanguage.Description);
                    options.SetTitle(courseLanguage.Title);
                    ScormPackager.ExportToZip(options, out SCORM2004SecondEditionPackageFilePath);
                }
                catch (Exception exc)
                {
                    this.BeginInvoke(new MethodInvoker(delegate
                    {
                        MsgManager.Instance.Error(exc.Message, exc.ToString());
                    }));
                }
            }
            if (CreateSCORM2004ThirdEditionPackage)
            {
                try
                {
                    TextValueSet options = new TextValueSet();
                    options.SetFourthValue("");
                    options.SetSchemaVersion("2004 3rd Edition");
                    options.SetDescription(courseLanguage.Description);
                    options.SetTitle(courseLanguage.Title);
                    ScormPackager.ExportToZip(options, out SCORM2004ThirdEditionPackageFilePath);
                }
                catch (Exception exc)
                {
                    this.BeginInvoke(new MethodInvoker(delegate
                    {
                        MsgManager.Instance.Error(exc.Message, exc.ToString());
                    }));
                }
            }
            if (CreateSCORM2004FourthEditionPackage)
            {
                try
                {
                    TextValueSet options = new TextValueSet();
                    options.SetFourthValue("");
                    options.SetSchemaVersion("2004 4th Edition");
                    options.SetDescription(courseLanguage.Description);
                    options.SetTitle(courseLanguage.Title);
                    ScormPackager.ExportToZip(options, out SCORM2004FourthEditionPackageFilePath);
                }
                catch (Exception exc)
                {
                    this.BeginInvoke(new MethodInvoker(delegate
                    {
                        MsgManager.Instance.Error(exc.Message, exc.ToString());
                    }));
                }
            }
            if (CreateSCORM12Package)
            {
                try
                {
                    TextValueSet options = new TextValueSet();
                    options.SetFourthValue("");
                    options.SetSchemaVersion("1.2");
                    options.SetDescription(courseLanguage.Description);
                    options.SetTitle(courseLanguage.Title);
                    ScormPackager.ExportToZip(options, out SCORM12PackageFilePath);
                }
                catch (Exception exc)
                {
                    this.BeginInvoke(new MethodInvoker(delegate
                    {
                        MsgManager.Instance.Error(exc.Message, exc.ToString());
                    }));
                }
            }
            try
            {
                // Moves each built zip from the path ExportToZip returned to its fixed Globals
                // path. File.Move throws if the destination already exists, which can happen when
                // the earlier delete step failed; the error is then shown and the next move still
                // runs.
                if (System.IO.File.Exists(SCORM2004FirstEditionPackageFilePath))
                    System.IO.File.Move(SCORM2004FirstEditionPackageFilePath, Globals.SCORM2004FirstEditionZipFilePath);
            }
            catch (Exception exc)
            {
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    MsgManager.Instance.Error(exc.Message, exc.ToString());
                }));
            }
            try
            {
                if (System.IO.File.Exists(SCORM2004SecondEditionPackageFilePath))
                    System.IO.File.Move(SCORM2004SecondEditionPackageFilePath, Globals.SCORM2004SecondEditionZipFilePath);
            }
            catch (Exception exc)
            {
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    MsgManager.Instance.Error(exc.Message, exc.ToString());
                }));
            }
            try
            {
                if (System.IO.File.Exists(SCORM2004ThirdEditionPackageFilePath))
                    System.IO.File.Move(SCORM2004ThirdEditionPackageFilePath, Globals.SCORM2004ThirdEditionZipFilePath);
            }
            catch (Exception exc)
            {
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    MsgManager.Instance.Error(exc.Message, exc.ToString());
                }));
            }
            try
            {
                if (System.IO.File.Exists(SCORM2004FourthEditionPackageFilePath))
                    System.IO.File.Move(SCORM2004FourthEditionPackageFilePath, Globals.SCORM2004FourthEditionZipFilePath);
            }
            catch (Exception exc)
            {
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    MsgManager.Instance.Error(exc.Message, exc.ToString());
                }));
            }
            try
            {
                if (System.IO.File.Exists(SCORM12PackageFilePath))
                    System.IO.File.Move(SCORM12PackageFilePath, Globals.SCORM12ZipFilePath);
            }
            catch (Exception exc)
            {
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    MsgManager.Instance.Error(exc.Message, exc.ToString());
                }));
            }
        }

        /// <summary>
        /// Runs on the UI thread once DoWork returns, whether or not any export succeeded.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Default;
            this.btnOK.Enabled = true;
            this.btnCancel.Enabled = true;
            // CloseEnabled must be true before DialogResult is set, because setting DialogResult
            // closes the form and FrmPackage_FormClosing would otherwise cancel that close.
            this.CloseEnabled = true;
            // e.Error is set only by an exception escaping DoWork; errors caught inside DoWork
            // were already shown and still end with DialogResult.OK.
            if (e.Error != null)
            {
                MsgManager.Instance.Error(e.Error.Message, e.Error.ToString());
            }
            else
            { 
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
