/*
 * Spins the object about its local z axis at speed degrees per second; Forward and Reverse choose
 * opposite signs.
 */
using UnityEngine;

public enum RotateDriection { Forward, Reverse }

public class JitterRotate : MonoBehaviour {
  public RotateDriection rotateDriection;
  private Vector3 driection;
  public float speed=10f;

  void FixedUpdate(){
    switch (rotateDriection) {
    case RotateDriection.Forward:
      // Forward uses Vector3.back, so its angle decreases over time.
      driection=Vector3.back;
      break;
    case RotateDriection.Reverse:
      driection=Vector3.forward;
      break;
  } 
    transform.Rotate(driection * speed *Time.deltaTime );
  } 

}
