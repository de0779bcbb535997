/*
 * Picks the looping animation of the object named Robet from the PlatformerController on this
 * object: Run when moving on the ground, Idle when grounded and still, Jump otherwise.
 */
using UnityEngine;

public class PlatformerAnimation : MonoBehaviour
{
  public float idleSpeed = 1.0f;
  public float runSpeed = 1.5f;
  public float jumpSpeed = 1.5f;

  GameObject robet;

  void Start ()
  {
    robet = GameObject.Find ("Robet");
    robet.animation.Stop ();
    robet.animation.wrapMode = WrapMode.Loop;        

    // Each clip's own speed is scaled by the inspector factor, so a clip at 1 runs at 1.5 with the
    // default runSpeed.
    robet.animation ["Run"].speed *= runSpeed;
    robet.animation ["Idle"].speed *= idleSpeed;
    robet.animation ["Jump"].speed *= jumpSpeed;
  }

  void Update ()
  {
    PlatformerController _Controller = GetComponent<PlatformerController> ();
    // Run and Idle both require not jumping, so any jumping or airborne state falls through to
    // Jump.
    if (_Controller.IsMoving () && _Controller.IsGround () && !_Controller.IsJumping ()) {  
      robet.animation.CrossFade ("Run");
    } else if (_Controller.IsGround () && !_Controller.IsJumping ()) { 
      robet.animation.CrossFade ("Idle");
    } else {
      robet.animation.CrossFade ("Jump");
    }
  }

}
