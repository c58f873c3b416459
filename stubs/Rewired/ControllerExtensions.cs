// Stand-in for the Rewired input plug-in: the Rewired.ControllerExtensions namespace, with the
// DualShock 4 extension whose light bar colour is kept (not shown) so it can be read back.
namespace Rewired.ControllerExtensions
{
    public abstract class ControllerExtension
    {
    }

    public sealed class DualShock4Extension : ControllerExtension
    {
        /// <summary>The last colour given to SetLightColor.</summary>
        public UnityEngine.Color lightColor { get; private set; }

        public void SetLightColor(UnityEngine.Color color)
        {
            lightColor = color;
        }
    }
}
