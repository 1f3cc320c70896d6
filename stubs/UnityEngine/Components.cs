// Plain stand-in of the Unity engine's built-in components and assets, which can't be had here:
// art is a named placeholder, sound a printed line, an animator the name of its state.
namespace UnityEngine
{
	public class Material
	{
		public Color color = Color.white;
	}

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite;
		public Material material = new Material();

		internal override Component copy()
		{
			var r = (SpriteRenderer)base.copy();
			r.material = new Material { color = material.color };
			return r;
		}
	}

	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite(texture.name);
		}
	}

	/// <summary>Real pixels, row by row from the bottom left.</summary>
	public class Texture2D : Object
	{
		public readonly int width, height;
		private Color[] pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		public Color GetPixel(int x, int y) { return pixels[y * width + x]; }
		public void SetPixel(int x, int y, Color color) { pixels[y * width + x] = color; }

		public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight, int miplevel)
		{
			var block = new Color[blockWidth * blockHeight];
			for (int j = 0; j < blockHeight; j++)
			{
				for (int i = 0; i < blockWidth; i++) block[j * blockWidth + i] = GetPixel(x + i, y + j);
			}
			return block;
		}

		public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors, int miplevel)
		{
			for (int j = 0; j < blockHeight; j++)
			{
				for (int i = 0; i < blockWidth; i++) SetPixel(x + i, y + j, colors[j * blockWidth + i]);
			}
		}

		public void Apply() { }
	}

	public class AudioSource : Behaviour
	{
		public void Play()
		{
			Engine.Print("sound: " + gameObject.name + " (volume " + AudioListener.volume + ")");
		}

		public void PlayDelayed(float delay)
		{
			Engine.later(this, delay, Play);
		}
	}

	public class Animator : Behaviour
	{
		public string state;

		public void Play(string stateName, int layer, float normalizedTime)
		{
			state = stateName;
		}
	}

	public class Collider2D : Behaviour { }

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
	}
}
