/*
 * Shows and hides the rate-us menu, found by name and hidden in Awake, and handles its three
 * buttons: each plays the click sound and calls showAllImagesOfMainMenu on the UIEventListener
 * object, while the like button also opens a store page and sets the Rated preference.
 */
using UnityEngine;

public class RateUsEventListener : MonoBehaviour {

	private GameObject rateUsMenu,clickSound,UIEventListener;

	void Awake()
	{
		clickSound = GameObject.Find("Click");
		rateUsMenu = GameObject.Find("RateMenu");
		UIEventListener = GameObject.Find("UIEventListener");
		rateUsMenu.SetActive(false);
	}

	public void showRateUs()
	{
		rateUsMenu.SetActive(true);
	}

	public void hideRateUs()
	{
		rateUsMenu.SetActive(false);
	}

	public void likeItClicked()
	{
		Music.playButtonSound(clickSound);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app");
		PlayerPrefsX.SetBool("Rated",true);
		UIEventListener.GetComponent<UIClickListener>().showAllImagesOfMainMenu();
	}

	public void feedbackClicked()
	{
		Music.playButtonSound(clickSound);
		UIEventListener.GetComponent<UIClickListener>().showAllImagesOfMainMenu();
	}

	public void notNowClicked()
	{
		Music.playButtonSound(clickSound);
		UIEventListener.GetComponent<UIClickListener>().showAllImagesOfMainMenu();
	}
}
