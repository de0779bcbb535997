/*
 * Collectible pickup: when the Player enters it, it plays pickSound if sound is on, records the
 * pickup on the PickControl of its parent, and hides itself.
 */
using UnityEngine;

public class PickGO : MonoBehaviour {
  public AudioClip pickSound;

  public Transform positionTransform;

  public int levelIndex;
  void OnTriggerEnter(Collider other){
          if (other.tag == "Player") {
                  if(GameSave.soundSwitch){
                  	AudioSource.PlayClipAtPoint (pickSound, transform.position);
                  	}
          GameObject pickPrefab= transform.parent.gameObject;
          PickControl pickControl=pickPrefab.GetComponent<PickControl>();

                  pickControl.count++;
                  //存储获取到的icon编号
                  pickControl.pickActive[levelIndex]=1;
                  // An inactive object gets no more trigger calls, so each pickup counts once.
                  gameObject.SetActive (false);
          }  
  }

}
