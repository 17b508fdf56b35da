/*
 * Dialog that lets the user either continue the trial or register with a key shaped like
 * AAAA-AAAA-AAAA. The constructor disables the trial option once the trial has expired and fills
 * the remaining days into its label. On OK, the trial choice closes with OK while the trial still
 * runs. The key choice sends a request built from a settings URL format; on success it stores the
 * key in isolated storage settings and closes with OK. Failures show an error and keep the dialog
 * open, and Escape closes it without setting OK.
 */
namespace jalteNo.AuthoringTool.Forms
{
    using System;
    using System.Windows.Forms;
    using LearningCourse.Controls;
    using DevComponents.DotNetBar.Controls;
    using Common.MessageManager;
    using jalteNo.AuthoringTool.DataLayer;
    using jalteNo.AuthoringTool.DataLayer.Plimus;
    using System.Net;
    using System.ComponentModel;
    using System.Globalization;
    using Licensing;
    using Notifications;

    public class FrmLicense : FormBase
    {
        #region Variables
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private DevComponents.DotNetBar.ButtonX ButtonOk;
        private CheckBoxX _rbLicenseFile;
        private CheckBoxX _rbLicenseTrial;
        private MaskedTextBoxAdv _txtLicense;
        #endregion


        public FrmLicense()
        {
            InitializeComponent();
            this.AcceptButton = this.ButtonOk;
            this.Text = Resources.StringResources.ApplicationName;

            // Each "A" position requires an alphanumeric character, and MaskFull later checks that
            // all twelve are filled before any request goes out.
            _txtLicense.Mask = "AAAA-AAAA-AAAA";

            // The designer checks the trial option by default, so an expired trial must switch the
            // selection to the key option as well as disable the trial option.
            if (LicenseChecker.IsTrialExpired())
            {
                _rbLicenseTrial.Enabled = false;
                _rbLicenseFile.Checked = true;
            }
            // The label's {0} placeholder receives the remaining day count; for example, 12 gives
            // "expires in: 12 days".
            this._rbLicenseTrial.Text = string.Format(_rbLicenseTrial.Text, LicenseChecker.RemainingTrialDays());
        }
        private void FrmLicense_Shown(object sender, System.EventArgs e)
        {
            // Focus goes to whichever option is checked when the form first appears.
            if (_rbLicenseFile.Checked)
            {
                _rbLicenseFile.Focus();
            }
            else if (_rbLicenseTrial.Checked)
                _rbLicenseTrial.Focus();
        }        

        private void FrmLicense_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is on, so Escape reaches this handler even while a child control has
            // focus.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                this.Close();
        }

