using UnityEngine;

//icon的父物体
public class PickControl : MonoBehaviour {
  // Pickups taken in this scene.
  public int count;

  // One entry per level, 1 once its icon is taken; PickGO indexes it by levelIndex.
  public int[] pickActive = new int[41];
}
