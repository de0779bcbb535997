/*
 * Treats the Android back key (Escape) as a small state machine keyed by escapeCount, which means
 * different things in the Start scene and in a level. Other scripts set escapeCount: Complete sets
 * it to 2 after a win, and GUIComponent sets it to 3 when the app is paused. The next press then
 * does the matching step. In a level, 0 pauses, 3 resumes, 1 closes the shop and 2 returns to the
 * Start scene.
 */
using UnityEngine;

public enum AndroidKeyOfScene { Start, Main }

public class AndroidKey : MonoBehaviour {

	public AndroidKeyOfScene androidKeyOfScene;
	public UIButtonPlayAnimation quitAni;
	public UITweener shopTweener;
	public JoystickCompent joystickCompent;
	
	private UIButtonPlayAnimation pauseBtnAni;
	private UIButtonPlayAnimation playBtnAni;
	private ShopManager shopManager;
	
	/// <summary>
	/// Holds the state the next Escape press acts on, from 0 to 3. It is public so Complete and
	/// GUIComponent can move it.
	/// </summary>
	public int escapeCount = 0;
	
	public GameWin gameWin;

	void Start () {
		
		if(androidKeyOfScene == AndroidKeyOfScene.Main){
		
			gameWin = GameObject.Find("WinCollider").GetComponent<GameWin>();
			pauseBtnAni = GameObject.Find("Btn_Pause").GetComponent<UIButtonPlayAnimation>();
			playBtnAni = GameObject.Find("Btn_Play").GetComponent<UIButtonPlayAnimation>();
			
			// On any other level shopManager stays null, so each later use has to repeat this same
			// level check.
			if(gameWin.levelIndex == 10 || gameWin.levelIndex == 20 || gameWin.levelIndex == 30 || gameWin.levelIndex ==40 ){
				shopManager = GameObject.Find("ShopManager").GetComponent<ShopManager>();
			}
		}
	}

	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape)) {
			
			if(androidKeyOfScene == AndroidKeyOfScene.Start){
				if(escapeCount == 0){
					quitAni.Play(true);			
					escapeCount = 2;			
				}else if(escapeCount == 1) {
					shopTweener.Play(false);
					escapeCount = 0;
				}else if(escapeCount == 2) {
					quitAni.Play(false);	
					escapeCount = 0;
				}else if(escapeCount == 3) {
					
					// In state 3 the press does nothing unless help is showing and the joystick
					// isn't touched, so escapeCount stays at 3.
					if(joystickCompent.isTouch == false && joystickCompent.helpIsShow)
					{
						
						escapeCount = 0;
						joystickCompent.helpIsShow = false;
					}
						
				}
			}else {

				if(escapeCount == 0){
					// Setting the shared flag makes GUIComponent.Update hold Time.timeScale at 0
					// and stop the music every frame.
					GUIComponent.isPause = true;
					pauseBtnAni.Play(true);
					escapeCount = 3;
				}else if(escapeCount == 1) {
					escapeCount = 2;
					// The shop, and so shopManager, only exists on levels 10, 20, 30 and 40.
					if(gameWin.levelIndex == 10 || gameWin.levelIndex == 20 || gameWin.levelIndex == 30 || gameWin.levelIndex ==40 ){
						shopManager.ShowShop(false);
					}
				}else if(escapeCount == 2) {
					GUIComponent.isPause = false;
					// Time.timeScale is global and outlives the scene load, so it is restored
					// before leaving.
					Time.timeScale = 1;
					Application.LoadLevel("Start");
				}else if(escapeCount == 3) {
					playBtnAni.Play(true);
					GUIComponent.isPause = false;
					
					GameObject myPlayer = GameObject.FindGameObjectWithTag("Player");
   					PlatformerController myController = myPlayer.GetComponent<PlatformerController>();
   					// Gives back the player input that GUIComponent.OnApplicationPause turns off.
   					myController.canControl = true;
					escapeCount = 0;
				}
				
				
			}
			
		}
	}

}
