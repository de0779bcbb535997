/*
 * Flip-book animation: cycles the material's main texture through frames at framesPerSecond; at 10
 * fps with 4 frames, 1.25 s gives 12 % 4 = frame 0.
 */
using UnityEngine;

public class UVAimation : MonoBehaviour
{
  public Texture[] frames;
  public int framesPerSecond = 10;
  void Update ()
  {
    int index = (int)(Time.time * framesPerSecond) % frames.Length;
    renderer.material.mainTexture = frames [index];
  }
}
