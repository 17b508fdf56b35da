/*
 * Keeps a small set of licensing settings in a per-machine, per-assembly isolated storage file,
 * XML-serialized and DES-encrypted. The static Default property lazily loads and caches one shared
 * instance, and Save writes that cached instance back, so the usual order is to read Default,
 * change its properties, then call Save. Only the public read-write properties LicenseKey,
 * LicenseInfo and FirstStart take part in serialization.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System;
using System.IO.IsolatedStorage;
using Common;
using System.Xml.Serialization;

namespace jalteNo.AuthoringTool.DataLayer
{
    [Serializable]
    public class IsolatedStorageSettings
    {
        private const string ISOLATED_FILE_NAME = "ATSettings.xml";

        private string licenseKey;
        private uint licenseInfo;
        private DateTime firstStart;
        /// <summary>
        /// Shared cache filled on the first read of Default; Save writes this object, not the
        /// instance Save is called on.
        /// </summary>
        private static IsolatedStorageSettings defaultIsolatedStorageSettings;

        /// <summary>
        /// Used as both DES key and IV by Save and Default, so a file can only be read back with
        /// exactly the same bytes.
        /// </summary>
        private static byte[] bytes = Encoding.ASCII.GetBytes("CHANGEME");

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to deserialize the file.
        /// </summary>
        public IsolatedStorageSettings()
        {
        }

        public void Save()
        {
            try
            {
                // If Default has never been read the cache is null and nothing is written.
                if (defaultIsolatedStorageSettings != null)
                {
                    // store
                    using (IsolatedStorageFile store =
                        IsolatedStorageFile.GetStore(IsolatedStorageScope.Assembly | IsolatedStorageScope.Machine, null, null))
                    {
                        // store file
                        using (IsolatedStorageFileStream fileStream =
                            new IsolatedStorageFileStream(ISOLATED_FILE_NAME, FileMode.Create, store))
                        {
                            // encryption                        
                            DESCryptoServiceProvider cryptic = new DESCryptoServiceProvider();
                            // FileMode.Create above replaces any earlier file; disposing the
                            // CryptoStream flushes the final padded block before the file stream
                            // closes, so the nesting of these using blocks matters.
                            using (CryptoStream cryptoStream =
                                new CryptoStream(fileStream, cryptic.CreateEncryptor(bytes, bytes), CryptoStreamMode.Write))
                            {
                                // serializer
                                XmlSerializer serializer =
                                   new XmlSerializer(defaultIsolatedStorageSettings.GetType());
                                serializer.Serialize(cryptoStream, defaultIsolatedStorageSettings);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Failures are logged and swallowed, so a caller cannot tell whether the save
                // succeeded.
                string message = "Unable to save isolated storage file: " + exception.ToString();
                LogError.WriteLog(message);
                LogError.WriteLogToFile(message);
            }
        }

        /// <summary>
        /// Loads the file from file storeage
        /// </summary>
        public static IsolatedStorageSettings Default
        {
            get
            {
                try
                {
                    if (defaultIsolatedStorageSettings == null)
                    {
                        // store
                        using (IsolatedStorageFile store =
                            IsolatedStorageFile.GetStore(IsolatedStorageScope.Assembly | IsolatedStorageScope.Machine, null, null))
                        {
                            // A missing file is not an error: the load is skipped and the finally
                            // block supplies a fresh instance.
                            string[] files = store.GetFileNames(ISOLATED_FILE_NAME);
                            if (files.Length > 0)
                            {
                                // store file
                                using (IsolatedStorageFileStream fileStream =
                                    new IsolatedStorageFileStream(ISOLATED_FILE_NAME, FileMode.Open, store))
                                {
                                    // encryption                        
                                    DESCryptoServiceProvider cryptic = new DESCryptoServiceProvider();
                                    using (CryptoStream cryptoStream =
                                        new CryptoStream(fileStream, cryptic.CreateDecryptor(bytes, bytes), CryptoStreamMode.Read))
                                    {
                                        // serializer
                                        XmlSerializer serializer =
                                           new XmlSerializer(typeof(IsolatedStorageSettings));
                                        // Decryption and deserialization happen as the reader
                                        // pulls bytes, so a wrong key or damaged file surfaces
                                        // here as an exception caught below.
                                        using (TextReader textReader =
                                            new StreamReader(cryptoStream))
                                        {
                                            // deserialize
                                            defaultIsolatedStorageSettings =
                                                (IsolatedStorageSettings)serializer.Deserialize(textReader);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    LogError.WriteLog(e.ToString());
                    LogError.WriteLogToFile(e.ToString());
                }
                finally
                {
                    // Runs on every read, including after a caught exception, so Default never
                    // returns null; after a failed load the empty instance is cached and a later
                    // Save overwrites the unreadable file with it.
                    defaultIsolatedStorageSettings = defaultIsolatedStorageSettings ?? new IsolatedStorageSettings();
                }
                return defaultIsolatedStorageSettings;
            }
        }

        public string LicenseKey
        {
            get { return licenseKey; }
            set { licenseKey = value; }
        }

        public uint LicenseInfo
        {
            get { return licenseInfo; }
            set { licenseInfo = value; }
        }

        public DateTime FirstStart
        {
            get { return firstStart; }
            set { firstStart = value; }
        }
    }
}
