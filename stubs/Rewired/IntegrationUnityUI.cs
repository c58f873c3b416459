// Stand-in for the Rewired input plug-in: the Rewired.Integration.UnityUI namespace, which the game
// only names in a using line.
namespace Rewired.Integration.UnityUI
{
    internal static class Placeholder { }
}
