/*
 * Lets the player paint onto this mesh. Rays are cast against its non-convex MeshCollider, and the
 * brush texture is drawn into a RenderTexture at the texture coordinate of the hit; that
 * RenderTexture is bound to the renderer's material as _DrawTex. The UV square is split into a
 * grid of tiles, each marked the first time paint lands in it, and IsFinishDraw compares the
 * marked share with a rate. Awake builds the blank texture, board, tile grid and brush material
 * before Start clears the board.
 */
using UnityEngine;

[RequireComponent(typeof(MeshCollider))]
public class XMCanvas : MonoBehaviour
{
  protected RenderTexture mRenderTexture;
  protected Texture mNoneTexture;
  protected Material mPaintMat;
  protected Vector2 mTileLocationSize = new Vector2(0,0);
  protected int mFillNumU;
  protected int mFillNumV;
  
  protected bool[] mFillSign; //Size = Num(tileRect*tileRect)
  protected int mCurFillCount;

  public Texture PaintBrush;
  public int TextureWith = 256;//Same As RenderTexture
  public int TextureHeigth = 256;//Same As RenderTexture
  public int FillTileSpace = 50;
  public float FillRate = 1.0f;
  public string PaintShader = "LBShader/Draw Texture";
  public Color ClearColor = new Color(0,0,0,0);

	void Awake ()
	{
    CreateNoneTexture();
    CreateBoard();
    CreateFilledSign();
    SetPaintBrushShader(PaintShader);
	}

  void Start()
  {
    Clear();
  }
  
  void OnDestroy()
  {
    mRenderTexture.Release();
    Destroy(mRenderTexture);
    mNoneTexture = null; mRenderTexture = null;
  }
  
  protected void CreateFilledSign()
  {
    // Integer division: 256 / 50 gives 5, so the default grid is 5 by 5 = 25 tiles, each 0.2 wide
    // in UV, and the grid still spans the whole UV square whatever the remainder.
    mFillNumU = TextureWith / FillTileSpace;
    mFillNumV = TextureHeigth / FillTileSpace;
    mFillSign = new bool[mFillNumU * mFillNumV];
    for(int i=0;i<mFillSign.Length;i++)
    {
      mFillSign[i] = false;
    }
    mTileLocationSize = new Vector2(1.0f/mFillNumU, 1.0f/mFillNumV);
  }
  
  protected void CreateNoneTexture()
  {
    mNoneTexture = Resources.Load<Texture>("Textures/none_texture");
    if(PaintBrush==null)
    {
      PaintBrush = mNoneTexture;
    }
  }
	
	protected void CreateBoard()
	{
    mRenderTexture = new RenderTexture(TextureWith,TextureHeigth, 16, RenderTextureFormat.ARGB32);
    mRenderTexture.Create();
    GetComponent<Renderer>().material.SetTexture("_DrawTex", mRenderTexture);
    GetComponent<Renderer>().material.SetFloat("_BeginDraw", 1.0f);
	}

  protected void ClearTexture(RenderTexture rtt,Color color)
  {
    RenderTexture saved = RenderTexture.active;
    RenderTexture.active = rtt;
    GL.PushMatrix();
    GL.LoadPixelMatrix(0, rtt.width, rtt.width, 0);
    
    Material mat = new Material(Shader.Find("LBShader/CoverDest"));
    mat.color = color;
    Graphics.DrawTexture(new Rect(0, 0, rtt.width, rtt.width),mNoneTexture,mat);
    Destroy(mat);
    
    GL.PopMatrix();
    RenderTexture.active = saved;
  }
  
