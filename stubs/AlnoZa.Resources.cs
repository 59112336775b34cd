// Stand-in for the maker's AlnoZa.Resources library, which can't be had: the English texts of
// the Premium Membership window.
namespace AlnoZa.Resources
{
    public static class CommonData
    {
        public const string Activate = "Activate";
        public const string EnterActivationKey = "Enter activation key:";
        public const string BuyNow = "Buy now";
        public const string GoTo = "Go to {0}";
        public const string ShowSubscriptionRequestCode = "Show subscription request code";
        public const string RegistrationIsComplete = "Registration is complete";
        public const string RegLimitExceeded = "This activation key has been used on too many computers.";
        public const string WrongActivationKey = "The activation key is wrong. Please check it and try again.";
        public const string PremiumMembership = "Premium Membership";
        public const string SubscriptionRequestCode = "Subscription request code";
        public const string CopyItToClipboard = "Copy it to the clipboard?";
        public const string OrderPremiumSub = "Order Premium Membership";
    }
}
