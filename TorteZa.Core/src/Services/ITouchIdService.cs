/*
 * Reports Touch ID access and permission, and whether the device is an iPhone X.
 */
namespace TorteZa.Core.Services
{
    public interface ITouchIdService
    {
        bool HasAccessToTouchId();
        bool HasTouchIdPermissions();
        bool IsIphoneX();
    }
}