        private void ButtonOk_Click(object sender, System.EventArgs e)
        {
            // If validation of enabled children fails, the click does nothing.
            if (this.ValidateChildren(ValidationConstraints.Enabled))
            {
                // An expired trial falls through to the key branch, which runs only when the key
                // option is checked; otherwise the click has no effect.
                if (_rbLicenseTrial.Checked && !LicenseChecker.IsTrialExpired())
                {
                    DialogResult = DialogResult.OK;
                }
                else if (_rbLicenseFile.Checked)
                {
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // TextMaskFormat includes literals, so the key sent and stored keeps its
                        // dashes.
                        string key = _txtLicense.Text;
                        if (_txtLicense.MaskFull)
                        {
                            // The fixed code, the key and the product label are passed as format
                            // arguments 0, 1 and 2 of the settings URL.
                            string url = string.Format(Settings.Default.LicenseRequestUrl, "PLI44988", key, LicenseChecker.GetProductLabel());
                            LicenseResponse license = LicenseResponse.GetResponse(url);
                            if (license != null)
                            {
                                switch (license.Status)
                                {
                                    case EStatus.SUCCESS:

                                        // Update License Key
                                        IsolatedStorageSettings.Default.LicenseKey = key;
                                        // The new key is stored with LicenseInfo reset to 0, and
                                        // both are persisted before the dialog closes with OK.
                                        IsolatedStorageSettings.Default.LicenseInfo = 0;
                                        IsolatedStorageSettings.Default.Save();
                                        this.DialogResult = DialogResult.OK;
                                        WarningNotifier.ShowWarning(Resources.StringResources.ApplicationRegisteredSuccessfully,5);
                                        break;

                                    // A key rejected for this machine gets its own message; every
                                    // other status and a null response report an invalid key.
                                    case EStatus.ERROR_INVALIDMACHINE:
                                        MsgManager.Instance.Error(Resources.StringResources.LicenseKeyInvalidMachine, Resources.StringResources.LicenseKeyInvalidMachine);
                                        break;

                                    default:
                                        MsgManager.Instance.Error(Resources.StringResources.InvalidLicenseKey, Resources.StringResources.InvalidLicenseKey);
                                        break;
                                }
                            }
                            else
                                MsgManager.Instance.Error(Resources.StringResources.InvalidLicenseKey, Resources.StringResources.InvalidLicenseKey);
                        }
                        else
                            MsgManager.Instance.Error(Resources.StringResources.InvalidLicenseKey, Resources.StringResources.InvalidLicenseKey);
                    }
                    catch (WebException)
                    {
                        // A WebException shows the could-not-connect message, while any other
                        // exception shows its message along with its full text.
                        MsgManager.Instance.Error(Resources.StringResources.LicenseKeyCouldNotConnectToServer,
                        Resources.StringResources.LicenseKeyCouldNotConnectToServer);
                    }
                    catch (Exception exc)
                    {
                        MsgManager.Instance.Error(exc.Message, exc.ToString());
                    }
                    finally
                    {
                        // The wait cursor is restored whether the request succeeds, fails or
                        // throws.
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
        }

        private void License_CheckedChanged(object sender, EventArgs e)
        {
            // The key box is editable with a white background only while the key option is
            // checked; otherwise it is read-only and grey, as in its designer defaults.
            if (_rbLicenseFile.Checked)
            {
                _txtLicense.BackColor= System.Drawing.Color.White;
                _txtLicense.ReadOnly = false;
            }
            else 
            {
                _txtLicense.ReadOnly = true;
                this._txtLicense.BackColor = System.Drawing.Color.Gainsboro;
            }
        }

        #region Autogenerated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }
        #endregion
        
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonOk = new DevComponents.DotNetBar.ButtonX();
            this._rbLicenseFile = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this._rbLicenseTrial = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this._txtLicense = new DevComponents.DotNetBar.Controls.MaskedTextBoxAdv();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.ButtonOk, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this._rbLicenseFile, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._rbLicenseTrial, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this._txtLicense, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 8);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(309, 173);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // ButtonOk
            // 
            this.ButtonOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ButtonOk.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ButtonOk.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.ButtonOk.Location = new System.Drawing.Point(231, 147);
            this.ButtonOk.Name = "ButtonOk";
            this.ButtonOk.Size = new System.Drawing.Size(75, 23);
            this.ButtonOk.TabIndex = 3;
            this.ButtonOk.Text = "&OK";
            this.ButtonOk.Click += new System.EventHandler(this.ButtonOk_Click);
            // 
            // _rbLicenseFile
            // 
            this._rbLicenseFile.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            // 
            // 
            // 
            this._rbLicenseFile.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this._rbLicenseFile.BackgroundStyle.WordWrap = true;
            this._rbLicenseFile.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this._rbLicenseFile.Location = new System.Drawing.Point(3, 11);
            this._rbLicenseFile.Name = "_rbLicenseFile";
            this._rbLicenseFile.Size = new System.Drawing.Size(303, 21);
            this._rbLicenseFile.TabIndex = 0;
            this._rbLicenseFile.Text = "&Register the application with the license key:";
            this._rbLicenseFile.CheckedChanged += new System.EventHandler(this.License_CheckedChanged);
            // 
            // _rbLicenseTrial
            // 
            this._rbLicenseTrial.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this._rbLicenseTrial.Checked = true;
            this._rbLicenseTrial.CheckState = System.Windows.Forms.CheckState.Checked;
            this._rbLicenseTrial.CheckValue = "False";
            this._rbLicenseTrial.Location = new System.Drawing.Point(3, 92);
            this._rbLicenseTrial.Name = "_rbLicenseTrial";
            this._rbLicenseTrial.Size = new System.Drawing.Size(303, 42);
            this._rbLicenseTrial.TabIndex = 2;
            this._rbLicenseTrial.Text = "Continue using the &trial version (expires in: {0} days).";
            // 
            // _txtLicense
            // 
            this._txtLicense.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._txtLicense.BackColor = System.Drawing.Color.Gainsboro;
            // 
            // 
            // 
            this._txtLicense.BackgroundStyle.Class = "TextBoxBorder";
            this._txtLicense.Culture = new System.Globalization.CultureInfo("");
            this._txtLicense.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this._txtLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._txtLicense.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this._txtLicense.Location = new System.Drawing.Point(45, 38);
            this._txtLicense.Name = "_txtLicense";
            this._txtLicense.ReadOnly = true;
            this._txtLicense.Size = new System.Drawing.Size(219, 23);
            this._txtLicense.TabIndex = 1;
            this._txtLicense.Text = "";
            this._txtLicense.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this._txtLicense.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            // 
            // FrmLicense
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(325, 189);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "FrmLicense";
            this.Shown += new System.EventHandler(this.FrmLicense_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmLicense_KeyDown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
