// Stand-in for Unity's WWW (a real HTTP GET through System.Net.Http) and the UNET base classes
// (UnityEngine.Networking), which here run as ordinary behaviours: nothing is sent over a network.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : YieldInstruction
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly Task<string> request;

        public WWW(string url)
        {
            request = Task.Run(async () =>
            {
                try { return await client.GetStringAsync(url); }
                catch (Exception e) { error = e.Message; return ""; }
            });
        }
        public bool isDone { get { return request.IsCompleted; } }
        public string error { get; private set; }
        public string text { get { return request.Result; } }
    }

    public static class Network
    {
        public static Object Instantiate(Object prefab, Vector3 position, Quaternion rotation, int group) { return Object.Instantiate(prefab, position, rotation); }
    }
}

namespace UnityEngine.Networking
{
    public class NetworkWriter { }
    public class NetworkReader { }
    public class NetworkBehaviour : MonoBehaviour
    {
        public virtual bool OnSerialize(NetworkWriter writer, bool initialState) { return false; }
        public virtual void OnDeserialize(NetworkReader reader, bool initialState) { }
    }
}
