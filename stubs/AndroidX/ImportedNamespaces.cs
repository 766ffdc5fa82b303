// Part of the AndroidX stand-in: namespaces that the app imports and uses nothing of.
namespace AndroidX.Biometric
{
}

namespace AndroidX.PercentLayout.Widget
{
}

namespace AndroidX.AppCompat.Content.Res
{
}
