/*
 * Main-menu handlers toggle between the menu buttons and a settings panel and flip two persisted
 * on/off preferences. The preferences are stored as the strings "True" and "False" in PlayerPrefs.
 * Each toggle swaps the visible on/off button, replays its animation from the start, and saves the
 * preferences immediately.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class LiveMenu : MonoBehaviour {
	public AsyncOperation Loading;
	public AudioClip buttonClick;
	public GameObject loadingImg;
	public GameObject menuBtns;
	public GameObject storeGrafix;
	public GameObject storeCam;
	public GameObject playerCam;
	public GameObject LoadingBarFG;
	public GameObject previousbtn;
	public GameObject letsAttackAnim;
	public int storyImgCount;

	//---------------Setting Panel-----------//

	public GameObject SettingButton;
	public GameObject MoreButton;
	public GameObject ShareButton;

	public GameObject SoundButton;
	public GameObject MusicButton;
	public GameObject SoundButtonoff;
	public GameObject MusicButtonoff;

	public GameObject settingPanel;
	//---------------------------------//
	public virtual  void Settings (  ) {
		menuBtns.SetActive(false);
		settingPanel.SetActive(true);
	}

	/// <summary>
	/// Closing also activates playerCam, although Settings leaves it unchanged.
	/// </summary>
	public virtual  void SettingsClose (  ) {
		menuBtns.SetActive(true);
		playerCam.SetActive(true);
		settingPanel.SetActive(false);
	}
	/// <summary>
	/// This method flips the "MusicOn" key; any value other than "True", or a missing key, counts
	/// as off. The click plays only in the branch that turns the key off, because the else branch
	/// runs only when the key is not "True". Setting normalizedTime to 0 and speed to 1 before Play
	/// makes the animation restart on every press.
	/// </summary>
	public virtual  void sound (  ) {
		if(PlayerPrefs.GetString("MusicOn") == "True")
		{
			if(PlayerPrefs.GetString("MusicOn") == "True")
				GetComponent<AudioSource>().PlayOneShot(buttonClick, 0.1F);
			SoundButton.SetActive(false);
			SoundButtonoff.SetActive(true);
			SoundButtonoff.GetComponent<Animation>()["SoundAnim"].normalizedTime = 0.0F;
			SoundButtonoff.GetComponent<Animation>()["SoundAnim"].speed = 1;
			SoundButtonoff.GetComponent<Animation>().Play("SoundAnim");
			PlayerPrefs.SetString("MusicOn", "False");
			PlayerPrefs.Save();
		}
		else
		{
			if(PlayerPrefs.GetString("MusicOn") == "True")
				GetComponent<AudioSource>().PlayOneShot(buttonClick, 0.1F);
			SoundButton.SetActive(true);
			SoundButtonoff.SetActive(false);
			SoundButton.GetComponent<Animation>()["SoundAnim"].normalizedTime = 0.0F;
			SoundButton.GetComponent<Animation>()["SoundAnim"].speed = 1;
			SoundButton.GetComponent<Animation>().Play("SoundAnim");
			PlayerPrefs.SetString("MusicOn", "True");
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// This method flips the "SoundOn" key, but whether the click plays still depends on "MusicOn",
	/// not on the key being changed.
	/// </summary>
	public virtual  void music (  ) {
		if(PlayerPrefs.GetString("SoundOn") == "True")
		{
			if(PlayerPrefs.GetString("MusicOn") == "True")
				GetComponent<AudioSource>().PlayOneShot(buttonClick, 0.1F);
			MusicButton.SetActive(false);
			MusicButtonoff.SetActive(true);
			MusicButtonoff.GetComponent<Animation>()["MusicAnim"].normalizedTime = 0.0F;
			MusicButtonoff.GetComponent<Animation>()["MusicAnim"].speed = 1;
			MusicButtonoff.GetComponent<Animation>().Play("MusicAnim");
			PlayerPrefs.SetString("SoundOn", "False");
			PlayerPrefs.Save();
		}
		else
		{
			if(PlayerPrefs.GetString("MusicOn") == "True")
				GetComponent<AudioSource>().PlayOneShot(buttonClick, 0.1F);
			MusicButton.SetActive(true);
			MusicButtonoff.SetActive(false);
			MusicButton.GetComponent<Animation>()["MusicAnim"].normalizedTime = 0.0F;
			MusicButton.GetComponent<Animation>()["MusicAnim"].speed = 1;
			MusicButton.GetComponent<Animation>().Play("MusicAnim");
			PlayerPrefs.SetString("SoundOn", "True");
			PlayerPrefs.Save();
		}
	}

	public virtual  void Main (  ) {
		
	}
}
