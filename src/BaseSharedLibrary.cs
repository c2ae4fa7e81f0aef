using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.ServiceModel;
using System.Xml;

using Android.Content;

namespace MivaDex
{
    /// <summary>
    /// Helpers shared by every screen: the one data format used on the wire (a DataSet written as XML
    /// with its schema, GZip-compressed), value conversion from data rows, the service binding, the
    /// update check and the app language.
    /// </summary>
    public static class BaseSharedLibrary
    {
        public static byte[] CompressObject(DataTable oDataTable)
        {
            // A copy, so the caller's table may belong to another DataSet or have no name.
            DataSet oDataSet = new DataSet();
            oDataSet.Tables.Add(oDataTable.Copy());

            return WriteCompressed(oDataSet);
        }

        public static byte[] CompressObject(DataSet oDataSet)
        {
            return WriteCompressed(oDataSet.Copy());
        }

        /// <summary>
        /// The DataSet inside the bytes, or null when the bytes are null or not that format.
        /// </summary>
        public static object DecompressObject(byte[] Data)
        {
            if (Data == null || Data.Length == 0)
            {
                return null;
            }

            try
            {
                using (MemoryStream oMemoryStream = new MemoryStream(Data))
                using (GZipStream oGZipStream = new GZipStream(oMemoryStream, CompressionMode.Decompress))
                {
                    DataSet oDataSet = new DataSet();
                    oDataSet.ReadXml(oGZipStream, XmlReadMode.ReadSchema);
                    return oDataSet;
                }
            }
            catch (Exception)
            {
                // Not GZip, not XML, or XML that is not a DataSet with its schema.
                return null;
            }
        }

        /// <summary>
        /// The credential every service call but login carries: one row with the employee, the
        /// session and the culture the replies should be written in.
        /// </summary>
        public static byte[] GenerateCredential(Credential oCredential)
        {
            Language oLanguage = oCredential.CurrentLanguage ?? LanguageList()[0];

            DataTable oDataTable = new DataTable("Credential");
            oDataTable.Columns.Add("EmployeeId", typeof(Guid));
            oDataTable.Columns.Add("MobileSessionId", typeof(Guid));
            oDataTable.Columns.Add("LanguageCulture", typeof(string));

            DataRow oRow = oDataTable.NewRow();
            oRow["EmployeeId"] = oCredential.EmployeeId;
            oRow["MobileSessionId"] = oCredential.MobileSessionId;
            oRow["LanguageCulture"] = oLanguage.CultureName;
            oDataTable.Rows.Add(oRow);

            return CompressObject(oDataTable);
        }

        public static string ConvertString(object oValue)
        {
            if (oValue == null || oValue == DBNull.Value)
            {
                return string.Empty;
            }

            return Convert.ToString(oValue);
        }

        /// <summary>
        /// Accepts a Guid, its text, or a Java object holding either (a button's Tag).
        /// </summary>
        public static Guid ConvertGuid(object oValue)
        {
            if (oValue is Java.Lang.Object)
            {
                oValue = Cast((Java.Lang.Object)oValue) ?? oValue.ToString();
            }

            if (oValue == null || oValue == DBNull.Value)
            {
                return Guid.Empty;
            }

            if (oValue is Guid)
            {
                return (Guid)oValue;
            }

            Guid oGuid;
            if (Guid.TryParse(oValue.ToString(), out oGuid))
            {
                return oGuid;
            }

            return Guid.Empty;
        }

