// Stands in for Fido2Xamarin's IFidoLibrary (the FIDO2 client library the app signs with its
// biometrics): the calls the app makes to register this device with the bank's FIDO server, list
// and remove the registered devices, and approve or reject an operation. The platform registers
// the implementation, which talks to the phone's authenticator.
using System.Threading.Tasks;
using Fido2Xamarin.Models;

namespace Fido2Xamarin
{
    public interface IFidoLibrary
    {
        Task<StatusResponse> ValidateToken(MakeCredentialOptions options);

        Task<StatusResponse> Register(MakeCredentialOptions options);

        Task<MaximumNumberOfDevicesResponse> GetMaximumNumberOfDevices(MakeCredentialOptions options);

        Task<EnrolledDevicesResponse> ListEnrolledDevices(MakeCredentialOptions options);

        Task<StatusResponse> RemoveEnrolledDevice(MakeCredentialOptions options, Device device);

        Task<DeviceIsEnrrolledResponse> DeviceIsEnrrolled(MakeCredentialOptions options);

        Task AssertionOptions(MakeCredentialOptions options);

        Task<StatusResponse> MakeAssertion(MakeCredentialOptions options, string metadata);

        Task<StatusResponse> CancelFidoFlow(MakeCredentialOptions options, string metadata);
    }
}
