// Stand-in: the phone namespaces that here-built files import without using anything from them.
// Each holds one internal marker so that the namespace exists.

namespace System.Windows.Controls { internal static class NamespaceMarker { } }
namespace System.Windows.Ink { internal static class NamespaceMarker { } }
namespace System.Windows.Media.Animation { internal static class NamespaceMarker { } }
namespace Microsoft.Phone.Controls { internal static class NamespaceMarker { } }
namespace Microsoft.Devices { internal static class NamespaceMarker { } }
