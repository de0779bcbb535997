/*
 * Each frame sets this object's scale uniformly to the x scale of the object named Scenes, so it
 * follows that root without stretching.
 */
using UnityEngine;

public class ScaleNoDeform : MonoBehaviour
{
  GameObject sceneRoot;
  void  Start ()
  {
    sceneRoot = GameObject.Find ("Scenes");
  }
  
  void Update ()
  {
    float number = sceneRoot.transform.localScale.x;
    transform.localScale = new Vector3 (number, number, number);
  }
}
