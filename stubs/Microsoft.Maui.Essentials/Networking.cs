// Stands in for the Android half of Microsoft.Maui.Networking (Microsoft.Maui.Essentials): the
// network counts as always there.
namespace Microsoft.Maui.Networking;

public enum NetworkAccess
{
    Unknown,
    None,
    Local,
    ConstrainedInternet,
    Internet
}

public static class Connectivity
{
    public static NetworkAccess NetworkAccess => NetworkAccess.Internet;
}
