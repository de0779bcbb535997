/*
 * Rotates the object by x, y and z degrees every frame, so spin speed depends on frame rate.
 */
using UnityEngine;

public class RotateGO : MonoBehaviour {
  public float x;
  public float y;
  public float z;

  void Update () {
    transform.Rotate (x, y, z);
  }
}
