// Part of the Lottie stand-in: namespaces that the app imports and uses nothing of.
namespace Com.Airbnb.Lottie.Parser.Moshi
{
	internal static class Imported { }
}
