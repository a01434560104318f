// Namespaces that the scripts only import; none of their types is used, so each holds only a
// marker that makes it exist for the compiler.
namespace UnityEngine.UI { internal static class NamespaceMarker { } }
namespace UnityEngine.Networking { internal static class NamespaceMarker { } }
namespace MTransition { internal static class NamespaceMarker { } }
namespace nk_tool { internal static class NamespaceMarker { } }
namespace RzPurchasing { internal static class NamespaceMarker { } }
namespace DarkTonic.MasterAudio { internal static class NamespaceMarker { } }
namespace CreativeSpore.SmartColliders { internal static class NamespaceMarker { } }
