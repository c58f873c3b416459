// Stand-in for Sony's PlayStation 4 plug-ins: the Sony.NP, SonyPS4 and SonyPS4SavedGames
// namespaces, which the game only names in using lines.
namespace Sony.NP
{
    internal static class Placeholder { }
}

namespace SonyPS4
{
    internal static class Placeholder { }
}

namespace SonyPS4SavedGames
{
    internal static class Placeholder { }
}
