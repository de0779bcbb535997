/*
 * Follows target after each frame. GetGoalPosition puts the goal distance units behind the target
 * on z. LateUpdate snaps the camera's x and y to that goal and eases only z with Lerp. When the
 * target's PlatformerController reports a new scaleVelocity, a z buffer is derived from it, so the
 * camera pulls in or backs off. The camera stays still while canControl is false.
 */
using UnityEngine;

public class CameraScrolling : MonoBehaviour
{
  //设置摄像机跟随的游戏对象
  public Transform target;
  //与跟随的游戏对象所保持的距离
  public float distance = 10.0f;
  //速度值
  public float springiness = 4.0f;
  //buffer
  private float bufferZDistance = 0.0f;

  private bool isBackNormal = false;

  private PlatformerController targetPlatformerController = null;

  void Awake ()
  {
    //得到跟随对象的成员
    targetPlatformerController = target.GetComponent<PlatformerController> ();
  }

  /// <summary>
  /// Holds the scaleVelocity value from the last change, so the buffer is recomputed only when the
  /// value differs from it.
  /// </summary>
  private float lastScaleVelocity = 0.0f;

  void LateUpdate ()
  {

    Vector3 goalPosition = GetGoalPosition ();
    if (targetPlatformerController && lastScaleVelocity != targetPlatformerController.scaleVelocity) {
      if (targetPlatformerController.scaleVelocity == 0) {
        // Zero returns to the plain distance: the stored buffer is ignored, and z eases at half
        // springiness.
        isBackNormal = true;
      } else if (targetPlatformerController.scaleVelocity > 1) {
        // Above 1 the buffer is (v - 2) * distance / 2; v = 3 with distance 10 gives 5, moving the
        // goal 5 units toward +z.
        bufferZDistance = (targetPlatformerController.scaleVelocity - 2) * distance / 2;
        isBackNormal = false;
      } else if (targetPlatformerController.scaleVelocity < 1) {
        // Below 1 but not zero the buffer is v * distance / 2, so v = 0.5 gives 2.5; exactly 1
        // leaves the buffer and the mode unchanged.
        bufferZDistance = targetPlatformerController.scaleVelocity * distance / 2;
        isBackNormal = false;
      }
      lastScaleVelocity = targetPlatformerController.scaleVelocity;
    }

    if (targetPlatformerController.canControl) {
      if (isBackNormal) {
        // x and y are set to the goal first, so the Lerp that follows only changes z.
        transform.position = new Vector3 (goalPosition.x, goalPosition.y, transform.position.z);
        transform.position = Vector3.Lerp (transform.position, goalPosition, Time.deltaTime * (springiness / 2));
      } else {
        transform.position = new Vector3 (goalPosition.x, goalPosition.y, transform.position.z);
        transform.position = Vector3.Lerp (transform.position, goalPosition + new Vector3 (0, 0, bufferZDistance), Time.deltaTime * springiness);
      
      }
    }
  }

  Vector3 GetGoalPosition ()
  {
    // Without a target the current position is returned, and the camera stays where it is.
    if (!target) {
      return transform.position;
    }
    //偏移值 和 移动速度
    float targetHeight = 0.0f;
    float currentCameraMoveSkill = 1.0f;
    //偏移值 场景整体上下偏移在5.0左右
    Vector2 regionInvariably = new Vector2 (0.0f, 0.0f);
    float regionLagSpeed = 0.0f;
    //摄像机目标位置    
    Vector3 goalPosition = target.position + new Vector3 (0, targetHeight, -distance * currentCameraMoveSkill);
    //----------------新添默认区域相机移动----------------
    //摄像机稳定区域
    Vector3 targetVelocity = Vector3.zero;
    Rigidbody targetBody = target.GetComponent<Rigidbody> ();
    if (targetBody) {
      targetVelocity = targetBody.velocity;
    }
    // With regionLagSpeed and regionInvariably both zero, the look-ahead clamps to zero and the
    // goal is just the target plus its offset.
    Vector3 lookAheadAdjustment = targetVelocity * regionLagSpeed;
    lookAheadAdjustment.x = Mathf.Clamp (lookAheadAdjustment.x, -regionInvariably.x, regionInvariably.x);
    lookAheadAdjustment.y = Mathf.Clamp (lookAheadAdjustment.y, -regionInvariably.y, regionInvariably.y);
    lookAheadAdjustment.z = 0;
    goalPosition += lookAheadAdjustment;
    //----------------新添收缩过界反馈----------------
    Vector3 outBuckBuffer = Vector3.zero;
    Vector3 outCurrentPosition = transform.position;
    //更新反馈以后输出的数值效果
    transform.position = goalPosition;
    goalPosition = goalPosition + outBuckBuffer;
    transform.position = goalPosition;
    goalPosition = goalPosition + outBuckBuffer;
    //////还原上面的两个赋值语句
    transform.position = outCurrentPosition;
    return goalPosition;
  }
}
