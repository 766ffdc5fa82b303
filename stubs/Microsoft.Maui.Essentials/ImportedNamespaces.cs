// Stands in for three namespaces of Microsoft.Maui.Controls and Microsoft.Maui.Core that a few
// files import and use nothing of (Controls, Controls.Shapes, Platform). Those packages bring the
// real Microsoft.Maui.Essentials, which clashes with this stand-in, so only the names are declared.
namespace Microsoft.Maui.Controls
{
    internal static class Imported { }
}

namespace Microsoft.Maui.Controls.Shapes
{
    internal static class Imported { }
}

namespace Microsoft.Maui.Platform
{
    internal static class Imported { }
}
