/*
 * Moves the object back and forth along the x or y axis at speed units per second. The direction
 * flips each time the object enters a trigger with an object tagged Scene.
 */
using UnityEngine;

public enum MoveDriection { HorizontalMove, VerticalMove }

public class JitterMove : MonoBehaviour
{
  //移动方向
  public MoveDriection moveDriection;
  private bool isDriection;
  private Vector3 driection;
  public float speed = 10f;

  void OnTriggerEnter (Collider other)
  {
    if (other.tag == "Scene") {
      isDriection = !isDriection;
    }  
  }

  void FixedUpdate ()
  {
    //方向定向
    switch (moveDriection) {
    case MoveDriection.HorizontalMove:
      if (isDriection) {
        driection = Vector3.right;
      } else {
        driection = -Vector3.right;
      }
      break;
    case MoveDriection.VerticalMove:
      if (isDriection) {
        driection = Vector3.up;
      } else {
        driection = -Vector3.up;
      }
      break;
    }
    // The direction is subtracted, so the starting state (isDriection false) moves toward +x or
    // +y; speed 10 in a 0.02 s step moves 0.2 units.
    transform.position -= driection * speed * Time.deltaTime;
  }
}
