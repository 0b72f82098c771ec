// Stand-ins for the UnityScript runtime namespaces (Boo.Lang, UnityScript.Lang) that the traffic
// light scripts, compiled from UnityScript, import and call nothing from.
namespace Boo.Lang
{
    internal static class Imported
    {
    }
}

namespace UnityScript.Lang
{
    internal static class Imported
    {
    }
}
