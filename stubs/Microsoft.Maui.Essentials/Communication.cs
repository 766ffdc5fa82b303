// Stands in for the Android half of Microsoft.Maui.ApplicationModel.Communication
// (Microsoft.Maui.Essentials): this host has no dialer, so the number asked for is recorded in the
// app folder's requests.log.
namespace Microsoft.Maui.ApplicationModel.Communication;

public static class PhoneDialer
{
    public static void Open(string number) => AppFolder.Record("PhoneDialer.Open", number);
}
