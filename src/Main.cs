using UnityEngine;

public class Main : MonoBehaviour {

	public static Main instance;

	public Camera gameCam;
	public menuInterfaces menu;
	public AudioSource music;
	public AudioClip menuTune;
	public levelHandler currentLevel;
	public bool showAdvertNow;

	void Awake() {
		instance = this;
	}

	void Start() {
		menu.setupMenu(menuInterfaces.MAIN_MENU);
	}

	/// <summary>
	/// Plays the tune, unless it is the one already on.
	/// </summary>
	public void swapMusic(AudioClip tune)
	{
		if(music.clip != tune)
		{
			music.clip = tune;
			music.Play();
		}
	}
}
