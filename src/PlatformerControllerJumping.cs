/*
 * Holds jump settings and runtime jump state. Only enabled, height, extraHeight and timeout are
 * serialized and shown in the inspector.
 */
using UnityEngine;

[System.Serializable]
public class PlatformerControllerJumping
{
  public bool enabled = true;
  
  public float height = 1.0f;
  
  public float extraHeight = 4.1f;
  
  /// <summary>
  /// NonSerialized fields are kept out of the inspector and saved data, so each instance starts
  /// with these initial values.
  /// </summary>
  [System.NonSerialized]
  public bool forceJumpLastJump = false;
  
  public float timeout = 0.15f;
  
  [System.NonSerialized]
  public float repeatTime = 0.05f;
  
  [System.NonSerialized]
  public float lastButtonTime = -10;
  
  [System.NonSerialized]
  public float lastTime = 1.0f;
  
  [System.NonSerialized]
  public bool jumping = false;
  
  [System.NonSerialized]
  public bool reachedApex = false;
  
  [System.NonSerialized]
  public float lastStartHeight = 0.0f;
}
