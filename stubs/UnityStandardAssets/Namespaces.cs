// Stand-in for Unity's Standard Assets: the UnityStandardAssets.CrossPlatformInput and
// UnityStandardAssets.ImageEffects namespaces, which the game only names in using lines.
namespace UnityStandardAssets.CrossPlatformInput
{
    internal static class Placeholder { }
}

namespace UnityStandardAssets.ImageEffects
{
    internal static class Placeholder { }
}
