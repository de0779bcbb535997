/*
 * Plays this object's animation when the player's controller reports a win. It then sets
 * AndroidKey to state 2, so Escape leads to the Start scene, and clears isWin so this runs once
 * per win.
 */
using UnityEngine;

//完成
public class Complete : MonoBehaviour {

	private PlatformerController controller;
	
	void Awake () {
		
		GameObject myPlayer = GameObject.FindGameObjectWithTag("Player");
   		controller = myPlayer.GetComponent<PlatformerController>();
	}

	void Update () {
		if(controller.isWin){
			animation.Play();
			
			AndroidKey androidKey = GameObject.Find("AndroidKey").GetComponent<AndroidKey>();
			androidKey.escapeCount = 2;
			controller.isWin = false;
		}
		
	}
	
	
}