        public static int ConvertInt(object oValue)
        {
            if (oValue == null || oValue == DBNull.Value)
            {
                return 0;
            }

            try
            {
                return Convert.ToInt32(oValue, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                return 0;
            }
            catch (InvalidCastException)
            {
                return 0;
            }
            catch (OverflowException)
            {
                return 0;
            }
        }

        public static bool ConvertBool(object oValue)
        {
            if (oValue == null || oValue == DBNull.Value)
            {
                return false;
            }

            string Text = oValue as string;
            if (Text != null)
            {
                bool Result;
                if (bool.TryParse(Text.Trim(), out Result))
                {
                    return Result;
                }

                int Number;
                return int.TryParse(Text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out Number) && Number != 0;
            }

            try
            {
                return Convert.ToBoolean(oValue, CultureInfo.InvariantCulture);
            }
            catch (InvalidCastException)
            {
                return false;
            }
        }

        public static DateTime ConvertDateTime(object oValue)
        {
            if (oValue == null || oValue == DBNull.Value)
            {
                return DateTime.MinValue;
            }

            if (oValue is DateTime)
            {
                return (DateTime)oValue;
            }

            DateTime Result;
            string Text = oValue.ToString();
            if (DateTime.TryParse(Text, CultureInfo.InvariantCulture, DateTimeStyles.None, out Result) || DateTime.TryParse(Text, CultureInfo.CurrentCulture, DateTimeStyles.None, out Result))
            {
                return Result;
            }

            return DateTime.MinValue;
        }

        public static decimal ConvertDecimal(object oValue)
        {
            if (oValue == null || oValue == DBNull.Value)
            {
                return 0m;
            }

            try
            {
                return Convert.ToDecimal(oValue, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                return 0m;
            }
            catch (InvalidCastException)
            {
                return 0m;
            }
            catch (OverflowException)
            {
                return 0m;
            }
        }

        /// <summary>
        /// Timeout in seconds for open, send and receive: 30 for an ordinary call, login and the
        /// session check ask for 60. Replies may carry employee photos, so the message size and
        /// reader quotas are not limited.
        /// </summary>
        public static BasicHttpBinding CreateBasicHttp(int Timeout = 30)
        {
            BasicHttpBinding oBinding = new BasicHttpBinding(BasicHttpSecurityMode.None);
            oBinding.OpenTimeout = TimeSpan.FromSeconds(Timeout);
            oBinding.SendTimeout = TimeSpan.FromSeconds(Timeout);
            oBinding.ReceiveTimeout = TimeSpan.FromSeconds(Timeout);
            oBinding.MaxReceivedMessageSize = int.MaxValue;
            oBinding.MaxBufferSize = int.MaxValue;
            oBinding.ReaderQuotas = XmlDictionaryReaderQuotas.Max;

            return oBinding;
        }

        /// <summary>
        /// True only when the server's version parses and is newer than the client's. Missing
        /// parts count as 0, so "1.0" and "1.0.0.0" are the same version.
        /// </summary>
        public static bool IsUpdate(string ClientVersion, string ServerVersion)
        {
            Version oClientVersion;
            Version oServerVersion;

            if (!Version.TryParse((ServerVersion ?? string.Empty).Trim(), out oServerVersion) || !Version.TryParse((ClientVersion ?? string.Empty).Trim(), out oClientVersion))
            {
                return false;
            }

            return FullVersion(oServerVersion) > FullVersion(oClientVersion);
        }

        public static List<Language> LanguageList()
        {
            List<Language> oLanguageList = new List<Language>();
            oLanguageList.Add(new Language { Name = "English", LanguageCode = "en", CountryCode = "US", CultureName = "en-US" });
            oLanguageList.Add(new Language { Name = "Bahasa Indonesia", LanguageCode = "in", CountryCode = "ID", CultureName = "id-ID" });

            return oLanguageList;
        }

        /// <summary>
        /// The language whose codes Login saved, else the first of the list.
        /// </summary>
        public static Language GetCurrentLanguage(Context oContext)
        {
            ISharedPreferences oPreferences = oContext.GetSharedPreferences("LanguageInformation", FileCreationMode.Private);
            string LanguageCode = oPreferences.GetString("LanguageCode", string.Empty);
            string CountryCode = oPreferences.GetString("CountryCode", string.Empty);

            List<Language> oLanguageList = LanguageList();
            foreach (Language oLanguage in oLanguageList)
            {
                if (oLanguage.LanguageCode == LanguageCode && oLanguage.CountryCode == CountryCode)
                {
                    return oLanguage;
                }
            }

            return oLanguageList[0];
        }

        /// <summary>
        /// Applies the current language to the context's resources and to the thread's culture.
        /// </summary>
        public static Language SetupLanguage(Context oContext)
        {
            Language oLanguage = GetCurrentLanguage(oContext);

            Android.Content.Res.Configuration oConfiguration = oContext.Resources.Configuration;
            oConfiguration.SetLocale(new Java.Util.Locale(oLanguage.LanguageCode, oLanguage.CountryCode));
            oContext.Resources.UpdateConfiguration(oConfiguration, oContext.Resources.DisplayMetrics);

            CultureInfo oCultureInfo = new CultureInfo(oLanguage.CultureName);
            System.Threading.Thread.CurrentThread.CurrentCulture = oCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = oCultureInfo;

            return oLanguage;
        }

        /// <summary>
        /// The .NET item behind a Java object (a Spinner's SelectedItem), or null.
        /// </summary>
        public static object Cast(Java.Lang.Object oObject)
        {
            Android.Runtime.JavaObject oJavaObject = oObject as Android.Runtime.JavaObject;
            if (oJavaObject == null)
            {
                return null;
            }

            return oJavaObject.Instance;
        }

        /// <summary>
        /// DateTime columns are written without a zone, so a clock time reads back as it was sent,
        /// whatever the zones of the phone and the server.
        /// </summary>
        static byte[] WriteCompressed(DataSet oDataSet)
        {
            foreach (DataTable oDataTable in oDataSet.Tables)
            {
                foreach (DataColumn oColumn in oDataTable.Columns)
                {
                    if (oColumn.DataType == typeof(DateTime) && oColumn.DateTimeMode == DataSetDateTime.UnspecifiedLocal)
                    {
                        oColumn.DateTimeMode = DataSetDateTime.Unspecified;
                    }
                }
            }

            using (MemoryStream oMemoryStream = new MemoryStream())
            {
                using (GZipStream oGZipStream = new GZipStream(oMemoryStream, CompressionLevel.Optimal))
                {
                    oDataSet.WriteXml(oGZipStream, XmlWriteMode.WriteSchema);
                }

                return oMemoryStream.ToArray();
            }
        }

        static Version FullVersion(Version oVersion)
        {
            return new Version(oVersion.Major, oVersion.Minor, Math.Max(oVersion.Build, 0), Math.Max(oVersion.Revision, 0));
        }
    }
}
