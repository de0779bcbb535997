/*
 * Fills an NGUI sprite mesh with a grid of quads that repeat the atlas's inner region instead of
 * stretching it. The geometry spans 0 to 1 in x and 0 to -1 in y, and the transform's scale maps
 * it to pixels. So one tile's share of the sprite is the inner size divided by the scale.
 */
using UnityEngine;

/// <summary>
/// NGUI is not capable of generating a tiled sprite, so this is a work-around solution.
/// The idea is to create a clone of a sliced sprite, then scale its UVs instead.
/// </summary>

[AddComponentMenu("NGUI/UI/Sprite (Tiled)")]
[ExecuteInEditMode]
public class UITiledSprite : UISlicedSprite
{
	/// <summary>
	/// Only rounds position and scale to whole units and forces z scale to 1, without resizing to
	/// the sprite's own size, because the scale sets how much area is tiled.
	/// </summary>
	public override void MakePixelPerfect ()
	{
		Vector3 pos = cachedTransform.localPosition;
		pos.x = Mathf.RoundToInt(pos.x);
		pos.y = Mathf.RoundToInt(pos.y);
		pos.z = Mathf.RoundToInt(pos.z);
		cachedTransform.localPosition = pos;

		Vector3 scale = cachedTransform.localScale;
		scale.x = Mathf.RoundToInt(scale.x);
		scale.y = Mathf.RoundToInt(scale.y);
		scale.z = 1f;
		cachedTransform.localScale = scale;
	}

	public override void OnFill (BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color> cols)
	{
		Texture tex = material.mainTexture;
		if (tex == null) return;

		Rect inner = mInner;

		if (atlas.coordinates == UIAtlas.Coordinates.TexCoords)
		{
			inner = NGUIMath.ConvertToPixels(inner, tex.width, tex.height, true);
		}

		Vector2 scale = cachedTransform.localScale;

		// Tile size as a fraction of the whole sprite: a 32-pixel region scaled to 128 gives 0.25,
		// which is four columns.
		float width = Mathf.Abs(inner.width / scale.x);
		float height = Mathf.Abs(inner.height / scale.y);

		// The clamp caps the grid at about 100 by 100 quads.
		if (width < 0.01f || height < 0.01f)
		{
			Debug.LogWarning("The tiled sprite (" + NGUITools.GetHierarchy(gameObject) + ") is too small.\nConsider using a bigger one.");

			width = 0.01f;
			height = 0.01f;
		}

		Vector2 uvTopLeft = new Vector2(inner.xMin / tex.width, inner.yMin / tex.height);
		Vector2 uvBottomRight = new Vector2(inner.xMax / tex.width, inner.yMax / tex.height);
		Vector2 uv1 = uvBottomRight;

		float y0 = 0f;

		for (float y = 0; y < 1f; )
		{
			float x1 = 0f;
			// Resets the horizontal UV each row, so only the last column's clipped value is ever
			// narrowed.
			uv1.x = uvBottomRight.x;

			float y1 = y0 + height;

			if (y1 > 1f)
			{
				// Cuts the last row's UV to the part that fits: with y at 0.75 and height 0.5, y1
				// is 1.25, so half the region's height is used.
				uv1.y = uvTopLeft.y + (uvBottomRight.y - uvTopLeft.y) * (1f - y) / (y1 - y);
				y1 = 1f;
			}

			for (float x = 0; x < 1f; )
			{
				float x2 = x1 + width;

				if (x2 > 1f)
				{
					uv1.x = uvTopLeft.x + (uvBottomRight.x - uvTopLeft.x) * (1f - x) / (x2 - x);
					x2 = 1f;
				}

				verts.Add(new Vector3(x2, -y0));
				verts.Add(new Vector3(x2, -y1));
				verts.Add(new Vector3(x1, -y1));
				verts.Add(new Vector3(x1, -y0));

				// Each v is stored as 1 minus the value, turning top-down pixel coordinates into
				// bottom-up UV space.
				uvs.Add(new Vector2(uv1.x, 1f - uvTopLeft.y));
				uvs.Add(new Vector2(uv1.x, 1f - uv1.y));
				uvs.Add(new Vector2(uvTopLeft.x, 1f - uv1.y));
				uvs.Add(new Vector2(uvTopLeft.x, 1f - uvTopLeft.y));

				cols.Add(color);
				cols.Add(color);
				cols.Add(color);
				cols.Add(color);

				x += width;
				x1 = x2;
			}

			y += height;
			y0 = y1;
		}
	}
}
