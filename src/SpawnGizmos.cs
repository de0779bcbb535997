using UnityEngine;

public class SpawnGizmos : MonoBehaviour {
  void OnDrawGizmos(){
    // Draws a spawn icon in the Scene view only.
    Gizmos.DrawIcon (transform.position, "Spawn.tif");
  }
}
