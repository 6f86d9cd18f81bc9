using UnityEngine;

/// <summary>
/// Crowd audio plays only when music is not muted.
/// </summary>
public class audioScriptForAudience : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		if(!PlayerPrefsX.GetBool("music"))
			this.gameObject.audio.Play();

	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
