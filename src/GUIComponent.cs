/*
 * Applies the shared pause flag every frame: while paused, time stops and the music is stopped,
 * and otherwise time runs and the music restarts if sound is on. Sending the app to the background
 * while not paused shows an ad. It also enters the same paused state Escape would, setting
 * AndroidKey to 3, disabling player control and playing the pause button animation.
 */
using UnityEngine;

public class GUIComponent : MonoBehaviour {
	
	public static bool isPause = false;
	
	private AudioSource audioSource;
	
	private GameObject leftPanel;
	private UIButtonPlayAnimation uiButton_Left;
	
	void Awake () {
		GameObject backSound = GameObject.Find("BackSound");
		audioSource = backSound.GetComponent<AudioSource>();
		// The music starts stopped, and Update starts it once the game is unpaused and sound is
		// enabled.
		audioSource.Stop();
	}

	void Start () {
		ShopManager.InitAD();
	}

	void Update () {
		if(isPause) {
			Time.timeScale = 0;
			audioSource.Stop();
		}else {
			Time.timeScale = 1;
			
			if(!audioSource.isPlaying && GameSave.soundSwitch)
			{			
				audioSource.Play();
			}
		}
		
		// Master volume follows the sound switch every frame, even while paused.
		if(GameSave.soundSwitch)
		{
			AudioListener.volume = 1;
		}else{
			AudioListener.volume = 0;
		}
	}
	
	void OnApplicationPause(bool pauseStatus){
		if(pauseStatus && isPause == false){
			isPause = true;
			
			ShopManager.DisplayAD();
			
			AndroidKey androidKey = GameObject.Find("AndroidKey").GetComponent<AndroidKey>();
			androidKey.escapeCount = 3;
			
			GameObject myPlayer = GameObject.FindGameObjectWithTag("Player");
	   		PlatformerController myController = myPlayer.GetComponent<PlatformerController>();	
			myController.canControl = false;
			
			leftPanel = GameObject.Find("Btn_Pause");
			uiButton_Left = leftPanel.GetComponent<UIButtonPlayAnimation>();
			uiButton_Left.Play(true);
					
			GameObject backSound = GameObject.Find("BackSound");
			audioSource = backSound.GetComponent<AudioSource>();
			Time.timeScale = 0;
			audioSource.Stop();
		}
	}
}
