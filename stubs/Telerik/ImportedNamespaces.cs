// Part of the Telerik stand-in: namespaces that the app imports and uses nothing of.
namespace Com.Telerik.Widget.Legend
{
	internal static class Imported { }
}

namespace Com.Telerik.Widget.Calendar
{
	internal static class Imported { }
}
