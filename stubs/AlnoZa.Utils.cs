// Stand-in for the maker's AlnoZa.Utils library, which can't be had: registry and folder access,
// the disk id, culture helpers and the company's web addresses.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using Mono.Unix;
using Mono.Unix.Native;

namespace AlnoZa.Utils
{
    public static class Regedit
    {
        public static string ReadString(bool localMachine, string key, string name, string defaultValue)
        {
            object value = Read(localMachine, key, name);
            return value == null ? defaultValue : value.ToString();
        }

        public static int ReadInt(bool localMachine, string key, string name, int defaultValue)
        {
            object value = Read(localMachine, key, name);
            return value == null ? defaultValue : Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        public static void WriteValue(bool localMachine, string key, string name, object value)
        {
            using (RegistryKey regKey = GetRoot(localMachine).CreateSubKey(key))
            {
                regKey.SetValue(name, value);
            }
        }

        private static object Read(bool localMachine, string key, string name)
        {
            using (RegistryKey regKey = GetRoot(localMachine).OpenSubKey(key))
            {
                return regKey == null ? null : regKey.GetValue(name);
            }
        }

        /// <summary>
        /// False is the current user, true the local machine.
        /// </summary>
        private static RegistryKey GetRoot(bool localMachine)
        {
            return localMachine ? Registry.LocalMachine : Registry.CurrentUser;
        }
    }

    public static class FileUtils
    {
        public enum BrareniaFolderType
        {
            AppData
        }

        /// <summary>
        /// The company's folder under the user's application data, plus subFolder; created when
        /// missing.
        /// </summary>
        public static string GetBrareniaPath(BrareniaFolderType folderType, string subFolder = "")
        {
            string sPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "Brarenia", subFolder);
            Directory.CreateDirectory(sPath);
            return sPath;
        }
    }

    public static class SysUtils
    {
        /// <summary>
        /// Stands in for the disk's serial number, which a device gives: the id of the filesystem
        /// that holds the path, or of the root when the path is empty.
        /// </summary>
        public static ulong GetDiskSerialNumber(string path)
        {
            Statvfs stat;
            if (Syscall.statvfs(String.IsNullOrEmpty(path) ? "/" : path, out stat) != 0)
            {
                UnixMarshal.ThrowExceptionForLastError();
            }

            return stat.f_fsid;
        }
    }

    public static class LocaleUtils
    {
        public static bool IsSupportedCulture(string cultureName)
        {
            if (String.IsNullOrEmpty(cultureName))
            {
                return false;
            }

            try
            {
                CultureInfo.GetCultureInfo(cultureName);
                return true;
            }
            catch (CultureNotFoundException)
            {
                return false;
            }
        }

        /// <summary>
        /// {0} is the current UI culture's name, or its two-letter language when fullName is
        /// false; {1} is the id.
        /// </summary>
        public static string FormatBrareniaStringWithCultureName(string template, bool fullName, int id)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            return String.Format(template, fullName ? culture.Name : culture.TwoLetterISOLanguageName, id);
        }
    }

    public static class NetUtils
    {
        /// <summary>
        /// Kept as an int in the registry.
        /// </summary>
        public enum ProxyConfiguration
        {
            NoProxy,
            SystemProxy,
            ManualProxy
        }

        public static void OpenStoreUrl()
        {
            Process.Start(BrareniaUrls.StoreUrl);
        }
    }

    public static class BrareniaUrls
    {
        public const string CompanyWwwRoot = "http://www.brarenia.com";
        public const string CompanyRedirectUrlTemplate = CompanyWwwRoot + "/redirect/?lang={0}&id={1}";
        public const string StoreUrl = CompanyWwwRoot + "/store/";
    }
}
