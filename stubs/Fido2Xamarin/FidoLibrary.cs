// Stands in for Fido2Xamarin's IFidoLibrary as it answers on a phone with no FIDO authenticator:
// no credential is held or can be made here, so this device is not enrolled, no device is listed,
// none may be added, and registering, removing, approving or rejecting does not go through.
using System.Collections.Generic;
using System.Threading.Tasks;
using Fido2Xamarin.Models;

namespace Fido2Xamarin
{
    public class FidoLibrary : IFidoLibrary
    {
        static Task<StatusResponse> NotDone() => Task.FromResult(new StatusResponse { status = false });

        public Task<StatusResponse> ValidateToken(MakeCredentialOptions options) => NotDone();

        public Task<StatusResponse> Register(MakeCredentialOptions options) => NotDone();

        public Task<MaximumNumberOfDevicesResponse> GetMaximumNumberOfDevices(MakeCredentialOptions options) =>
            Task.FromResult(new MaximumNumberOfDevicesResponse { maximumNumberOfDevices = 0 });

        public Task<EnrolledDevicesResponse> ListEnrolledDevices(MakeCredentialOptions options) =>
            Task.FromResult(new EnrolledDevicesResponse { devices = new List<Device>() });

        public Task<StatusResponse> RemoveEnrolledDevice(MakeCredentialOptions options, Device device) => NotDone();

        public Task<DeviceIsEnrrolledResponse> DeviceIsEnrrolled(MakeCredentialOptions options) =>
            Task.FromResult(new DeviceIsEnrrolledResponse { isEnrrolled = false });

        public Task AssertionOptions(MakeCredentialOptions options) => Task.CompletedTask;

        public Task<StatusResponse> MakeAssertion(MakeCredentialOptions options, string metadata) => NotDone();

        public Task<StatusResponse> CancelFidoFlow(MakeCredentialOptions options, string metadata) => NotDone();
    }
}
