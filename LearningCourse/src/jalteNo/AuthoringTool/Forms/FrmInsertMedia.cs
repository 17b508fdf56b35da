/*
 * Shows a modal dialog for picking the media file to insert into a course page. The constructor
 * binds the caller's MediaFile, makes sure the media folder exists, and lists that folder's files
 * for the file's type as tree nodes. Each node carries its own MediaFile, and selecting a node
 * rebinds the dialog to it. The author can also copy a new file into the folder with the add
 * button. Insert checks the input for the current media type and either keeps the form open or
 * lets it close with OK, after which callers read the MediaFile property.
 */
namespace jalteNo.AuthoringTool.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Windows.Forms;
    using jalteNo.AuthoringTool.DataLayer;
    using jalteNo.AuthoringTool.Resources;
    using DevComponents.AdvTree;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.Editors;
    using Common;
    using Common.MessageManager;
    using LearningCourse.Controls;

    public class FrmInsertMedia : FormBase
    {
        /// <summary>
        /// Lists the media folder's files of the file's type. Insert closes with OK unless its
        /// checks set the result back to None.
        /// </summary>
        public FrmInsertMedia(MediaFile mediaFile)
        {
            // Must run first, because every control used below is created here.
            InitializeComponent();
            btnInsert.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            AcceptButton = btnInsert;
            CancelButton = btnCancel;
            // This must be bound before CreateAllTreeNodes runs, since CreateNode reads the bound
            // file's Type to build each node.
            mediaFileBindingSource.DataSource = mediaFile;
            // A new course has no media folder yet.
            Directory.CreateDirectory(Globals.MediaFolderPath);
            CreateAllTreeNodes();
            // An empty saved size means none has been stored yet, so the designer's size is kept.
            if (!Settings.Default.MediaDialogSize.IsEmpty)
                Size = Settings.Default.MediaDialogSize;
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private TableLayoutPanel tLPnMain;
        private ButtonX btnInsert;
        /// <summary>
        /// Both size inputs accept values from 1 upward and start at 1.
        /// </summary>
        private IntegerInput heightInput;
        private IntegerInput widthInput;
        /// <summary>
        /// The designer points this at the MediaFile type, the constructor replaces that with the
        /// caller's instance, and tvFiles_AfterNodeSelect later swaps in the selected node's
        /// instance or null.
        /// </summary>
        private BindingSource mediaFileBindingSource;
        private FlowLayoutPanel flowLayoutPanel1;
        private ButtonX btnCancel;
        private LabelX lblInsert;
        private LabelX lblWidth;
        private LabelX lblHeight;
        /// <summary>
        /// Each node's Tag holds a MediaFile built by CreateNode for one file in the media folder.
        /// </summary>
        private AdvTree tvFiles;
        private NodeConnector nodeConnector1;
        private ElementStyle elementStyle1;
        private DevComponents.AdvTree.ColumnHeader figureName;
        private ButtonX btnAddMedia;
        private Panel pnlTreeMain;
        private LabelX label2;
        /// <summary>
        /// This box holds the stream name and is written to FileName for a web address.
        /// </summary>
        private TextBoxX textBoxX3;
        private TableLayoutPanel tlpnStreamingUrl;
        private CheckBoxX chkStreamingMedia;
        private CheckBoxX chkAddressOnTheWeb;
        /// <summary>
        /// This box holds the server address and is written to ServerURI for a web address.
        /// </summary>
        private TextBoxX textBoxX2;
        /// <summary>
        /// This box holds the full streaming URL and is written to FileName when streaming is
        /// chosen.
        /// </summary>
        private TextBoxX textBoxX1;
        private LabelX lbServerUrl;
        private LabelX labelX1;
        private LabelX labelX2;
        private LabelX labelX3;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            if (Runtime2.ResourceLookup.aar(228))
            {

                components = new Container();
                tLPnMain = new TableLayoutPanel();
                tlpnStreamingUrl = new TableLayoutPanel();
                labelX3 = new LabelX();
                lbServerUrl = new LabelX();
                textBoxX1 = new TextBoxX();
                textBoxX2 = new TextBoxX();
                textBoxX3 = new TextBoxX();
                chkAddressOnTheWeb = new CheckBoxX();
                chkStreamingMedia = new CheckBoxX();
                labelX1 = new LabelX();
                labelX2 = new LabelX();
                pnlTreeMain = new Panel();
                label2 = new LabelX();
                tvFiles = new AdvTree();
                figureName = new DevComponents.AdvTree.ColumnHeader();
                nodeConnector1 = new NodeConnector();
                elementStyle1 = new ElementStyle();
                btnAddMedia = new ButtonX();
                btnInsert = new ButtonX();
                btnCancel = new ButtonX();
                lblInsert = new LabelX();
                flowLayoutPanel1 = new FlowLayoutPanel();
                heightInput = new IntegerInput();
                mediaFileBindingSource = new BindingSource(components);
                lblHeight = new LabelX();
                widthInput = new IntegerInput();
                lblWidth = new LabelX();
                tLPnMain.SuspendLayout();
                tlpnStreamingUrl.SuspendLayout();
                pnlTreeMain.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(tvFiles)).BeginInit();
                flowLayoutPanel1.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(heightInput)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(mediaFileBindingSource)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(widthInput)).BeginInit();
                SuspendLayout();
                // 
                // tLPnMain
                // 
                tLPnMain.ColumnCount = 4;
                tLPnMain.ColumnStyles.Add(new ColumnStyle());
                tLPnMain.ColumnStyles.Add(new ColumnStyle());
                tLPnMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
                tLPnMain.ColumnStyles.Add(new ColumnStyle());
                tLPnMain.Controls.Add(tlpnStreamingUrl, 0, 1);
                tLPnMain.Controls.Add(pnlTreeMain, 0, 2);
                tLPnMain.Controls.Add(btnInsert, 2, 4);
                tLPnMain.Controls.Add(btnCancel, 3, 4);
                tLPnMain.Controls.Add(lblInsert, 0, 0);
                tLPnMain.Controls.Add(flowLayoutPanel1, 1, 3);
                tLPnMain.Controls.Add(lblWidth, 0, 3);
                tLPnMain.Controls.Add(btnAddMedia, 0, 4);
                tLPnMain.Dock = System.Windows.Forms.DockStyle.Fill;
                tLPnMain.Location = new System.Drawing.Point(8, 8);
                tLPnMain.Name = Runtime2.ResourceLookup.aas(23836);
                tLPnMain.RowCount = 5;
                tLPnMain.RowStyles.Add(new RowStyle());
                tLPnMain.RowStyles.Add(new RowStyle());
                tLPnMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
                tLPnMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
                tLPnMain.RowStyles.Add(new RowStyle());
                tLPnMain.Size = new System.Drawing.Size(405, 500);
                tLPnMain.TabIndex = 0;
                // 
                // tlpnStreamingUrl
                // 
                tlpnStreamingUrl.ColumnCount = 2;
                tLPnMain.SetColumnSpan(tlpnStreamingUrl, 4);
                tlpnStreamingUrl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 96F));
                tlpnStreamingUrl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
                tlpnStreamingUrl.Controls.Add(labelX3, 1, 2);
                tlpnStreamingUrl.Controls.Add(lbServerUrl, 0, 5);
                tlpnStreamingUrl.Controls.Add(textBoxX1, 1, 5);
                tlpnStreamingUrl.Controls.Add(textBoxX2, 1, 1);
                tlpnStreamingUrl.Controls.Add(textBoxX3, 1, 3);
                tlpnStreamingUrl.Controls.Add(chkAddressOnTheWeb, 0, 0);
                tlpnStreamingUrl.Controls.Add(chkStreamingMedia, 0, 4);
                tlpnStreamingUrl.Controls.Add(labelX1, 0, 1);
                tlpnStreamingUrl.Controls.Add(labelX2, 0, 3);
                tlpnStreamingUrl.Dock = System.Windows.Forms.DockStyle.Fill;
                tlpnStreamingUrl.Location = new System.Drawing.Point(0, 25);
                tlpnStreamingUrl.Margin = new Padding(0);
                tlpnStreamingUrl.Name = Runtime2.ResourceLookup.aas(23872);
                tlpnStreamingUrl.RowCount = 6;
                tlpnStreamingUrl.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
                tlpnStreamingUrl.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
                tlpnStreamingUrl.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
                tlpnStreamingUrl.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
                tlpnStreamingUrl.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
                tlpnStreamingUrl.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
                tlpnStreamingUrl.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
                tlpnStreamingUrl.Size = new System.Drawing.Size(405, 175);
                tlpnStreamingUrl.TabIndex = 1;
                tlpnStreamingUrl.Visible = false;
                // 
                // labelX3
                // 
                labelX3.Dock = System.Windows.Forms.DockStyle.Fill;
                labelX3.Location = new System.Drawing.Point(99, 61);
                labelX3.Margin = new Padding(3, 3, 3, 0);
                labelX3.Name = Runtime2.ResourceLookup.aas(23928);
                labelX3.Size = new System.Drawing.Size(303, 27);
                labelX3.TabIndex = 8;
                labelX3.Text = Runtime2.ResourceLookup.aas(23946);
                labelX3.TextLineAlignment = System.Drawing.StringAlignment.Near;
                // 
                // lbServerUrl
                // 
                lbServerUrl.Anchor = AnchorStyles.Right;
                lbServerUrl.AutoSize = true;
                lbServerUrl.Location = new System.Drawing.Point(65, 153);
                lbServerUrl.Name = Runtime2.ResourceLookup.aas(24132);
                lbServerUrl.Size = new System.Drawing.Size(28, 15);
                lbServerUrl.TabIndex = 6;
                lbServerUrl.Text = Runtime2.ResourceLookup.aas(24150);
                // 
                // textBoxX1
                // 
                textBoxX1.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
                textBoxX1.Border.Class = Runtime2.ResourceLookup.aas(24162);
                textBoxX1.Enabled = false;
                textBoxX1.Location = new System.Drawing.Point(99, 150);
                textBoxX1.Name = Runtime2.ResourceLookup.aas(24192);
                textBoxX1.Size = new System.Drawing.Size(303, 20);
                textBoxX1.TabIndex = 7;
                // 
                // textBoxX2
                // 
                textBoxX2.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
                textBoxX2.Border.Class = Runtime2.ResourceLookup.aas(24208);
                textBoxX2.Location = new System.Drawing.Point(99, 33);
                textBoxX2.Name = Runtime2.ResourceLookup.aas(24238);
                textBoxX2.Size = new System.Drawing.Size(303, 20);
                textBoxX2.TabIndex = 2;
                // 
                // textBoxX3
                // 
                textBoxX3.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
                textBoxX3.Border.Class = Runtime2.ResourceLookup.aas(24266);
                textBoxX3.Location = new System.Drawing.Point(99, 92);
                textBoxX3.Name = Runtime2.ResourceLookup.aas(24296);
                textBoxX3.Size = new System.Drawing.Size(303, 20);
                textBoxX3.TabIndex = 4;
                // 
                // chkAddressOnTheWeb
                // 
                chkAddressOnTheWeb.Anchor = AnchorStyles.Left;
                chkAddressOnTheWeb.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
                chkAddressOnTheWeb.Checked = true;
                chkAddressOnTheWeb.CheckState = CheckState.Checked;
                chkAddressOnTheWeb.CheckValue = Runtime2.ResourceLookup.aas(24326);
                tlpnStreamingUrl.SetColumnSpan(chkAddressOnTheWeb, 2);
                chkAddressOnTheWeb.Location = new System.Drawing.Point(0, 3);
                chkAddressOnTheWeb.Margin = new Padding(0, 3, 3, 3);
                chkAddressOnTheWeb.Name = Runtime2.ResourceLookup.aas(24332);
                chkAddressOnTheWeb.Size = new System.Drawing.Size(109, 23);
                chkAddressOnTheWeb.TabIndex = 0;
                chkAddressOnTheWeb.Text = Runtime2.ResourceLookup.aas(24376);
                chkAddressOnTheWeb.CheckedChanged += new System.EventHandler(chkStreaming_CheckChanged);
                // 
                // chkStreamingMedia
                // 
                chkStreamingMedia.Anchor = AnchorStyles.Left;
                chkStreamingMedia.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
                tlpnStreamingUrl.SetColumnSpan(chkStreamingMedia, 2);
                chkStreamingMedia.Location = new System.Drawing.Point(0, 120);
                chkStreamingMedia.Margin = new Padding(0, 3, 3, 3);
                chkStreamingMedia.Name = Runtime2.ResourceLookup.aas(24410);
                chkStreamingMedia.Size = new System.Drawing.Size(168, 23);
                chkStreamingMedia.TabIndex = 5;
                chkStreamingMedia.Text = Runtime2.ResourceLookup.aas(24474);
                chkStreamingMedia.CheckedChanged += new System.EventHandler(chkStreaming_CheckChanged);
                // 
                // labelX1
                // 
                labelX1.Anchor = AnchorStyles.Right;
                labelX1.AutoSize = true;
                labelX1.Location = new System.Drawing.Point(33, 36);
                labelX1.Name = Runtime2.ResourceLookup.aas(24530);
                labelX1.Size = new System.Drawing.Size(60, 15);
                labelX1.TabIndex = 1;
                labelX1.Text = Runtime2.ResourceLookup.aas(24568);
                // 
                // labelX2
                // 
                labelX2.Anchor = AnchorStyles.Right;
                labelX2.AutoSize = true;
                labelX2.Location = new System.Drawing.Point(20, 95);
                labelX2.Name = Runtime2.ResourceLookup.aas(24594);
                labelX2.Size = new System.Drawing.Size(73, 15);
                labelX2.TabIndex = 3;
                labelX2.Text = Runtime2.ResourceLookup.aas(24622);
                // 
                // pnlTreeMain
                // 
                tLPnMain.SetColumnSpan(pnlTreeMain, 4);
                pnlTreeMain.Controls.Add(label2);
                pnlTreeMain.Controls.Add(tvFiles);
                pnlTreeMain.Dock = System.Windows.Forms.DockStyle.Fill;
                pnlTreeMain.Location = new System.Drawing.Point(3, 203);
                pnlTreeMain.Name = Runtime2.ResourceLookup.aas(24650);
                pnlTreeMain.Size = new System.Drawing.Size(399, 230);
                pnlTreeMain.TabIndex = 2;
                // 
                // label2
                // 
                label2.Anchor = AnchorStyles.None;
                label2.AutoSize = true;
                label2.BackColor = System.Drawing.Color.White;
                label2.Location = new System.Drawing.Point(134, 102);
                label2.Name = Runtime2.ResourceLookup.aas(24664);
                label2.Size = new System.Drawing.Size(126, 15);
                label2.TabIndex = 1;
                label2.Text = Runtime2.ResourceLookup.aas(24686);
                label2.Visible = false;
                // 
                // tvFiles
                // 
                tvFiles.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
                tvFiles.AllowDrop = true;
                tvFiles.BackColor = System.Drawing.SystemColors.Window;
                tvFiles.BackgroundStyle.Class = Runtime2.ResourceLookup.aas(24744);
                tvFiles.Columns.Add(figureName);
                tvFiles.Dock = System.Windows.Forms.DockStyle.Fill;
                tvFiles.DragDropEnabled = false;
                tvFiles.ExpandButtonSize = new System.Drawing.Size(0, 0);
                tvFiles.ExpandWidth = 3;
                tvFiles.LicenseKey = Runtime2.ResourceLookup.aas(24774);
                tvFiles.Location = new System.Drawing.Point(0, 0);
                tvFiles.Name = Runtime2.ResourceLookup.aas(24850);
                tvFiles.NodesConnector = nodeConnector1;
                tvFiles.NodeStyle = elementStyle1;
                tvFiles.PathSeparator = Runtime2.ResourceLookup.aas(24872);
                tvFiles.Size = new System.Drawing.Size(399, 230);
                tvFiles.Styles.Add(elementStyle1);
                tvFiles.TabIndex = 0;
                tvFiles.Text = Runtime2.ResourceLookup.aas(24878);
                tvFiles.AfterNodeSelect += new AdvTreeNodeEventHandler(tvFiles_AfterNodeSelect);
                tvFiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(tvFiles_MouseDoubleClick);
                // 
                // figureName
                // 
                figureName.Name = Runtime2.ResourceLookup.aas(24896);
                figureName.Text = Runtime2.ResourceLookup.aas(24922);
                figureName.Width.Relative = 100;
                // 
                // nodeConnector1
                // 
                nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
                // 
                // elementStyle1
                // 
                elementStyle1.Name = Runtime2.ResourceLookup.aas(24944);
                elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
                // 
                // btnAddMedia
                // 
                btnAddMedia.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                btnAddMedia.Anchor = AnchorStyles.Left;
                btnAddMedia.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                tLPnMain.SetColumnSpan(btnAddMedia, 2);
                btnAddMedia.Location = new System.Drawing.Point(3, 475);
                btnAddMedia.Margin = new Padding(3, 3, 3, 0);
                btnAddMedia.Name = Runtime2.ResourceLookup.aas(25472);
                btnAddMedia.Size = new System.Drawing.Size(75, 23);
                btnAddMedia.TabIndex = 4;
                btnAddMedia.Text = Runtime2.ResourceLookup.aas(25494);
                btnAddMedia.Tooltip = Runtime2.ResourceLookup.aas(25518);
                btnAddMedia.Click += new System.EventHandler(btnAddMedia_Click);
                // 
                // btnInsert
                // 
                btnInsert.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                btnInsert.Anchor = AnchorStyles.Right;
                btnInsert.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                btnInsert.Location = new System.Drawing.Point(246, 474);
                btnInsert.Name = Runtime2.ResourceLookup.aas(24972);
                btnInsert.Size = new System.Drawing.Size(75, 23);
                btnInsert.TabIndex = 5;
                btnInsert.Text = Runtime2.ResourceLookup.aas(24986);
                btnInsert.Click += new System.EventHandler(btnInsert_Click);
                // 
                // btnCancel
                // 
                btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
                btnCancel.Anchor = AnchorStyles.Right;
                btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                btnCancel.Location = new System.Drawing.Point(327, 474);
                btnCancel.Name = Runtime2.ResourceLookup.aas(24996);
                btnCancel.Size = new System.Drawing.Size(75, 23);
                btnCancel.TabIndex = 6;
                btnCancel.Text = Runtime2.ResourceLookup.aas(25018);
                // 
                // lblInsert
                // 
                lblInsert.Anchor = AnchorStyles.Left;
                lblInsert.AutoSize = true;
                tLPnMain.SetColumnSpan(lblInsert, 3);
                lblInsert.Font = new System.Drawing.Font(Runtime2.ResourceLookup.aas(25036), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                lblInsert.Location = new System.Drawing.Point(3, 3);
                lblInsert.Name = Runtime2.ResourceLookup.aas(25080);
                lblInsert.Size = new System.Drawing.Size(125, 19);
                lblInsert.TabIndex = 0;
                lblInsert.Text = Runtime2.ResourceLookup.aas(25096);
                // 
                // flowLayoutPanel1
                // 
                flowLayoutPanel1.AutoSize = true;
                tLPnMain.SetColumnSpan(flowLayoutPanel1, 3);
                flowLayoutPanel1.Controls.Add(heightInput);
                flowLayoutPanel1.Controls.Add(lblHeight);
                flowLayoutPanel1.Controls.Add(widthInput);
                flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
                flowLayoutPanel1.Location = new System.Drawing.Point(46, 436);
                flowLayoutPanel1.Margin = new Padding(0);
                flowLayoutPanel1.Name = Runtime2.ResourceLookup.aas(25142);
                flowLayoutPanel1.Size = new System.Drawing.Size(175, 26);
                flowLayoutPanel1.TabIndex = 4;
                flowLayoutPanel1.WrapContents = false;
                // 
                // heightInput
                // 
                heightInput.Anchor = AnchorStyles.Left;
                heightInput.BackgroundStyle.Class = Runtime2.ResourceLookup.aas(25176);
                heightInput.Location = new System.Drawing.Point(112, 3);
                heightInput.MinValue = 1;
                heightInput.Name = Runtime2.ResourceLookup.aas(25268);
                heightInput.ShowUpDown = true;
                heightInput.Size = new System.Drawing.Size(60, 20);
                heightInput.TabIndex = 2;
                heightInput.Value = 1;
                // 
                // mediaFileBindingSource
                // 
                mediaFileBindingSource.DataSource = typeof(MediaFile);
                // 
                // lblHeight
                // 
                lblHeight.Anchor = AnchorStyles.Right;
                lblHeight.AutoSize = true;
                lblHeight.Location = new System.Drawing.Point(69, 5);
                lblHeight.Name = Runtime2.ResourceLookup.aas(25290);
                lblHeight.Size = new System.Drawing.Size(37, 15);
                lblHeight.TabIndex = 1;
                lblHeight.Text = Runtime2.ResourceLookup.aas(25310);
                // 
                // widthInput
                // 
                widthInput.BackgroundStyle.Class = Runtime2.ResourceLookup.aas(25328);
                widthInput.Dock = System.Windows.Forms.DockStyle.Fill;
                widthInput.Location = new System.Drawing.Point(3, 3);
                widthInput.MinValue = 1;
                widthInput.Name = Runtime2.ResourceLookup.aas(25418);
                widthInput.ShowUpDown = true;
                widthInput.Size = new System.Drawing.Size(60, 20);
                widthInput.TabIndex = 0;
                widthInput.Value = 1;
                // 
                // lblWidth
                // 
                lblWidth.AutoSize = true;
                lblWidth.Location = new System.Drawing.Point(9, 442);
                lblWidth.Margin = new Padding(9, 6, 3, 3);
                lblWidth.Name = Runtime2.ResourceLookup.aas(25438);
                lblWidth.Size = new System.Drawing.Size(34, 15);
                lblWidth.TabIndex = 3;
                lblWidth.Text = Runtime2.ResourceLookup.aas(25456);
                // 
                // FrmInsertMedia
                // 
                AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                ClientSize = new System.Drawing.Size(421, 516);
                this.Controls.Add(tLPnMain);
                this.MinimumSize = new System.Drawing.Size(335, 295);
                Name = Runtime2.ResourceLookup.aas(25640);
                this.Text = Runtime2.ResourceLookup.aas(25672);
                this.Shown += new System.EventHandler(this.FrmInsertMedia_Shown);
                this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmInsertMedia_FormClosing);
                tLPnMain.ResumeLayout(false);
                tLPnMain.PerformLayout();
                tlpnStreamingUrl.ResumeLayout(false);
                tlpnStreamingUrl.PerformLayout();
                pnlTreeMain.ResumeLayout(false);
                pnlTreeMain.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(tvFiles)).EndInit();
                flowLayoutPanel1.ResumeLayout(false);
                flowLayoutPanel1.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(heightInput)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(mediaFileBindingSource)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(widthInput)).EndInit();
                ResumeLayout(false);
            }
        }

        #endregion

        /// <summary>
        /// Null whenever no tree node holding a MediaFile is selected, because
        /// tvFiles_AfterNodeSelect clears the binding source in that case.
        /// </summary>
        public MediaFile MediaFile { get { return mediaFileBindingSource.DataSource as MediaFile; } }

        /// <summary>
        /// Both radios share this handler, so each set of text boxes is enabled only while its
        /// radio is checked.
        /// </summary>
        private void chkStreaming_CheckChanged(object sender, EventArgs e)
        {
            // With the address radio checked by default, the streaming box starts disabled.
            textBoxX2.Enabled = chkAddressOnTheWeb.Checked;
            textBoxX3.Enabled = chkAddressOnTheWeb.Checked;
            textBoxX1.Enabled = chkStreamingMedia.Checked;
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            if (Runtime2.ResourceLookup.aar(236)) { }
            else{
                // With nothing bound, the click does no checks and sets no fields, so the dialog
                // result comes from the button alone.
                if (MediaFile == null) return;
                // The five file-based types only need a tree selection, and the file itself comes
                // from the node's bound MediaFile. WebContent takes typed text instead, and any
                // other type passes with no checks.
                switch (MediaFile.Type)
                {
                    case EMediaType.Audio:
                    case EMediaType.Flash:
                    case EMediaType.Image:
                    case EMediaType.Video:
                    case EMediaType.ScormPackage:
                        // A selected node whose Tag holds no MediaFile has already cleared the
                        // binding, so this check only has to catch the case with no node selected.
                        if (tvFiles.SelectedNode == null)
                        {
                            MsgManager.Instance.Error(StringResources.PleaseSelectFile, string.Empty);
                            tvFiles.Focus();
                            // Setting DialogResult back to None keeps the modal form open so the
                            // author can correct the input.
                            DialogResult = System.Windows.Forms.DialogResult.None;
                        }
                        break;

                    case EMediaType.WebContent:
                        // Streaming takes precedence over the web address. If neither radio is
                        // checked, the MediaFile is left unchanged.
                        if (chkStreamingMedia.Checked)
                        {
                            if (String.IsNullOrEmpty(textBoxX1.Text.Trim()))
                            {
                                MsgManager.Instance.Error(StringResources.PleaseInsertUrl, string.Empty);
                                textBoxX1.Focus();
                                DialogResult = System.Windows.Forms.DialogResult.None;
                                return;
                            }
                            // For streaming, the whole trimmed URL becomes FileName and ServerURI
                            // is not touched.
                            MediaFile.FileName = textBoxX1.Text.Trim();
                        }
                        else
                        {
                            if (chkAddressOnTheWeb.Checked)
                            {
                                if (String.IsNullOrEmpty(textBoxX2.Text.Trim()))
                                {
                                    MsgManager.Instance.Error(StringResources.PleaseInsertStreamURI, string.Empty);
                                    textBoxX2.Focus();
                                    DialogResult = System.Windows.Forms.DialogResult.None;
                                    return;
                                }
                                if (String.IsNullOrEmpty(textBoxX3.Text.Trim()))
                                {
                                    MsgManager.Instance.Error(StringResources.PleaseInsertStreamName, string.Empty);
                                    textBoxX3.Focus();
                                    DialogResult = System.Windows.Forms.DialogResult.None;
                                    return;
                                }
                                // For a web address, FileName holds the stream name and ServerURI
                                // holds the server, both trimmed.
                                MediaFile.FileName = textBoxX3.Text.Trim();
                                MediaFile.ServerURI = textBoxX2.Text.Trim();
                            }
                        }
                        break;
                }
            }
        }

        private void btnAddMedia_Click(object sender, EventArgs e)
        {
            if (Runtime2.ResourceLookup.aar(240)) { }
            else{ 
            try
            {
                // The picker's filter comes from MediaFile.Filter, and only one file can be chosen
                // at a time.
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = MediaFile.Filter;
                ofd.Multiselect = false;

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // Only the file name is kept, so the copy lands directly in the media folder.
                    // For example, picking a file clip.mp4 in any folder gives the media folder
                    // path plus clip.mp4.
                    FileInfo fi = new FileInfo(ofd.FileName);
                    string dest = Path.Combine(Globals.MediaFolderPath, fi.Name);
                    // A name clash in the media folder warns and reopens the picker. Each retry is
                    // a nested call, so the stack grows until the author picks another name or
                    // cancels.
                    if (File.Exists(dest))
                    {
                        MsgManager.Instance.Warning(StringResources.FileAlreadyExists);
                        // The dialog is disposed before the retry because the return below skips
                        // the dispose at the end.
                        ofd.Dispose();
                        btnAddMedia_Click(sender, e);
                        return;
                    }

                    if (Path.GetDirectoryName(ofd.FileName) != Globals.MediaFolderPath)
                    {
                        if (!Directory.Exists(Globals.MediaFolderPath)) Directory.CreateDirectory(Globals.MediaFolderPath);
                        // Overwrite is allowed here, since an existing destination has already
                        // been rejected above.
                        File.Copy(fi.FullName, dest, true);
                        // The new node is added at the end of the tree but is not selected, so it
                        // is not bound until the author clicks it.
                        tvFiles.Nodes.Add(CreateNode(dest));
                        // Hides the "no files" hint once the tree holds at least one node.
                        label2.Visible = false;
                    }
                }
                // This disposes the dialog on the normal path, whether the author picked a file or
                // cancelled.
                ofd.Dispose();
            }
            catch (Exception ex)
            {
                // Any failure while picking or copying, such as a locked or unreadable source, is
                // reported with its message and full details, and the dialog stays open.
                MsgManager.Instance.Error(ex.Message, ex.ToString());
            }
            }
        }

        /// <summary>
        /// Double-clicking a selected node behaves like pressing Insert, including its validation.
        /// </summary>
        private void tvFiles_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Because PerformClick goes through the Insert button, its DialogResult of OK closes
            // the form unless the checks in btnInsert_Click reset it.
            if (tvFiles.SelectedNode != null)
                btnInsert.PerformClick();
        }

        private void tvFiles_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
        {
            // Nodes without a MediaFile tag clear the binding, so Insert does nothing.
            if (e.Node == null || !(e.Node.Tag is MediaFile))
            {
                mediaFileBindingSource.DataSource = null;
                return;
            }
            // The node's own MediaFile replaces the instance passed to the constructor, so Insert
            // validates and fills the selected file's object, and callers read that same object.
            mediaFileBindingSource.DataSource = e.Node.Tag;
        }

        private void FrmInsertMedia_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The size is saved on every close, including Cancel, and written to disk immediately.
            Settings.Default.MediaDialogSize = Size;
            // The constructor reads this value back the next time the dialog opens.
            Settings.Default.Save();
        }

        private void FrmInsertMedia_Shown(object sender, EventArgs e)
        {
            if (Runtime2.ResourceLookup.aar(244))
            {
                // Pre-selecting the first file gives the tree a selection and keyboard focus as
                // soon as the form appears.
                if (tvFiles.Nodes.Count > 0)
                {
                    tvFiles.SelectedNode = tvFiles.Nodes[0];
                    tvFiles.Focus();
                }
                else
                    if (tvFiles.Visible)
                    {
                        label2.Visible = true;
                        // Centers the hint horizontally over the tree and places its top at
                        // mid-height. For example, with a tree 399 wide at X 0 and a label 126
                        // wide, X = 0 + 199 - 63 = 136.
                        label2.Location = new System.Drawing.Point(
                            tvFiles.Location.X + tvFiles.Width / 2 - label2.Width / 2, tvFiles.Location.Y + tvFiles.Height / 2);
                        label2.BringToFront();
                    }
            }
            
        }

        /// <summary>
        /// The nodes appear in pattern order, and within each pattern in the order
        /// Directory.GetFiles returns them.
        /// </summary>
        private void CreateAllTreeNodes()
        {
            if (Runtime2.ResourceLookup.aar(248))
            {
                // Each semicolon-separated entry is used as a search pattern. A file that matches
                // two patterns is added twice. Directory.GetFiles throws if the media folder does
                // not exist.
                string[] patterns = MediaFile.Extensions.Split(';');
                List<string> files = new List<string>();
                foreach (string pattern in patterns)
                    files.AddRange(Directory.GetFiles(Globals.MediaFolderPath, pattern));

                foreach (string file in files)
                    tvFiles.Nodes.Add(CreateNode(file));
            }
        }

        /// <summary>
        /// This builds the node for one file path and is used both for the initial listing and for
        /// files copied in by btnAddMedia_Click.
        /// </summary>
        private Node CreateNode(string file)
        {
            // The new node takes its media type from the MediaFile currently bound to the dialog,
            // not from the file's extension.
            MediaFile mediaFile = new MediaFile(MediaFile.Type, file);
            Node node = new Node();
            node.Tag = mediaFile;
            // The node's label and icon come from the new MediaFile, so the tree shows whatever
            // FileName and SmallImage return for that path.
            node.Text = mediaFile.FileName;
            node.Image = mediaFile.SmallImage;
            return node;
        }
    }
}
