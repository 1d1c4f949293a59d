using UnityEngine;
using UnityEngine.UI;


public class MenuScript : MonoBehaviour {

	public Camera menuCamera;
	public Camera mainCamera;
	public Game g;

	//button comp references
	//just for turning the comps off/on
	public Button StartButton;
	public Button HelpButton;
	public Button posQuit; //positive/negative choice
	public Button negQuit;

	public Text helpText;
	public Text quitPrompt;   //prompt to quit

	public GameObject player1;
	public GameObject player2;
	public GameObject tooltip;

	public GameObject markers;

	private int state;
	private int started;
	private enum menu_state {wait = 0, //0
		disappear, //1
		mainMenu, //2
		helpMenu, //3
		askQuit}; //4

	public RawImage helpBack;


	// Use this for initialization
	public void Start() {

		reset();
	}

	// Update is called once per frame
	void Update() {

		if (Input.GetKeyDown("escape") && started == 0) {
			state = (int) menu_state.mainMenu;
		}
		if (Input.GetKeyDown("escape") && started == 1) {
			state = (int) menu_state.askQuit;
		}

		switch (state) {
			case (int) menu_state.disappear: //lose all your objects once you start game
				StartButton.gameObject.SetActive(false);
				player1.SetActive(true);
				player2.SetActive(true);
				tooltip.SetActive(true);
				markers.SetActive(true);
				HelpButton.gameObject.SetActive(false);
				helpText.gameObject.SetActive(false);
				posQuit.gameObject.SetActive(false);
				negQuit.gameObject.SetActive(false);
				quitPrompt.gameObject.SetActive(false);
				helpBack.gameObject.SetActive(false);
				helpBack.color = new Color(0f, 0f, 0f, 0f);
			  state = (int) menu_state.wait;
			  break;
			case (int) menu_state.helpMenu:
				StartButton.gameObject.SetActive(false);
				HelpButton.gameObject.SetActive(false);
				helpText.gameObject.SetActive(true);
				helpBack.gameObject.SetActive(true);
				helpBack.color = new Color(0.2f, 0.3f, 0.4f, 1.0f);
				posQuit.gameObject.SetActive(false);
				negQuit.gameObject.SetActive(false);
				quitPrompt.gameObject.SetActive(false);
				player1.SetActive(false);
				player2.SetActive(false);
				tooltip.SetActive(false);
				markers.SetActive(false);
				state = (int) menu_state.wait;
				break;
			case (int) menu_state.mainMenu:
				StartButton.gameObject.SetActive(true);
				HelpButton.gameObject.SetActive(true);
				helpText.gameObject.SetActive(false);
				helpBack.gameObject.SetActive(false);
				helpBack.color = new Color(0f, 0f, 0f, 0f);
				posQuit.gameObject.SetActive(false);
				negQuit.gameObject.SetActive(false);
				quitPrompt.gameObject.SetActive(false);
				player1.SetActive(false);
				player2.SetActive(false);
				tooltip.SetActive(false);
				markers.SetActive(false);
				state = (int)menu_state.wait;
			break;
			case (int) menu_state.wait:
				break;
				
			case (int) menu_state.askQuit: //menu prompt for asking quit
				StartButton.gameObject.SetActive(false);
				HelpButton.gameObject.SetActive(false);
				helpText.gameObject.SetActive(false);
				helpBack.gameObject.SetActive(false);
				helpBack.color = new Color(0f, 0f, 0f, 0f);
				posQuit.gameObject.SetActive(true);
				negQuit.gameObject.SetActive(true);
				quitPrompt.gameObject.SetActive(true);
				player1.SetActive(false);
				player2.SetActive(false);
				tooltip.SetActive(false);
				markers.SetActive(false);
				state = (int)menu_state.wait;
				break;

		}
		          
	}

	public void reset() {
		state = (int) menu_state.mainMenu;
		started = 0;

	}
	public void promptQuit() {
		state = (int)menu_state.askQuit;
	}

	public void startButtonTriggered() {
		menuCamera.enabled = false;
		mainCamera.enabled = true;
		started = 1;
		g.hardReset();
		state = (int) menu_state.disappear;
	}

	public void quitButtonTriggered(int i) {
		if (i == 0) { //abort, back to the game
			state = (int) menu_state.disappear;
		} else { //quit
			#if UNITY_EDITOR
			UnityEditor.EditorApplication.isPlaying = false;
			#endif
			Application.Quit ();
		}
	}

	public void helpButtonTriggered() {
		state = (int) menu_state.helpMenu;
	}
}
