/*
 * Describes one media file for the insert dialog and the editor. Setting Type fixes the accepted
 * extensions and the matching file dialog filter, FileName selects the HTML template that
 * GetHtmlCode returns, and Width, Height, ServerURI and PlayerHeight supply the values that
 * callers format into that template. Most setters raise PropertyChanged only when the value
 * actually changes. The Shell32 declarations describe the native file-info call and its structure.
 */
namespace jalteNo.AuthoringTool.Forms
{
    using global::Common;
    using jalteNo.AuthoringTool.Resources;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public class MediaFile : INotifyPropertyChanged
    {
        /// <summary>
        /// Flag values for SHGetFileInfo: request an icon, and choose its small or large size.
        /// </summary>
        private const int SHGFI_ICON = 0x100;
        private const int SHGFI_SMALLICON = 1;
        private const int SHGFI_LARGEICON = 0;
        private PropertyChangedEventHandler propertyChanged;
        private EMediaType type;
        private string filter;
        private string extensions;
        private Image smallImage;
        private Image largeImage;
        private int? width;
        private int? height;
        private string fileName;
        private string serverUri;
        private int playerHeight;

        public MediaFile()
        {
        }

        /// <summary>
        /// A file of the media folder: its name, and for an image its size, which the editor
        /// writes on the inserted tag.
        /// </summary>
        public MediaFile(EMediaType type, string path)
        {
            Type = type;
            // Only the name is kept, not the folder, e.g. C:\Media\clip.mp4 gives clip.mp4.
            FileName = Path.GetFileName(path);
            // Shell32 is absent under Mono, so every file shows the same small icon.
            SmallImage = SystemIcons.Application.ToBitmap();
            if (type == EMediaType.Image)
                using (Image image = Image.FromFile(path))
                {
                    Width = image.Width;
                    Height = image.Height;
                }
        }

        /// <summary>
        /// Declares the Win32 shell call that fills an SHFILEINFO with a file's icon and type name;
        /// CharSet.None marshals strings as ANSI.
        /// </summary>
        [DllImport("Shell32.dll", CharSet=CharSet.None, ExactSpelling=false)]
        public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, int cbFileInfo, uint uFlags);

        public string GetHtmlCode()
        {
            string htmlCode;
            // A null or empty name throws before any lookup.
            if (string.IsNullOrEmpty(this.fileName))
            {
                throw new ArgumentNullException("FileName");
            }
            htmlCode = string.Empty;
            // Lowering the extension makes the match case-insensitive, so CLIP.MP4 picks the movie
            // template; an unknown or missing extension returns an empty string.
            switch (Path.GetExtension(this.fileName).ToLower())
            {
                case ".asx":
                    htmlCode = StaticResources.AsxHtmlCode;
                    break;

                case ".flv":
                    htmlCode = StaticResources.FlashPlayerHtmlCode;
                    break;

                case ".swf":
                    htmlCode = StaticResources.FlashHtmlCode;
                    break;

                // .m4a is grouped with the movie formats here and in the Movie extension list,
                // while .asx, also a Movie extension, gets its own template.
                case ".mp4":
                case ".mov":
                case ".m4a":
                    htmlCode = StaticResources.MovieHtmlCode;
                    break;

                case ".wav":
                    htmlCode = StaticResources.AudioHtmlCode;
                    break;

                case ".mp3":
                    htmlCode = StaticResources.MP3HtmlCode;
                    break;

                case ".jpg":
                case ".gif":
                case ".png":
                case ".bmp":
                    htmlCode = StaticResources.ImageHtmlCode;
                    break;
            }
            return htmlCode;
        }

        public string FileName
        {
            get
            {
                return this.fileName;
            }
            set
            {
                // Assigning the current name raises no event; ServerURI, Filter, Width and Height
                // follow the same rule.
                if (value != this.fileName)
                {
                    this.fileName = value;
                    this.OnPropertyChanged("FileName");
                }
            }
        }

        public string ServerURI
        {
            get
            {
                return this.serverUri;
            }
            set
            {
                if (value != this.serverUri)
                {
                    this.serverUri = value;
                    this.OnPropertyChanged("ServerURI");
                }
            }
        }

        public EMediaType Type
        {
            get
            {
                return this.type;
            }
            set
            {
                // Every assignment sets the field, recomputes Extensions and Filter and raises
                // Type, even when the value is unchanged; ScormPackage maps to *.zip and any type
                // without a case gets no patterns.
                this.type = value;
                switch (value)
                {
                    case EMediaType.Image: Extensions = "*.jpg;*.gif;*.png;*.bmp"; break;
                    case EMediaType.Movie: Extensions = "*.mp4;*.mov;*.m4a;*.asx"; break;
                    case EMediaType.Audio: Extensions = "*.wav;*.mp3"; break;
                    case EMediaType.Flash: Extensions = "*.swf"; break;
                    case EMediaType.FlashMovie: Extensions = "*.flv"; break;
                    case EMediaType.ScormPackage: Extensions = "*.zip"; break;
                    default: Extensions = string.Empty; break;
                }
                // The file dialog's filter lists the same patterns, e.g. "*.swf|*.swf".
                Filter = Extensions.Length == 0 ? string.Empty : Extensions + "|" + Extensions;
                this.OnPropertyChanged("Type");
            }
        }

        public string Filter
        {
            get
            {
                return this.filter;
            }
            set
            {
                if (value != this.filter)
                {
                    this.filter = value;
                    this.OnPropertyChanged("Filter");
                }
            }
        }

        public string Extensions
        {
            get
            {
                return this.extensions;
            }
            // Only the Type setter assigns this, and no change notification is raised for it.
            private set
            {
                this.extensions = value;
            }
        }

        public Image SmallImage
        {
            get
            {
                return this.smallImage;
            }
            set
            {
                // Raises PropertyChanged on every assignment, unlike the change-checked setters.
                this.smallImage = value;
                this.OnPropertyChanged("SmallImage");
            }
        }

        public int? Width
        {
            get
            {
                return this.width;
            }
            set
            {
                if (value != this.width)
                {
                    this.width = value;
                    this.OnPropertyChanged("Width");
                }
            }
        }

        public int? Height
        {
            get
            {
                return this.height;
            }
            set
            {
                if (value != this.height)
                {
                    this.height = value;
                    this.OnPropertyChanged("Height");
                }
            }
        }

        public int PlayerHeight
        {
            get
            {
                // The value is derived from Height: the media height plus 24, e.g. 300 gives 324,
                // or 24 alone when Height is null.
                if (this.height.HasValue)
                {
                    return (this.height.Value + 24);
                }
                return 24;
            }
            set
            {
                if (value != this.playerHeight)
                {
                    this.playerHeight = value;
                    this.OnPropertyChanged("PlayerHeight");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized makes add and remove lock on the instance, so concurrent subscriptions
            // do not lose a delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.propertyChanged = (PropertyChangedEventHandler) Delegate.Combine(this.propertyChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.propertyChanged = (PropertyChangedEventHandler) Delegate.Remove(this.propertyChanged, value);
            }
        }

        private void OnPropertyChanged(string propertyName)
        {
            // No event is raised while there are no subscribers.
            if (this.propertyChanged != null)
            {
                this.propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The sequential ANSI layout matches what the native call writes; the two strings are
        /// fixed-size inline character buffers.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
        public struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x100)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
            public string szTypeName;
        }
    }
}
