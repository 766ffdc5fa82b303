/*
 * Push-notification setup contract: initialise, take an Android context as object and an external
 * code, expose device id, app ids and tokens, and hold an error message.
 */
namespace TorteZa.Core.Services
{
    public interface IDevicePushNotificationService
    {
        void InitializeNotificationService();

        string NotificationDeviceId { get; }

        string EltevanAppToken { get; }

        string EltevanSenderID { get; }

        void SetContext(object androidContext);

        string EltevanAppId { get; }

        void SetExternalCode(string nici);

        string ErrorInitializeMessage { get; set; }
    }
}
