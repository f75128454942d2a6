/*
 * Drives the title and menu scene as a state machine over MenuState. Each mouse-up raycasts and
 * acts on the hit collider's name: most buttons start the current screen's FadeScreen exit, set
 * its NextScreen to the screen to show, play the button's sound at the sfx volume and switch
 * state, and the FadeScreen subclasses finish the hand-off when the animation ends. Escape goes
 * back one level per press, or opens the quit prompt from the start screen. In Option, the option
 * screen's per-frame logic runs through UpdateCall; in every other state its handles ease back to
 * their start.
 */
using UnityEngine;

public enum MenuState
{
	Start,
	Menu,
	Option,
	Quit,
	Collection,
	PlayGame,
}

public class MenuController : MonoBehaviour 
{
	public GameObject StartScreen;
	public GameObject MainMenu;
	public GameObject Option;
	public GameObject APScreen;
	public GameObject QuitGame;
	
	/// <summary>
	/// state decides which Escape branch runs and whether OptionScreen gets UpdateCall, so every
	/// transition must set it to match the screen being shown.
	/// </summary>
	public MenuState state;
	
	public Transform targetCamera;
	private Vector3 moveCamera;
	
	public float clampCamera = 0.1f;	
	
	private OptionScreen os;
	
	public LunarDisPlayAds facebookPage;
	
	private void Awake()
	{
		// The banner is shown only when the ad singleton exists.
		if(LunarAdmob.cur != null)
	    {
	        LunarAdmob.cur.ShowBanner();
	    }
		
		// Sets the time scale back to 1 so the menu animates even if it was left at 0.
		Time.timeScale = 1;
		// os is cached here, in Awake, because Update uses it every frame.
		os = Option.GetComponent<OptionScreen>();
		GameData.LoadOption();
	}
	
	private void Start()
	{
		// The value set in the inspector is replaced by a scene lookup by name; Escape and QuitNo
		// both use it.
		QuitGame = GameObject.Find("QuitGame");
	}
	
	private void Update() 
	{	
		InputHandle();
		EscapeButton();	
		if(state == MenuState.Option)
		{
			os.UpdateCall();
		}
		else
		{
			os.LerpCrowStart();
		}
	}
	
	private void CheckEnableAds()
	{
		
	}
	
	private void CheckDisableAds()
	{
		
	}
	
	private void InputHandle()
	{
		if(Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;			
			if(Physics.Raycast(ray, out hit))
			{
				if(hit.collider.name == "touch_to_start")
				{
					// While the quit prompt is open, touch_to_start is ignored, so the title stays
					// in place behind the prompt.
					if(state == MenuState.Quit) return;
					StartScreen.GetComponent<FadeScreen>().Play();
					state = MenuState.Menu;
					hit.collider.audio.volume = GameData.sfx;
					hit.collider.audio.Play();
				}
				else if(hit.collider.name == "PlayGame")
				{
					MainMenu.GetComponent<FadeScreen>().Play();
					// MenuScript loads the SelectStage scene instead of rewinding when NextScreen
					// has that name, so this assignment is what starts the game.
					MainMenu.GetComponent<FadeScreen>().NextScreen = GameObject.Find("SelectStage");
					hit.collider.audio.volume = GameData.sfx;
					hit.collider.audio.Play();
					state = MenuState.PlayGame;
				}
				else if(hit.collider.name == "Option")
				{
					MainMenu.GetComponent<FadeScreen>().Play();
					MainMenu.GetComponent<FadeScreen>().NextScreen = Option;
					state = MenuState.Option;
					// Resetting time makes the handles ease to crowStart for maxTime before they
					// follow their targets.
					os.time = 0;
					hit.collider.audio.volume = GameData.sfx;
					hit.collider.audio.Play();
				}
				else if(hit.collider.name == "Collection")
				{
					MainMenu.GetComponent<FadeScreen>().Play();
					MainMenu.GetComponent<FadeScreen>().NextScreen = APScreen;
					state = MenuState.Collection;
					hit.collider.audio.volume = GameData.sfx;
					hit.collider.audio.Play();
				}
				else if(hit.collider.name == "BackOption")
				{
					// Leaving by this button saves the options, as Escape does.
					GameData.SaveOption();
					Option.GetComponent<FadeScreen>().Play();
					Option.GetComponent<FadeScreen>().NextScreen = MainMenu;
					state = MenuState.Menu;
					hit.collider.audio.volume = GameData.sfx;
					hit.collider.audio.Play();
				}
				else if(hit.collider.name == "Back")
				{
					APScreen.GetComponent<FadeScreen>().Play();
					APScreen.GetComponent<FadeScreen>().NextScreen = MainMenu;
					state = MenuState.Menu;
					hit.collider.audio.volume = GameData.sfx;
					hit.collider.audio.Play();
				}
				else if(hit.collider.name == "BackCredit")
				{
					Option.GetComponent<OptionScreen>().ExitCredit();
					hit.collider.audio.volume = GameData.sfx;
					hit.collider.audio.Play();
				}
				else if(hit.collider.name == "Facebook")
				{
					// This only opens the URL: state does not change and no sound plays.
					Application.OpenURL(facebookPage.url);
				}				
				else if(hit.collider.name == "QuitYes")
				{
					Application.Quit();
				}
				else if(hit.collider.name == "QuitNo")
				{
					// Returns to Start and fades the prompt out; QuitYes exits the application
					// instead.
					state = MenuState.Start;
					iTweenEvent.GetEvent(QuitGame, "FadeOut").Play();
				}
			}
		}
	}
	
	private void EscapeButton()
	{
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			// From Start, Escape opens the quit prompt instead of quitting. In the Quit and
			// PlayGame states Escape does nothing.
			if(state == MenuState.Start)
			{
				state = MenuState.Quit;
				iTweenEvent.GetEvent(QuitGame, "FadeIn").Play();
			}
			else if(state == MenuState.Menu)
			{
				MainMenu.GetComponent<FadeScreen>().Play();
				MainMenu.GetComponent<FadeScreen>().NextScreen = StartScreen;
				
				state = MenuState.Start;
			}
			else if(state == MenuState.Option)
			{
				// While credits are showing, Escape closes only the credits and stays in Option.
				if(Option.GetComponent<OptionScreen>().showCredit)
				{
					Option.GetComponent<OptionScreen>().ExitCredit();
					return;
				}
				GameData.SaveOption();
				// Stops any tween running on the camera before the Option screen plays its exit.
				iTween.Stop(Camera.main.gameObject);
				Option.GetComponent<FadeScreen>().Play();
				Option.GetComponent<FadeScreen>().NextScreen = MainMenu;
				state = MenuState.Menu;
			}
			else if(state == MenuState.Collection)
			{
				APScreen.GetComponent<FadeScreen>().Play();
				APScreen.GetComponent<FadeScreen>().NextScreen = MainMenu;
				state = MenuState.Menu;
			}
		}
	}
}
