/*
 * Each frame, snaps this object's position onto targetParent's, leaving rotation and scale
 * untouched.
 */
using UnityEngine;

public class AddTansformParent : MonoBehaviour {
  public Transform targetParent;


  void Update () {
    transform.position = targetParent.position;
  }
}
