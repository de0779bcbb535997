/*
 * Runs a three-page swipe tutorial: dragging moves turSpr sideways, and a swipe longer than 100
 * pixels moves progress up or down within 0 to 2. OnGUI reads touches on mobile players and mouse
 * events on the Windows player. It sets a move flag and the target secondSprPos, then refreshes
 * the page dots via MoveSpr. Update then eases turSpr toward that target and clears the flag.
 */
using UnityEngine;

public class TutorialManager : MonoBehaviour
{
	public static int saveLevelIndex;
	public Transform turSpr;
	public UISprite[] progressSpr;
	public UISprite yellowSpr;
	public UISprite whiteSpr;
	public int progress;
	private Vector3 firstFingerPos;
	private Vector3 secondFingerPos;
	private Vector3 firstSprPos;
	private Vector3 secondSprPos;
	private bool isMoveRight;
	private bool isMoveLeft;
	private float timer;
	/// <summary>
	/// Distance in local units between neighbouring pages; a left swipe from x 0 targets x -815.
	/// </summary>
	public int movePosModif = 815;
	public static int firstLoad = 0;

	void Start()
	{
		Debug.Log(Screen.width);
		SetSpr(progressSpr[0], yellowSpr);
		SetSpr(progressSpr[1], whiteSpr);
		SetSpr(progressSpr[2], whiteSpr);
	}

	/// <summary>
	/// Copies only the atlas and sprite name, so target takes the template's look but keeps its own
	/// transform.
	/// </summary>
	public void SetSpr(UISprite target, UISprite thisSpr)
	{
		target.atlas = thisSpr.atlas;
		target.spriteName = thisSpr.spriteName;
	}
	/// <summary>
	/// Marks the dot at index with yellowSpr and the other two with whiteSpr; an index outside 0 to
	/// 2 changes nothing.
	/// </summary>
	public void MoveSpr(int index)
	{
		if (index == 0)
		{
			SetSpr(progressSpr[0], yellowSpr);
			SetSpr(progressSpr[1], whiteSpr);
			SetSpr(progressSpr[2], whiteSpr);
		}
		else if (index == 1)
		{
			SetSpr(progressSpr[0], whiteSpr);
			SetSpr(progressSpr[1], yellowSpr);
			SetSpr(progressSpr[2], whiteSpr);
		}
		else if (index == 2)
		{
			SetSpr(progressSpr[0], whiteSpr);
			SetSpr(progressSpr[1], whiteSpr);
			SetSpr(progressSpr[2], yellowSpr);
		}
	}

	void OnGUI()
	{

		if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WP8Player)
		{
			if (Input.touchCount > 0)
			{
				// Input is handled unless both move flags are set at once.
				if (!isMoveLeft || !isMoveRight)
				{
				
					if (Input.GetTouch(0).phase == TouchPhase.Began)
					{
						firstFingerPos = Input.GetTouch(0).position;
						firstSprPos = turSpr.localPosition;

					}
					if (Input.GetTouch(0).phase == TouchPhase.Moved)
					{
						// The drag is drawn from the last settled offset in secondSprPos, not from
						// firstSprPos; resting at -815 and dragged 50 pixels right, the sprite
						// sits at -765.
						turSpr.localPosition = new Vector3(secondSprPos.x + Input.GetTouch(0).position.x - firstFingerPos.x, 0, 0);
					}
					if (Input.GetTouch(0).phase == TouchPhase.Ended)
					{
						secondFingerPos = Input.GetTouch(0).position;
						if (!isMoveLeft)
						{
							// Example: a touch from x 400 to x 250 gives 150, above 100, so it
							// counts as a left swipe and progress rises unless it is already 2.
							if ((firstFingerPos.x - secondFingerPos.x) > 100)
							{
								if (progress < 2)
								{
									isMoveLeft = true;
									secondSprPos = new Vector3(firstSprPos.x - movePosModif, 0, 0);
									progress++;
									MoveSpr(progress);
									Debug.Log("------------------------------left----------------------------------");
								}
							}
							else
							{
								
								// A drag of 100 pixels or less puts the sprite back where the
								// gesture began.
								turSpr.localPosition = firstSprPos;
							}
						}
						if (!isMoveRight)
						{
							if ((secondFingerPos.x - firstFingerPos.x) > 100)
							{
								if (progress > 0)
								{

									isMoveRight = true;
									// A right swipe targets one page width to the right of the
									// gesture's starting position.
									secondSprPos = new Vector3(firstSprPos.x + movePosModif, 0, 0);
									progress--;
									MoveSpr(progress);
									Debug.Log("------------------------------right----------------------------------");
								}
							}
							else
							{
								turSpr.localPosition = firstSprPos;
							}
						}


					}
				}
			}

		}

		// Mirrors the touch branch with mouse events; only the x coordinate is compared.
		if (Application.platform == RuntimePlatform.WindowsPlayer)
		{
			if (!isMoveLeft || !isMoveRight)
			{
				if (Event.current.type == EventType.MouseDown)
				{
					firstFingerPos = Event.current.mousePosition;
					firstSprPos = turSpr.localPosition;
					
				}
				if (Event.current.type == EventType.MouseDrag)
				{
					turSpr.localPosition = new Vector3(secondSprPos.x + Event.current.mousePosition.x - firstFingerPos.x, 0, 0);
				}
				if (Event.current.type == EventType.MouseUp)
				{
					secondFingerPos = Event.current.mousePosition;
					if (!isMoveLeft)
					{
					
						if ((firstFingerPos.x - secondFingerPos.x) > 100)
						{
							if (progress < 2)
							{
								isMoveLeft = true;
								secondSprPos = new Vector3(firstSprPos.x - movePosModif, 0, 0);
								progress++;
								MoveSpr(progress);
								Debug.Log("------------------------------left----------------------------------");
							}
						}
						else
						{
								
							turSpr.localPosition = firstSprPos;
						}
					}
					if (!isMoveRight)
					{

						if ((secondFingerPos.x - firstFingerPos.x) > 100)
						{
							if (progress > 0)
							{

								isMoveRight = true;
								secondSprPos = new Vector3(firstSprPos.x + movePosModif, 0, 0);
								progress--;
								MoveSpr(progress);
								Debug.Log("------------------------------right----------------------------------");

							}
						}
						else
						{
							turSpr.localPosition = firstSprPos;
						}
					}


				}
			}
		}

	}

	void Update()
	{
		if (isMoveLeft && timer < 1)
		{
			timer += 0.1f;
			// Lerp runs from a start built from the release x and progress to secondSprPos, with
			// timer rising 0.1 per frame; with progress 1 and release x 250, the start is 250 -
			// 815 = -565.
			turSpr.localPosition = Vector3.Lerp(new Vector3(secondFingerPos.x - (movePosModif * progress), 0, 0), secondSprPos, timer);
			if (timer > 1)
			{
				isMoveLeft = false;
				timer = 0;
			}
		}
		if (isMoveRight && timer < 1)
		{
			timer += 0.1f;
			// Start here is -815 times progress minus the release x; with progress 0 and release x
			// 600, it is -600.
			turSpr.localPosition = Vector3.Lerp(new Vector3(-movePosModif * progress - secondFingerPos.x, 0, 0), secondSprPos, timer);
			if (timer > 1)
			{
				isMoveRight = false;
				// Resetting timer lets the next swipe animation start from zero.
				timer = 0;
			}
		} 
	}
	
}
