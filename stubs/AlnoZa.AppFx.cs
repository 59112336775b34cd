// Stand-in for the maker's AlnoZa.AppFx library, which can't be had: registry value names, the
// subscription file and activation server names, result texts and the activation request.
using System;
using AlnoZa.Utils;

namespace AlnoZa.AppFx
{
    public static class Defs
    {
        /// <summary>
        /// Registry value names of a program.
        /// </summary>
        public enum PN
        {
            CurrentCulture,
            SystemProxyUserName,
            ProxyUserName,
            SystemProxyPassword,
            ProxyPassword,
            SystemProxyAddress,
            ProxyAddress,
            SystemProxyPort,
            ProxyPort,
            RecentlyActivated
        }

        /// <summary>
        /// Registry value names shared by the programs.
        /// </summary>
        public enum CommonPN
        {
            UseProxy
        }
    }

    public static class SubscriptionHelper
    {
        public const string NewSubscriptionFileName = "NewSubscription.dat";
        public const string ActivationAddress = BrareniaUrls.CompanyWwwRoot + "/activation/";

        public static string GetRegistrationResultString(int code)
        {
            if (code == 0)
            {
                return "Your Premium Membership has been activated.";
            }

            return String.Format("Activation failed (error code {0}).", code);
        }
    }

    /// <summary>
    /// Keeps the fields that the activation reads: the key, the hardware id and the product id.
    /// </summary>
    public class ActivationData
    {
        public string sActivationKey;
        public string sHardwareId;
        public string sProductId;

        public ActivationData(string activationKey, string hardwareId, string userEmail, string productId,
            string productVersion, string userName, string comment)
        {
            sActivationKey = activationKey;
            sHardwareId = hardwareId;
            sProductId = productId;
        }
    }
}
