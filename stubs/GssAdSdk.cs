// Stand-in for the cross-promotion ad SDK, not rebuilt: with no ad server here, every request for the
// ad configuration is answered through the handler's NetworkCallFailure.
using UnityEngine;

namespace GssAdSdk
{
	public abstract class GSSNetworkHandlerDelegate : MonoBehaviour
	{
		public abstract void NetworkCallSuccess(string data);
		public abstract void NetworkCallFailure(string errorMsg);
	}

	public class NetworkHandler
	{
		GSSNetworkHandlerDelegate handler;
		public NetworkHandler(GSSNetworkHandlerDelegate handler) { this.handler = handler; }

		internal void Request(string what)
		{
			Debug.Log("GssAdSdk request " + what);
			handler.NetworkCallFailure("no ad server");
		}
	}

	public static class MelrovikAds
	{
		public const string ScreenOrientation_Landscape = "landscape";
		public static bool melrovikAdsSdk_initialized;

		public static void setConfig(bool isAppVersion, string package, string appName, string version, NetworkHandler handler, string orientation)
		{
			Debug.Log("MelrovikAds.setConfig " + package + " " + appName + " " + version + " " + orientation);
			handler.Request("ad configuration of " + package);
		}

		public static void init(string data)
		{
			Debug.Log("MelrovikAds.init " + (data ?? "null"));
			melrovikAdsSdk_initialized = true;
		}
	}

	/// <summary>The promoted app's link: empty, as no configuration arrives.</summary>
	public static class MiniADdIcon_script
	{
		public static string miniicon_url = "";
	}
}
