/*
 * Shakes the object by jumping its position through the first three randomPos entries in turn, so
 * that array needs at least three points.
 */
using UnityEngine;

//画面抖动
public class Jitter : MonoBehaviour
{
  //固定的\随机的 坐标点，需要在数值中一一提前设置目标画面定位 以及 摄像机定位
  //角色画面的抖动位移值
  public float positionModif = 5.0f;
  //在哪里确定操作抖动的时间
  public float maxTime = 5.0f;
  //控制值标记
  private float timer;
  private int jitterValue;


  public Transform[] randomPos;
  
  void Update ()
  {
          timer+=Time.deltaTime;
          // The default maxTime of 5 gives a step every 0.05 seconds.
          if(timer>maxTime/100)
          {
                  timer=0;
                  jitterValue++;
                  if(jitterValue>=3)
                          jitterValue=0;
          }

          transform.position=randomPos[jitterValue].position;
  }

}
