/*
 * Tracks whether this trigger collider overlaps an object tagged Scene during the current physics
 * step, and exposes the result through isStayWall.
 */
using UnityEngine;

public class BodyCollider : MonoBehaviour
{
  [HideInInspector]
  public bool isStayWall;

  void Start ()
  {
    if (gameObject.collider.isTrigger == false) {
      Debug.LogError ("collider不是触发器！");
    }
  }

  void Update ()
  {
    //防止出触发器出现没问题
    transform.Translate (Vector3.left * 0.00001f);
    transform.Translate (Vector3.right * 0.00001f);

  }

  void FixedUpdate ()
  {
    // FixedUpdate runs before the physics step's trigger callbacks, so clearing the flag here
    // keeps it true only while OnTriggerStay keeps setting it.
    isStayWall = false;
  }

  void OnTriggerStay (Collider other)
  {
    if (other.collider.tag == "Scene") {
      Debug.LogWarning ("OnTriggerStay");
      isStayWall = true;

    }


  }

}
