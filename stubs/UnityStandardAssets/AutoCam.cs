// Stand-in for Unity's Standard Assets: UnityStandardAssets.Cameras.AutoCam, the follow camera that
// CarCam enables and disables. It only keeps its enabled flag; it moves nothing.
namespace UnityStandardAssets.Cameras
{
    public class AutoCam : UnityEngine.Behaviour
    {
    }
}
