using UnityEngine;

//胜利
public class GameWin : MonoBehaviour {

	// AndroidKey reads this to know whether the level has a shop.
	public int levelIndex;

	void OnTriggerEnter (Collider other) {
		if(other.tag == "Player"){
			// Complete plays the win and clears the flag again.
			other.GetComponent<PlatformerController>().isWin = true;
		}
	}
}
