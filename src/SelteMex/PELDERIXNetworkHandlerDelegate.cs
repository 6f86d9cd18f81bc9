/*
 * Abstract base component whose subclasses receive either a network call's error message or its
 * returned data.
 */
using UnityEngine;

namespace SelteMex
{
	public abstract class PELDERIXNetworkHandlerDelegate : MonoBehaviour
	{
		public abstract void NetworkCallFailure(string errorMsg);
		
		public abstract void NetworkCallSuccess(string data);
	}
}
