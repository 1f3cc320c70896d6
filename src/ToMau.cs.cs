/*
 * Reveals coverTex under the pointer like a scratch card. Start shows a nearly transparent copy,
 * eraseTex. Each frame, Update copies the cover pixels lying within about 31 pixels of the segment
 * from the previous pointer position to the current one into eraseTex, then calls checkClear. Once
 * checkClear reports clear, the sprite is removed and painting stops. setCanClear pauses or
 * resumes painting. Update has no button check, so it follows the pointer whenever painting is
 * allowed.
 */
using UnityEngine;

public class ToMau : MonoBehaviour {
	public Texture2D coverTex;                
	private SpriteRenderer render;                     
	private Texture2D eraseTex;                
	private Texture2D currentTex;                
	private bool isClear;
	private Vector3 from,to;
	private bool canClear = true;

	void Start()
	{
		render = GetComponent<SpriteRenderer>();                     
		// eraseTex matches coverTex pixel for pixel, so the same block coordinates index both
		// textures. Reading coverTex requires the texture to be readable.
		eraseTex = new Texture2D(coverTex.width, coverTex.height);
		Color c = new Color(1f, 1f, 1f, 0.002f);
		for (int x = 0; x < eraseTex.width; x++)
		{
			for (int y = 0; y < eraseTex.height; y++) 
			{
				eraseTex.SetPixel(x, y, c);
			}
		}
		eraseTex.Apply();

		render.sprite = Sprite.Create(eraseTex, new Rect(0, 0, coverTex.width, coverTex.height), new Vector2(0.5f, 0.5f));
	}
	public void setCanClear(bool bo)
	{
		canClear = bo;
	}
	void Update()
	{
		if (canClear && !isClear) 
		{
			Vector3 p = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			p = p - transform.position;
			// The offset from the object is scaled by 100, the default pixels per unit of
			// Sprite.Create, and shifted to texture space. For example, on a 200x200 texture with
			// the pointer at the object's centre, cenX = 0 + 100 - 15 = 85.
			int cenX = (int)(p.x * 100) + eraseTex.width/2 - 15;
			int cenY = (int)(p.y * 100) + eraseTex.height/2 - 15;

			to.x = cenX;
			to.y = cenY;
			float radius = 30.0F;
			// This is the segment's bounding box padded by radius and clamped to the texture. With
			// from = to = (85,85), minX = 55, maxX = 115 and lenX = 60.
			int minY = (int)Mathf.Clamp(Mathf.Min(from.y, to.y) - radius, 0, eraseTex.height);
			int minX = (int)Mathf.Clamp(Mathf.Min(from.x, to.x) - radius, 0, eraseTex.width);
			float maxY = Mathf.Clamp(Mathf.Max(from.y, to.y) + radius, 0, eraseTex.height);
			float maxX = Mathf.Clamp(Mathf.Max(from.x, to.x) + radius, 0, eraseTex.width);
			int lenX = (int)(maxX - minX);
			int lenY = (int)(maxY - minY);

			float magnitudeInRadius = 30.0F;
			float sqrEdge = (magnitudeInRadius + 1) * (magnitudeInRadius + 1);

			Color[] colors = eraseTex.GetPixels(minX, minY, lenX, lenY, 0);
			Color[] pixelData = coverTex.GetPixels(minX, minY, lenX, lenY, 0);
			Vector2 offset = new Vector2(minX, minY);

			for (int yy = 0; yy < lenY; yy++)
			{
				for (int xx = 0; xx < lenX; xx++)
				{
					Vector2 point = new Vector2(xx, yy) + offset;
					Vector2 closest = point + new Vector2(0.5F, 0.5F);
					float sqrDistance = (closest - NearestPointStrict(from, to, closest)).sqrMagnitude;

					if (sqrDistance > sqrEdge)
					{
						continue;
					}

					// GetPixels blocks are row-major, so the same index addresses matching texels
					// in both blocks.
					colors[yy * lenX + xx] = pixelData[yy*lenX + xx];
				}
			}

			eraseTex.SetPixels(minX, minY, lenX, lenY, colors, 0);
			eraseTex.Apply();

			from = to;

			if (!isClear) 
			{
				checkClear ();
			}
		}

	}

	/// <summary>
	/// Samples a 5x5 grid at the cell centres; a 200-pixel width gives i = 20, 60, 100, 140, 180.
	/// The 0.002 fill never has alpha exactly 0, so every sample must have been overwritten with a
	/// coverTex pixel of alpha 0.
	/// </summary>
	public bool checkClear()
	{
		int width = eraseTex.width / 5;
		int height = eraseTex.height / 5;
		isClear = true;

		for (int i = width/2; i < eraseTex.width; i+=width) 
		{
			for (int j = height/2; j < eraseTex.height; j+=height) 
			{
				if (eraseTex.GetPixel (i, j).a != 0) 
				{
					isClear = false;
					return false;
				}
			}
		}

		render.sprite = null;

		return true;

	}
	static Vector2 Normalize(Vector2 p)
	{
		float mag = p.magnitude;
		return p / mag;
	}

	static float GaussFalloff(float distance, float inRadius)
	{
		return Mathf.Clamp01(Mathf.Pow(360.0F, -Mathf.Pow(distance / inRadius, 2.5F) - 0.01F));
	}

	static Vector2 NearestPointStrict(Vector2 lineStart, Vector2 lineEnd, Vector2 point)
	{
		Vector2 fullDirection = lineEnd - lineStart;
		Vector2 fullDirectionNorm = Normalize(fullDirection);
		// fullDirectionNorm has unit length, so the divisor is 1 and l is the distance along the
		// segment. Clamping l keeps the result between the segment's two ends.
		float l = Vector2.Dot(point - lineStart, fullDirectionNorm) / Vector2.Dot(fullDirectionNorm, fullDirectionNorm);
		return lineStart + Mathf.Clamp(l, 0.0F, fullDirection.magnitude) * fullDirectionNorm;
	}

}
