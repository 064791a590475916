// Stand-in for the engine's textures and immediate drawing (Texture, Texture2D, RenderTexture, Graphics, GL, Sprite): textures keep real pixels (PNG through BigGustave); drawing only copies pixels between textures, nothing reaches a screen.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine
{
	public enum TextureFormat { ARGB32 = 5 }

	public enum RenderTextureFormat { ARGB32 = 0 }

	/// <summary>Base texture: a width x height pixel buffer, rows bottom-up (row 0 is the bottom), white unless written.</summary>
	public class Texture : UnityEngine.Object
	{
		internal int m_Width = 4;
		internal int m_Height = 4;
		internal Color[] m_Pixels;

		internal virtual Color InitialColor { get { return Color.white; } }

		public virtual int width { get { return m_Width; } }
		public virtual int height { get { return m_Height; } }

		internal Color[] Pixels
		{
			get
			{
				if (m_Pixels == null || m_Pixels.Length != m_Width * m_Height)
				{
					m_Pixels = new Color[m_Width * m_Height];
					Color c = InitialColor;
					for (int i = 0; i < m_Pixels.Length; i++)
					{
						m_Pixels[i] = c;
					}
				}
				return m_Pixels;
			}
		}

		/// <summary>New size, contents reset.</summary>
		internal void Reshape(int w, int h)
		{
			m_Width = System.Math.Max(0, w);
			m_Height = System.Math.Max(0, h);
			m_Pixels = null;
		}

		/// <summary>Nearest pixel, clamped to the edges.</summary>
		internal Color Sample(float u, float v)
		{
			if (m_Width <= 0 || m_Height <= 0)
			{
				return Color.white;
			}
			int x = Mathf.Clamp((int)Mathf.Floor(u * m_Width), 0, m_Width - 1);
			int y = Mathf.Clamp((int)Mathf.Floor(v * m_Height), 0, m_Height - 1);
			return Pixels[y * m_Width + x];
		}

		internal Color PixelAt(int x, int y)
		{
			if (m_Width <= 0 || m_Height <= 0)
			{
				return Color.clear;
			}
			x = Mathf.Clamp(x, 0, m_Width - 1);
			y = Mathf.Clamp(y, 0, m_Height - 1);
			return Pixels[y * m_Width + x];
		}

		internal void Fill(Color c)
		{
			Color[] p = Pixels;
			for (int i = 0; i < p.Length; i++)
			{
				p[i] = c;
			}
		}
	}

	public class Texture2D : UnityEngine.Texture
	{
		public Texture2D(int width, int height)
		{
			Reshape(width, height);
		}

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			Reshape(width, height);
		}

		public void SetPixel(int x, int y, Color color)
		{
			if (x < 0 || y < 0 || x >= m_Width || y >= m_Height)
			{
				return;
			}
			Pixels[y * m_Width + x] = color;
		}

		public Color[] GetPixels()
		{
			return (Color[])Pixels.Clone();
		}

		public void SetPixels(Color[] colors)
		{
			SetPixels(0, 0, m_Width, m_Height, colors);
		}

		public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
		{
			for (int j = 0; j < blockHeight; j++)
			{
				for (int i = 0; i < blockWidth; i++)
				{
					int k = j * blockWidth + i;
					if (colors != null && k < colors.Length)
					{
						SetPixel(x + i, y + j, colors[k]);
					}
				}
			}
		}

		/// <summary>Pixels are live already; nothing to upload.</summary>
		public void Apply()
		{
		}

		/// <summary>Copies the rectangle (pixels, from the bottom left) of the current target (RenderTexture.active, else the blank screen) to (destX, destY).</summary>
		public void ReadPixels(Rect source, int destX, int destY)
		{
			Texture screen = RenderTexture.CurrentTarget;
			int sx = (int)source.x;
			int sy = (int)source.y;
			int w = (int)source.width;
			int h = (int)source.height;
			for (int j = 0; j < h; j++)
			{
				for (int i = 0; i < w; i++)
				{
					int rx = sx + i;
					int ry = sy + j;
					if (rx < 0 || ry < 0 || rx >= screen.width || ry >= screen.height)
					{
						continue;
					}
					SetPixel(destX + i, destY + j, screen.PixelAt(rx, ry));
				}
			}
		}

		static byte ToByte(float f)
		{
			return (byte)Mathf.Clamp(Mathf.RoundToInt(f * 255f), 0, 255);
		}

		/// <summary>RGBA PNG; the file's top row is the texture's top row.</summary>
		public byte[] EncodeToPNG()
		{
			BigGustave.PngBuilder builder = BigGustave.PngBuilder.Create(System.Math.Max(1, m_Width), System.Math.Max(1, m_Height), true);
			Color[] p = Pixels;
			for (int y = 0; y < m_Height; y++)
			{
				for (int x = 0; x < m_Width; x++)
				{
					Color c = p[y * m_Width + x];
					builder.SetPixel(new BigGustave.Pixel(ToByte(c.r), ToByte(c.g), ToByte(c.b), ToByte(c.a), false), x, m_Height - 1 - y);
				}
			}
			return builder.Save();
		}

		/// <summary>Decodes a PNG into this texture, taking the image's size. False (texture unchanged) when the bytes are not a PNG.</summary>
		public bool LoadImage(byte[] data)
		{
			if (data == null || data.Length == 0)
			{
				return false;
			}
			BigGustave.Png png;
			try
			{
				png = BigGustave.Png.Open(data);
			}
			catch (System.Exception)
			{
				return false;
			}
			Reshape(png.Width, png.Height);
			Color[] p = Pixels;
			for (int y = 0; y < m_Height; y++)
			{
				for (int x = 0; x < m_Width; x++)
				{
					BigGustave.Pixel px = png.GetPixel(x, m_Height - 1 - y);
					p[y * m_Width + x] = new Color(px.R / 255f, px.G / 255f, px.B / 255f, px.A / 255f);
				}
			}
			return true;
		}
	}

	/// <summary>A pixel buffer (transparent black at first) that drawing calls write into.</summary>
	public class RenderTexture : UnityEngine.Texture
	{
		static RenderTexture s_Active;
		static Texture2D s_Screen;

		/// <summary>Colour of the blank screen that ReadPixels reads when no render texture is active.</summary>
		public static readonly Color ScreenColor = new Color(0.5f, 0.5f, 0.5f, 1f);

		static RenderTexture()
		{
			EngineHost.Resetting += () =>
			{
				s_Active = null;
				s_Screen = null;
			};
		}

		internal override Color InitialColor { get { return Color.clear; } }

		public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
		{
			Reshape(width, height);
		}

		public static RenderTexture active { get { return s_Active; } set { s_Active = value; } }

		/// <summary>The active render texture, else a blank screen of Screen size filled with ScreenColor.</summary>
		internal static Texture CurrentTarget
		{
			get
			{
				if (!Object.IsNull(s_Active))
				{
					return s_Active;
				}
				int w = Screen.width > 0 ? Screen.width : 1024;
				int h = Screen.height > 0 ? Screen.height : 768;
				if ((object)s_Screen == null || s_Screen.width != w || s_Screen.height != h)
				{
					s_Screen = new Texture2D(w, h);
					s_Screen.Fill(ScreenColor);
				}
				return s_Screen;
			}
		}

		public bool Create()
		{
			return true;
		}

		public void Release()
		{
		}
	}

	/// <summary>Drawing copies pixels: Blit stretches the source over the destination; DrawTexture stamps the texture (tinted by the material's colour, blended by alpha) into the active render texture.</summary>
	public class Graphics
	{
		public static void Blit(Texture source, RenderTexture dest)
		{
			Blit(source, dest, null);
		}

		public static void Blit(Texture source, RenderTexture dest, Material mat)
		{
			if (Object.IsNull(source) || Object.IsNull(dest))
			{
				return;
			}
			Color[] dp = dest.Pixels;
			int w = dest.width;
			int h = dest.height;
			for (int y = 0; y < h; y++)
			{
				for (int x = 0; x < w; x++)
				{
					dp[y * w + x] = source.Sample((x + 0.5f) / w, (y + 0.5f) / h);
				}
			}
		}

		/// <summary>screenRect is in the current pixel matrix (GL.LoadPixelMatrix; default y down from the top, as the engine's GUI space).</summary>
		public static void DrawTexture(Rect screenRect, Texture texture, Material mat)
		{
			if (Object.IsNull(texture))
			{
				return;
			}
			Texture target = RenderTexture.CurrentTarget;
			int tw = target.width;
			int th = target.height;
			if (tw <= 0 || th <= 0 || screenRect.width == 0f || screenRect.height == 0f)
			{
				return;
			}
			// Map the rect from the pixel matrix into target pixels (row 0 at the bottom).
			float left = GL.s_Left, right = GL.s_Right, bottom = GL.s_Bottom, top = GL.s_Top;
			if (!GL.s_HasPixelMatrix)
			{
				left = 0f;
				right = tw;
				bottom = th;
				top = 0f;
			}
			float x0 = (screenRect.xMin - left) / (right - left) * tw;
			float x1 = (screenRect.xMax - left) / (right - left) * tw;
			float y0 = (screenRect.yMin - bottom) / (top - bottom) * th;
			float y1 = (screenRect.yMax - bottom) / (top - bottom) * th;
			float ylo = Mathf.Min(y0, y1);
			float yhi = Mathf.Max(y0, y1);
			float xlo = Mathf.Min(x0, x1);
			float xhi = Mathf.Max(x0, x1);
			Color tint = !Object.IsNull(mat) && mat.HasProperty("_Color") ? mat.color : Color.white;
			// A paint layer (_DrawTex, the makeup canvas shaders' strokes, once _BeginDraw is set) is laid over the texture.
			Texture paint = !Object.IsNull(mat) && mat.GetFloat("_BeginDraw") != 0f ? mat.GetTexture("_DrawTex") : null;
			bool cover = !Object.IsNull(mat) && !Object.IsNull(mat.shader) && mat.shader.name != null && mat.shader.name.Contains("Cover");
			Color[] dp = target.Pixels;
			int ix0 = System.Math.Max(0, (int)Mathf.Floor(xlo));
			int ix1 = System.Math.Min(tw - 1, (int)Mathf.Ceil(xhi) - 1);
			int iy0 = System.Math.Max(0, (int)Mathf.Floor(ylo));
			int iy1 = System.Math.Min(th - 1, (int)Mathf.Ceil(yhi) - 1);
			for (int y = iy0; y <= iy1; y++)
			{
				float v = ((y + 0.5f) - ylo) / (yhi - ylo);
				if (v < 0f || v > 1f)
				{
					continue;
				}
				// The texture's top row lands on the rect's higher target row whichever way y runs.
				float tv = v;
				for (int x = ix0; x <= ix1; x++)
				{
					float u = ((x + 0.5f) - xlo) / (xhi - xlo);
					if (u < 0f || u > 1f)
					{
						continue;
					}
					Color src = texture.Sample(u, tv) * tint;
					if (!Object.IsNull(paint))
					{
						Color p = paint.Sample(u, tv);
						float pa = Mathf.Clamp01(p.a);
						src = new Color(src.r * (1f - pa) + p.r * pa, src.g * (1f - pa) + p.g * pa, src.b * (1f - pa) + p.b * pa, Mathf.Max(src.a, pa));
					}
					int k = y * tw + x;
					if (cover)
					{
						dp[k] = src;
					}
					else
					{
						Color dst = dp[k];
						float a = Mathf.Clamp01(src.a);
						Color o = new Color(
							src.r * a + dst.r * (1f - a),
							src.g * a + dst.g * (1f - a),
							src.b * a + dst.b * (1f - a),
							a + dst.a * (1f - a));
						dp[k] = o;
					}
				}
			}
		}
	}

	/// <summary>Matrix state only (kept so DrawTexture can map its rectangle).</summary>
	public class GL
	{
		internal static bool s_HasPixelMatrix;
		internal static float s_Left, s_Right, s_Bottom, s_Top;
		static Stack<float[]> s_Stack = new Stack<float[]>();

		static GL()
		{
			EngineHost.Resetting += () =>
			{
				s_Stack.Clear();
				s_HasPixelMatrix = false;
			};
		}

		public static void PushMatrix()
		{
			s_Stack.Push(new float[] { s_HasPixelMatrix ? 1f : 0f, s_Left, s_Right, s_Bottom, s_Top });
		}

		public static void PopMatrix()
		{
			if (s_Stack.Count == 0)
			{
				return;
			}
			float[] m = s_Stack.Pop();
			s_HasPixelMatrix = m[0] != 0f;
			s_Left = m[1];
			s_Right = m[2];
			s_Bottom = m[3];
			s_Top = m[4];
		}

		public static void LoadPixelMatrix(float left, float right, float bottom, float top)
		{
			s_HasPixelMatrix = true;
			s_Left = left;
			s_Right = right;
			s_Bottom = bottom;
			s_Top = top;
		}
	}

	public class Sprite : UnityEngine.Object
	{
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			Sprite s = new Sprite();
			s.name = !Object.IsNull(texture) ? texture.name : "Sprite";
			return s;
		}
	}
}