  protected void RenderToTexture(RenderTexture dest,Texture src, Vector2 posInPixel,Color color, Vector2 scale)
  {
    Vector2 brushSize;
    brushSize.x = scale.x * src.width;
    brushSize.y = scale.y * src.height;
    RenderTexture saved = RenderTexture.active;
    mPaintMat.color = color;
    RenderTexture.active = dest;
    GL.PushMatrix();
    // The pixel matrix puts y = 0 at the top, which is why DrawPoint flips the V coordinate before
    // painting.
    GL.LoadPixelMatrix(0, dest.width, dest.height, 0);
    // The brush quad is centred on the position and sized by the brush texture times scale: a
    // 64x64 brush at scale 0.5 covers 32x32 pixels around the point.
    Graphics.DrawTexture(new Rect(posInPixel.x - brushSize.x / 2, posInPixel.y - brushSize.y / 2, brushSize.x, brushSize.y), src,mPaintMat);
		GL.PopMatrix();    
    RenderTexture.active = saved;
  }

  public void SetPaintBrushShader(string name)
  {
    mPaintMat = new Material(Shader.Find(name));
  }

  public bool DrawPoint(Vector3 worldPos, Color color, Vector2 scale)
  {
    // The ray runs from the main camera through worldPos and continues past it, so paint lands
    // wherever that line of sight meets this mesh.
    Ray ray = new Ray(Camera.main.transform.position, (worldPos - Camera.main.transform.position).normalized);
    return DrawPoint(ray, color, scale);
  }

  public bool DrawPoint(Ray ray, Color color, Vector2 scale)
  {
    RaycastHit[] hits;
    bool hitted = false;
    hits = Physics.RaycastAll(ray);
    for (int i = 0;i<hits.Length;i++)
    {
      MeshCollider meshCollider = hits[i].collider as MeshCollider;
      // Only a non-convex MeshCollider reports textureCoord. Every such hit on this object paints,
      // so a ray that crosses the mesh twice paints twice.
      if (meshCollider != null && meshCollider.gameObject == this.gameObject && !meshCollider.convex)
      {
        hitted = true;
        Vector2 pixelUV = hits[i].textureCoord;

        RenderToTexture(mRenderTexture, PaintBrush, new Vector2(pixelUV.x * TextureWith, (1 - pixelUV.y) * TextureHeigth), color, scale);

        // Tiles are counted in unflipped UV space. UV (0.45, 0.9) on a 5x5 grid gives u = 2, v =
        // 4, tile 22; a coordinate of 1.0 at the far edge counts in the last tile.
        int u = Mathf.Min((int)(pixelUV.x / mTileLocationSize.x), mFillNumU - 1); //U 
        int v = Mathf.Min((int)(pixelUV.y / mTileLocationSize.y), mFillNumV - 1);//V
        int tileIndex = v * mFillNumU + u;
        // A tile is counted only the first time it is hit, so mCurFillCount never exceeds the
        // number of tiles.
        if(!mFillSign[tileIndex])
        {
          mFillSign[tileIndex] = true;
          mCurFillCount ++;
        }
      }
    }
    return hitted;
  }

  public bool IsFinishDraw()
  {
    // Example: 20 of 25 tiles painted gives 0.8, so the default FillRate of 1.0 needs every tile
    // to be painted.
    return (float)mCurFillCount/mFillSign.Length >= FillRate;
  }
  
  public bool IsFinishDraw(float passingRate)
  {
    return (float)mCurFillCount/mFillSign.Length >= passingRate;
  }
  
  public void BlendToTarget()
  {
    GetComponent<Renderer>().material.SetFloat("_IsBlendToTarget", 1.0f);
  }

  public void Clear()
  {
    if(mRenderTexture)
    {
      ClearTexture(mRenderTexture,ClearColor);
    }
    if(mFillSign != null)
    {
      for (int i = 0; i < mFillSign.Length; i++)
      {
          mFillSign[i] = false;
      }
    }
    mCurFillCount = 0;
  }
  
  public void SetTargetTexture(string path)
  {
    GetComponent<Renderer>().material.SetTexture("_TargetTex",Resources.Load<Texture>(path));
  }
  
  public void SetOriginTexture(string path)
  {
    GetComponent<Renderer>().material.SetTexture("_MainTex",Resources.Load<Texture>(path));
  }
}
