// Stand-in for the RootMotion Final IK plug-in: the RootMotion.FinalIK and RootMotion.Demos
// namespaces, which the game only names in using lines.
namespace RootMotion.FinalIK
{
    internal static class Placeholder { }
}

namespace RootMotion.Demos
{
    internal static class Placeholder { }
}
