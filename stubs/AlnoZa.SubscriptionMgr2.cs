// Stand-in for the maker's subscription library and its activation server, a licence server that
// can't be had. It always refuses a key as wrong, writes no subscription file, and no key, setting
// or file makes it accept.
using System;
using System.Text;

namespace AlnoZa.SubscriptionMgr2
{
    public class SubscriptionMgr
    {
        /// <summary>
        /// There is no subscription store to open here.
        /// </summary>
        public void open()
        {
        }

        public ActivationResult activateSubscriptionOnServer(string activationAddress, string activationKey,
            string userEmail, string hardwareId, string productId, string productVersion,
            string newSubscriptionFile, string proxyLocation, int proxyPort, string proxyUserName,
            string proxyPassword)
        {
            ActivationResult iActivationResult = new ActivationResult();
            iActivationResult.ErrorCode = 0;
            iActivationResult.ExtendedErrorCode = 0;
            iActivationResult.WebServerActivationState = 0;
            iActivationResult.WebServerActivationInfo = (int)SubscriptionMgrDefs.SActivationInfo.WrongKey;
            return iActivationResult;
        }

        /// <summary>
        /// Packs the hardware id for the subscription request code: Base64 of its UTF-8 bytes.
        /// </summary>
        public string packupHardwareId(string hardwareId)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(hardwareId));
        }
    }

    public class SubscriptionMgrException : Exception
    {
        public int SystemError;
        public int CustomError;
    }

    public class ActivationResult
    {
        public int ErrorCode;
        public int ExtendedErrorCode;
        public int WebServerActivationState;
        public int WebServerActivationInfo;
    }

    public static class SubscriptionMgrDefs
    {
        /// <summary>
        /// What the activation server says of a key it did not activate.
        /// </summary>
        public enum SActivationInfo
        {
            WrongKey = 1,
            HidLimit = 2
        }
    }
}
