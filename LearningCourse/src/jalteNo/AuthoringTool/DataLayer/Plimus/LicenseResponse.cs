/*
 * Reads a licensing reply document from a path or URI into a LicenseResponse holding a status,
 * days until expiry and a use count. GetResponse fills only the fields whose elements are present
 * and parse, leaving the constructor's ERROR_INVALIDKEY status and zero numbers otherwise; a
 * WebException is logged and rethrown, while any other failure is logged and yields null.
 */
using System;
using System.Net;
using System.Xml;
using System.Xml.Serialization;
using Common;
namespace jalteNo.AuthoringTool.DataLayer.Plimus
{
    public enum EStatus
    {
        ERROR_INVALIDKEY,
        ERROR_INVALIDPRODUCT,
        ERROR_EXPIREDKEY,
        ERROR_INVALIDMACHINE,
        ERROR_MAXCOUNT,
        SUCCESS
    }

    [Serializable]
    [XmlRoot("plimus_licensing_response")]
    public sealed class LicenseResponse
    {
        public LicenseResponse()
        {
            Status = EStatus.ERROR_INVALIDKEY;
        }

        public static LicenseResponse GetResponse(string path)
        {
            LicenseResponse response;
            try
            {
                response = new LicenseResponse();
                // Get cached request and processes
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, external resources such as DTDs referenced by the document are
                // not fetched.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(path);
                // Get status
                XmlNode statusNode = xmlDoc.SelectSingleNode("/plimus_licensing_response/status");
                // Enum.IsDefined with a string is case-sensitive, so only an exact name such as
                // SUCCESS passes even though Parse below ignores case; an unknown or empty status
                // keeps ERROR_INVALIDKEY.
                if (statusNode != null && Enum.IsDefined(typeof(EStatus), statusNode.InnerText))
                {
                    response.Status = (EStatus)Enum.Parse(typeof(EStatus), statusNode.InnerText, true);
                }
                // Get days
                XmlNode daysNode = xmlDoc.SelectSingleNode("/plimus_licensing_response/days_till_expiration");
                if (daysNode != null)
                {
                    // Text that does not parse, e.g. "ten", leaves DaysTillExpiration at 0, not
                    // Int32.MinValue, since the property is only set on success.
                    int value = Int32.MinValue;
                    bool success = Int32.TryParse(daysNode.InnerText, out value);
                    if (success)
                    {
                        response.DaysTillExpiration = value;
                    }
                }
                // Get count
                XmlNode countNode = xmlDoc.SelectSingleNode("/plimus_licensing_response/use_count");
                if (countNode != null)
                {
                    uint value = 0;
                    // UInt32.TryParse rejects negative text such as "-1", leaving UseCount at 0.
                    bool success = UInt32.TryParse(countNode.InnerText, out value);
                    if (success)
                    {
                        response.UseCount = value;
                    }
                }
            }
            catch (WebException webException)
            {
                LogError.WriteLog(webException.ToString());
                LogError.WriteLogToFile(webException.ToString());
                response = null;
                throw;
            }
            catch (Exception e)
            {
                LogError.WriteLog(e.ToString());
                LogError.WriteLogToFile(e.ToString());
                response = null;
            }
            return response;
        }

        [XmlElement("status")]
        public EStatus Status { get; set; }

        [XmlElement("days_till_expiration")]
        public int DaysTillExpiration { get; set; }

        [XmlElement("use_count")]
        public uint UseCount { get; set; }
    }
}
