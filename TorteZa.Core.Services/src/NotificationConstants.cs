/*
 * Settings for push notifications: a notification-hub listen connection string and hub name, and
 * paired development and production app tokens, app ids and Android sender ids. It also holds the
 * screens, icons, colour, tag and service base addresses used when notifications are shown.
 */
namespace TorteZa.Core.Services
{
    public static class NotificationConstants
    {
        /// <summary>
        /// Being const, these values are copied into every assembly that reads them, so a change
        /// needs those assemblies rebuilt.
        /// </summary>
        public const string ListenConnectionString = "Endpoint=sb://notifications-hub.example/;"
                    + "SharedAccessKeyName=DefaultListenSharedAccessSignature;"
                    + "SharedAccessKey=<SHARED_ACCESS_KEY>";

        public const string NotificationHubName = "Alertas";

        #region [ Indigital Constanst]

        public const string AppTokenTalvotixV2Dev = "<APP_TOKEN_DEV>";
        public const string AppTokenTalvotixProd = "<APP_TOKEN_PROD>";

        public const string BancaMovilDevAppId = "<APP_ID_DEV>";
        public const string BancaMovilAppId = "<APP_ID_PROD>";

        public const string AndroidTalvotixV2SenderID = "<SENDER_ID_DEV>";
        public const string AndroidTalvotixProdSenderID = "<SENDER_ID_PROD>";

        public const bool ExternalApps = true;

        /// <summary>
        /// Fully qualified view type name held as a string, so renaming that view breaks it without
        /// a build error.
        /// </summary>
        public const string MainActivity = "torteza.droid.views.NotificationsDeeplinkView";
        public const string BigIconName = "icon_talvotix_onboarding";
        public const string SmallIconName = "icon_notification";
        public const string SmallIconColor = "#FFFFFF";
        /// <summary>
        /// Like MainActivity, a type name held as a string that does not follow renames.
        /// </summary>
        public const string IosRootController = "torteza.touch.views.homepublic.HomePublicV2View";
        public const string IosBigIconName = "AppIcons";
        public const string IosSmallIconName = "icon_notification";

        public const string TAG_GENERAL = "001";

        public const string URL_DEVICE_API = "https://device-api.push.example/v1";
        public const string URL_INAPP_API = "https://device-api.push.example/v2";
        public const string URL_INBOX_API = "https://inbox-api.push.example/v1";

        #endregion
    }
}
