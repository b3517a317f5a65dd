/*
 * Shows one sprite from an NGUI atlas on a plain quad mesh. Awake calls Initialize, which builds a
 * Width by Height quad when the MeshFilter has no vertices and gives the renderer's material the
 * atlas texture and a white colour. It then looks up SpriteName and rewrites the quad's UVs so
 * that only that sprite's rectangle of the texture shows. Subclasses may override Initialize and
 * RenderSpriteInQuad.
 */
using UnityEngine;
using EvdeRo;

[RequireComponent(typeof(MeshFilter), typeof(MeshRenderer))]
public class NGUIQuadObject : MonoBehaviour
{

    public UIAtlas SpriteSheet;
    public string SpriteName;
    public float Width = 1f;
    public float Height = 1f;

    protected Texture _tex;
    protected UIAtlas.Sprite _sprite;

    void Awake()
    {
        Initialize();
    }

    public virtual void Initialize()
    {
        MeshFilter meshFilter = GetComponent<MeshFilter>();
        if (meshFilter != null)
        {
            var tmpMesh = meshFilter.mesh;
            if (tmpMesh == null || tmpMesh.vertexCount == 0)
            {
                tmpMesh = CreateQuadPlane(Width, Height);
            }
            meshFilter.mesh = tmpMesh;
        }

        if (SpriteSheet != null)
        {
            _tex = SpriteSheet.texture;
            renderer.material.color = new Color(1f, 1f, 1f, 1f);
            renderer.material.mainTexture = _tex;
            if (!string.IsNullOrEmpty(SpriteName))
            {
                _sprite = SpriteSheet.GetSprite(SpriteName);
                RenderSpriteInQuad();
            }
            else
            {
                _sprite = null;
            }
        }
    }

    protected virtual bool RenderSpriteInQuad()
    {
        MeshFilter meshFilter = GetComponent<MeshFilter>();
        if (meshFilter == null || meshFilter.mesh == null)
        {
            return false;
        }

        if (_sprite != null && _tex != null)
        {
            // The sprite's outer rectangle, given in pixels, is converted to 0-1 texture
            // coordinates using the texture size.
            Rect uvRect = NGUIMath.ConvertToTexCoords(_sprite.outer, _tex.width, _tex.height);
            Vector2 uvMin = new Vector2(uvRect.xMin, uvRect.yMin);
            Vector2 uvMax = new Vector2(uvRect.xMax, uvRect.yMax);

            Vector2[] uvs = new Vector2[4];
            // The UVs follow the vertex order of CreateQuadPlane (0 bottom-left, 1 bottom-right, 2
            // top-left, 3 top-right), so each corner takes the matching corner of the sprite.
            uvs[1] = new Vector2(uvMax.x, uvMin.y);
            uvs[0] = uvMin;
            uvs[3] = uvMax;
            uvs[2] = new Vector2(uvMin.x, uvMax.y);
            meshFilter.mesh.uv = uvs;

            return true;
        }

        return false;
    }

    protected Mesh CreateQuadPlane(float width, float height)
    {
        Mesh meshPlane = new Mesh();
        Vector3[] vertices = new Vector3[4];
        // Vertices are centred on the origin in the z = 0 plane. For example, Width 2 and Height 1
        // give corners at x ±1 and y ±0.5.
        float vx = 0.5f * width;
        float vy = 0.5f * height;
        vertices[0] = new Vector3(-vx, -vy, 0);
        vertices[1] = new Vector3(vx, -vy, 0);
        vertices[2] = new Vector3(-vx, vy, 0);
        vertices[3] = new Vector3(vx, vy, 0);
        meshPlane.vertices = vertices;

        // The two triangles, 0-2-1 and 2-3-1, share the 2-1 diagonal and together cover the whole
        // quad.
        int[] tri = new int[6] { 0, 2, 1, 2, 3, 1 };

        meshPlane.triangles = tri;

        Vector3[] normals = new Vector3[4];
        normals[0] = -Vector3.forward;
        normals[1] = -Vector3.forward;
        normals[2] = -Vector3.forward;
        normals[3] = -Vector3.forward;
        meshPlane.normals = normals;

        Vector2[] uv = new Vector2[4];
        uv[0] = new Vector2(0, 0);
        uv[1] = new Vector2(1, 0);
        uv[2] = new Vector2(0, 1);
        uv[3] = new Vector2(1, 1);
        meshPlane.uv = uv;

        return meshPlane;
    }

}
