/*
 * Supplies a device identifier and an advertising identifier as strings.
 */
namespace TorteZa.Core.Services
{
    public interface INotificationDeviceInfoService
    {
        string GetDeviceId();
        string GetAdvertisingId();
    }
}
