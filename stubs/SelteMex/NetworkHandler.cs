// Stand-in for the ad SDK's NetworkHandler: no ad server answers here, so each call tells its
// delegate that it failed.
using UnityEngine;

namespace SelteMex
{
	public class NetworkHandler
	{
		PELDERIXNetworkHandlerDelegate handlerDelegate;

		public NetworkHandler(PELDERIXNetworkHandlerDelegate handlerDelegate)
		{
			this.handlerDelegate = handlerDelegate;
		}

		internal void getConfig(string packageName)
		{
			Debug.Log("NetworkHandler: config call for " + packageName + " failed: no ad server");
			handlerDelegate.NetworkCallFailure("no ad server");
		}
	}
}
