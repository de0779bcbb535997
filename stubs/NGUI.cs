// Stand-in for NGUI, the UI library the scripts were written against: not NGUI. Only the members the
// scripts call; a tweener is a factor that moves toward 1 or 0, and nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class UITweener : MonoBehaviour
{
	public float duration = 1, factor;
	public bool forward;

	public void Play (bool forward) => this.forward = forward;
	void Update () => factor = Mathf.Clamp (factor + (forward ? 1 : -1) * Time.deltaTime / duration, 0, 1);
}

public class UIButtonPlayAnimation : MonoBehaviour
{
	public Animation target;
	/// <summary>The way it was last played, null before it is played.</summary>
	public bool? forward;

	public void Play (bool forward)
	{
		this.forward = forward;
		if (target) target.Play (forward ? "forward" : "back");
	}
}

public class UILabel : MonoBehaviour { }

public class UISprite : MonoBehaviour
{
	public UIAtlas atlas;
	public string spriteName;
	public Color color;
	public Material material => atlas.material;
	public Transform cachedTransform => transform;
}

public class UISlicedSprite : UISprite
{
	/// <summary>The sprite's inner rect, in the atlas's coordinates.</summary>
	protected Rect mInner => atlas.sprites [spriteName];
	public virtual void MakePixelPerfect () { }
	public virtual void OnFill (BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color> cols) { }
}

public class UIAtlas
{
	public enum Coordinates { Pixels, TexCoords }
	public Coordinates coordinates;
	public Material material;
	public Dictionary<string, Rect> sprites = new Dictionary<string, Rect> ();
}

public class BetterList<T> : List<T> { }

public static class NGUIMath
{
	public static Rect ConvertToPixels (Rect rect, int width, int height, bool round)
	{
		Rect r = new Rect (rect.x * width, rect.y * height, rect.width * width, rect.height * height);
		return round ? new Rect (Mathf.RoundToInt (r.x), Mathf.RoundToInt (r.y), Mathf.RoundToInt (r.width), Mathf.RoundToInt (r.height)) : r;
	}
}

public static class NGUITools
{
	public static string GetHierarchy (GameObject obj)
	{
		string path = obj.name;
		for (Transform t = obj.transform.parent; t; t = t.parent) path = t.gameObject.name + "/" + path;
		return path;
	}
}

public class UICheckbox : MonoBehaviour
{
	public bool startsChecked;
	bool mChecked;

	void Start () => isChecked = startsChecked;

	/// <summary>Each change sends OnActivate to this object.</summary>
	public bool isChecked {
		get => mChecked;
		set {
			if (value == mChecked) return;
			mChecked = value;
			gameObject.SendMessage ("OnActivate", value);
		}
	}
}
