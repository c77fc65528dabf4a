// Stand-in for the Unity engine's Application: the player settings and the device's state, which the host sets.
namespace UnityEngine
{
	public enum RuntimePlatform { IPhonePlayer, Android }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static string version = "";
		public static string productName = "";
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		public static void OpenURL(string url) => Debug.Log("[Application] OpenURL " + url);
	}
}
