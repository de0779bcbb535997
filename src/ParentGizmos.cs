/*
 * Marks this object's position in the editor Scene view with the Spawn.tif gizmo icon.
 */
using UnityEngine;

public class ParentGizmos : MonoBehaviour {
  void OnDrawGizmos(){
    Gizmos.DrawIcon (transform.position, "Spawn.tif");
  
  }
}
