/*
 * Holds two editor hooks: a one-shot timer handler that checks the license key against a license
 * service and keeps a counter of failed checks in isolated storage, and the media insertion path
 * that maps a media kind to a type, shows the insert dialog and writes the chosen file into the
 * pinEdit control, either as an image or as HTML from the file's template.
 */
using System;

namespace EditorIntegration
{
    using Common;
    using jalteNo.AuthoringTool.DataLayer;
    using jalteNo.AuthoringTool.DataLayer.Plimus;
    using jalteNo.AuthoringTool.Forms;
    using Pintexx.Components.Desktop.pinEdit;
    using System.Timers;
    using System.Windows.Forms;

    internal class EditorMediaHelper
    {
        internal static void OnLicenseTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // Only a System.Timers.Timer sender is handled; it is stopped and closed first, so the
            // check runs once per timer.
            System.Timers.Timer timer1 = sender as System.Timers.Timer;
            if (timer1 != null)
            {
                timer1.Stop();
                timer1.Close();
                if (Licensing.LicenseChecker.IsLicenseKeyValid())
                {
                    string text2 = IsolatedStorageSettings.Default.LicenseKey;
                    // The request carries three values in this order: the fixed identifier, the
                    // stored license key and the product label.
                    string text1 = string.Format("<req><license id=\"{0}\"/><product idx=\"{1}\"/><user sn=\"{2}\"/></req>", "mc_14174", text2, Licensing.LicenseChecker.GetProductLabel());
                    LicenseResponse response1 = null;
                    try
                    {
                        response1 = LicenseResponse.GetResponse(text1);
                    }
                    catch
                    {
                        // Any exception from the request is treated like an unsuccessful response,
                        // so it also increments the counter.
                        response1 = null;
                    }
                    if ((response1 != null) && (response1.Status == EStatus.SUCCESS))
                    {
                        // A successful response resets LicenseInfo to 0; an error status, a failed
                        // request or an invalid key each add 1, and the Save call that follows
                        // persists the value.
                        IsolatedStorageSettings.Default.LicenseInfo = 0;
                    }
                    else
                    {
                        IsolatedStorageSettings.Default.LicenseInfo += 1;
                    }
                }
                else
                {
                    IsolatedStorageSettings.Default.LicenseInfo++;
                }
                IsolatedStorageSettings.Default.Save();
            }
        }

        internal static void InsertMedia(object sender, string mediaKind)
        {
            ShowInsertMediaDialog(sender, mediaKind);
        }

        private static void ShowInsertMediaDialog(object sender, string mediaKind)
        {
            pinEditWinFormControl control = sender as pinEditWinFormControl;
            if (control != null)
            {
                // Kinds other than the five listed stay Undefined, and the method then does
                // nothing.
                EMediaType type = EMediaType.Undefined;
                switch (mediaKind)
                {
                    case "Image":
                        type = EMediaType.Image;
                        break;

                    case "Movie":
                        type = EMediaType.Movie;
                        break;

                    case "Audio":
                        type = EMediaType.Audio;
                        break;

                    case "Flash":
                        type = EMediaType.Flash;
                        break;

                    case "FlashMovie":
                        type = EMediaType.FlashMovie;
                        break;
                }
                MediaFile mediaFile = new MediaFile { Type = type, Filter = string.Empty };
                if (mediaFile.Type != EMediaType.Undefined)
                {
                    FrmInsertMedia insertMediaForm = new FrmInsertMedia(mediaFile);
                    Uri mediaFolderUri = new Uri(Globals.ContentFolderPath + @"\Dateien\");
                    // This editor command runs before the dialog opens and passes pinEdit the
                    // media folder's absolute file URI for its link insertion.
                    control.Execute("EditMode(true);Data(\"Insert_A_HREF\",\"" + mediaFolderUri.AbsoluteUri + "__PINEDIT__\");Fkt(\"D_Insert_A_HREF\")");
                    if (insertMediaForm.ShowDialog() == DialogResult.OK)
                    {
                        // Flash movies keep the bare file name; every other type is prefixed with
                        // the Dateien folder, e.g. clip.mp4 becomes Dateien/clip.mp4.
                        string mediaPath = (insertMediaForm.MediaFile.Type != EMediaType.FlashMovie) ? ("Dateien/" + insertMediaForm.MediaFile.FileName) : insertMediaForm.MediaFile.FileName;
                        switch (insertMediaForm.MediaFile.Type)
                        {
                            case EMediaType.Image:
                                Uri imageUri = new Uri(mediaFolderUri, mediaPath);
                                mshtml.HTMLImgClass image = control.EditAddImage(imageUri.AbsoluteUri) as mshtml.HTMLImgClass;
                                // Images are inserted as an img element sized from the dialog's
                                // MediaFile, so Width and Height must have values here or .Value
                                // throws.
                                image.width = insertMediaForm.MediaFile.Width.Value;
                                image.height = insertMediaForm.MediaFile.Height.Value;
                                break;

                            default:
                                string htmlCode = insertMediaForm.MediaFile.GetHtmlCode();
                                // The type's template receives path, width, height, server URI and
                                // player height as placeholders 0 to 4; GetHtmlCode throws when
                                // the file name is empty.
                                htmlCode = string.Format(htmlCode, mediaPath, insertMediaForm.MediaFile.Width, insertMediaForm.MediaFile.Height, insertMediaForm.MediaFile.ServerURI, insertMediaForm.MediaFile.PlayerHeight);
                                control.EditInsertHtml(htmlCode);
                                break;
                        }
                        control.EditInsertText(string.Empty);
                    }
                }
            }
        }
    }
}
