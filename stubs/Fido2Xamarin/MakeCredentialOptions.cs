// Stands in for Fido2Xamarin's MakeCredentialOptions: who asks (the user and this device), with
// which token, against which server and in which signature flow.
namespace Fido2Xamarin
{
    public class MakeCredentialOptions
    {
        public MakeCredentialOptions(string userId, string deviceName, string token, string serverUrl, string flowId, string deviceId)
        {
            UserId = userId;
            DeviceName = deviceName;
            Token = token;
            ServerUrl = serverUrl;
            FlowId = flowId;
            DeviceId = deviceId;
        }

        public string UserId { get; }

        public string DeviceName { get; }

        public string Token { get; }

        public string ServerUrl { get; }

        public string FlowId { get; }

        public string DeviceId { get; }
    }
}
