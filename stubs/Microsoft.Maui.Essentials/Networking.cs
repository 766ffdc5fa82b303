// Stands in for the Android half of Microsoft.Maui.Networking (Microsoft.Maui.Essentials). The
// files that import this namespace call nothing of it; the network counts as always there.
namespace Microsoft.Maui.Networking;

public static class Connectivity
{
}
