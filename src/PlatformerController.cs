using UnityEngine;

/// <summary>
/// Runs along x with the Horizontal axis and jumps with the Jump button. All motion goes through the
/// CharacterController times Time.deltaTime, so nothing moves while the game is paused.
/// </summary>
[RequireComponent(typeof(CharacterController))]
public class PlatformerController : MonoBehaviour
{
  //是否可以控制
  public bool canControl = true;
  //是否胜利，Complete 读取后清除
  [System.NonSerialized]
  public bool isWin = false;
  // Read by CameraScrolling; the scene sets it, the controller scales nothing itself.
  public float scaleVelocity = 1.0f;
  public float walkSpeed = 6.0f;
  public float gravity = 20.0f;
  public PlatformerControllerJumping jump = new PlatformerControllerJumping ();

  private CharacterController controller;
  private float horizontalSpeed = 0.0f;
  private float verticalSpeed = 0.0f;

  void Awake ()
  {
    controller = GetComponent<CharacterController> ();
  }

  void Update ()
  {
    horizontalSpeed = canControl ? Input.GetAxis ("Horizontal") * walkSpeed : 0;
    bool jumpButton = canControl && Input.GetButton ("Jump");
    if (canControl && Input.GetButtonDown ("Jump")) {
      jump.lastButtonTime = Time.time;
    }

    if (controller.isGrounded) {
      jump.jumping = false;
      verticalSpeed = 0;
      // A press up to jump.timeout before landing still counts, but not sooner than
      // jump.repeatTime after the last jump.
      if (jump.enabled && Time.time < jump.lastButtonTime + jump.timeout && Time.time > jump.lastTime + jump.repeatTime) {
        // Speed that rises exactly jump.height against gravity.
        verticalSpeed = Mathf.Sqrt (2 * jump.height * gravity);
        jump.jumping = true;
        jump.reachedApex = false;
        jump.lastTime = Time.time;
        jump.lastButtonTime = -10;
        jump.lastStartHeight = transform.position.y;
      }
    } else if (!(jump.jumping && verticalSpeed > 0 && jumpButton && transform.position.y < jump.lastStartHeight + jump.extraHeight)) {
      // While the button is held on the way up, gravity waits for up to jump.extraHeight.
      verticalSpeed -= gravity * Time.deltaTime;
    }
    if (jump.jumping && verticalSpeed <= 0) {
      jump.reachedApex = true;
    }

    controller.Move (new Vector3 (horizontalSpeed, verticalSpeed, 0) * Time.deltaTime);
  }

  public bool IsMoving ()
  {
    return horizontalSpeed != 0;
  }

  public bool IsGround ()
  {
    return controller.isGrounded;
  }

  public bool IsJumping ()
  {
    return jump.jumping;
  }
}
