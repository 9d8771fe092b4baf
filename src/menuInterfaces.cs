/*
 * Shows one menu panel at a time while the game camera orbits a target. setupMenu hides every
 * panel, then turns on the panels for the given id. The camera target is the background when no
 * level is loaded, otherwise the current level's car. Update then circles the game camera around
 * that target each frame. The class also sets Main.instance.showAdvertNow and, for the menu-style
 * screens, switches to the menu music through initBackground.
 */
using UnityEngine;

public class menuInterfaces : MonoBehaviour {

	/// <summary>
	/// Ids accepted by setupMenu. Any other value matches no case, so every panel stays hidden
	/// while this object remains active.
	/// </summary>
	public const int LEVEL_COMPLETED = 0;
	public const int LEVEL_FAILED = 1;
	public const int LEVEL_SELECT = 2;
	public const int MAIN_MENU = 3;
	public const int CONTROL = 4;
	public const int EXITGAME = 5;

	public GameObject levelComplete;
	public GameObject levelFailed;
	public GameObject background;
	public GameObject mainMenu;
	public GameObject controlSelect;
	public GameObject advertsPanel;
	public GameObject exitGame;

	public levelSelectHandler levelSelect;

	Transform lookAt;

	// Use this for initialization
	void Start() {
		
    }

	/// <summary>
	/// Counts level failures across calls, so only every third failure asks for an advert.
	/// </summary>
	int failNum = 0;

	/// <summary>
	/// Setups the interface menu.
	/// </summary>
	/// <param name="id">Int value used to select menu to display.</param>
	public void setupMenu(int id)
	{
		Transform nextLookAt;
		Vector3 newPos;
		if (Main.instance.currentLevel == null) {
			newPos	= background.transform.position + Vector3.forward - Vector3.up * 0.6f;
			nextLookAt = background.transform;
		} else {
			newPos = Main.instance.currentLevel.carControl.transform.position + Vector3.forward * 9f + Vector3.up * 2.4f;
			nextLookAt = Main.instance.currentLevel.carControl.gameObject.transform;
		}

		// The camera jumps to newPos only when the target changes. Repeated calls with the same
		// target leave the orbit running from its current position.
		if(lookAt != nextLookAt)
		{
			lookAt = nextLookAt;
			Main.instance.gameCam.transform.position = newPos;
		} 

		// Every panel is switched off first so that only the panels chosen below remain visible.
		gameObject.SetActive(true);
		levelComplete.SetActive(false);
		levelFailed.SetActive(false);
		background.SetActive(false);
		levelSelect.gameObject.SetActive(false);
		mainMenu.SetActive(false);
		controlSelect.SetActive(false);
		advertsPanel.SetActive(false);
		exitGame.SetActive(false);

		DynamicAds.refreshAdvert();

		switch (id)
		{
			case MAIN_MENU:
				mainMenu.SetActive(true);
				advertsPanel.SetActive(true);
				initBackground();
			break;
			case CONTROL:
				controlSelect.SetActive(true);
				advertsPanel.SetActive(true);
				initBackground();
			break;
			case LEVEL_COMPLETED:
				Main.instance.showAdvertNow = true;
				advertsPanel.SetActive(true);
				levelComplete.SetActive(true);
			break;
			case LEVEL_FAILED:
				failNum++;
				// For example, failures one and two only show the panel. The third sets
				// showAdvertNow and resets the count to zero.
				if(failNum >= 3)
				{
					Main.instance.showAdvertNow = true;
					failNum = 0;
				}
				advertsPanel.SetActive(true);
				levelFailed.SetActive(true);
			break;
			case LEVEL_SELECT:
				Main.instance.showAdvertNow = true;
				levelSelect.gameObject.SetActive(true);
				initBackground();
			break;
			case EXITGAME:
				Main.instance.showAdvertNow = true;
				exitGame.SetActive(true);
				initBackground();
			break;
		}
	}

	/// <summary>
	/// Initialises the main background.
	/// </summary>
	void initBackground()
	{
		Main.instance.swapMusic(Main.instance.menuTune);
		background.SetActive(true);
	}

    // Update is called once per frame
    void Update() {
		// Turns half a degree per frame around the vertical axis through the target, so the orbit
		// speed follows the frame rate.
		if(lookAt)
		{
			Main.instance.gameCam.transform.RotateAround(lookAt.position, Vector3.up, 0.5f);
			Main.instance.gameCam.transform.LookAt(lookAt.position);
		}	
    }
}
