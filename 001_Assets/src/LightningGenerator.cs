/*
 * Builds and animates a vertical lightning strip mesh made of rows of left/right vertex pairs.
 * Init creates the arrays, triangles and mesh once. GenerateMesh then recomputes the bolt height
 * from the main camera and places the top row, the bottom row and, recursively, each midpoint row
 * with random sideways and vertical jitter. It also randomizes the texture offset and tiling. A
 * coroutine repeats GenerateMesh every m_updateEveryFrame frames while m_master plays, or
 * indefinitely if none is set. Afterwards it clears the arrays and deactivates the object.
 */
using System.Collections;

using UnityEngine;

public class LightningGenerator : MonoBehaviour, IAutomaticDestroyable
{
    [SerializeField]
    protected ParticleSystem m_master;
    [SerializeField]
    protected Material m_material;
    [SerializeField]
    protected float m_textureTilingFactor = 2.5f;
    [SerializeField]
    [Range(0, 5)]
    protected int m_divisions = 1;

    [SerializeField]
    protected Vector2 m_thickness = Vector2.one;
    [SerializeField]
    protected Vector2 m_horizontalAmplitude = Vector2.one;
    [SerializeField]
    protected Vector2 m_verticalAmplitude = Vector2.one;
    [SerializeField]
    protected bool m_animateTexture;

    [SerializeField]
    protected int m_updateEveryFrame = 1;

    protected Mesh m_mesh;
    protected Material m_materialInstance;
    protected Vector3[] m_vertices;
    protected Vector2[] m_uv;

    protected float m_height;
    protected int m_frameBuffer;

    protected Coroutine m_coroutine;

    bool IAutomaticDestroyable.IsAlive()
    {
        // Reports alive until Cleanup deactivates the object.
        return gameObject.activeSelf;
    }

    protected void Start()
    {
        Init();

        // Init must come first, because GenerateMesh writes into the arrays and mesh that Init
        // creates.
        m_coroutine = StartCoroutine(UpdateCoroutine());
    }

    protected void Init()
    {
        var fl = GetComponent<MeshFilter>();
        if (null == fl)
        {
            fl = gameObject.AddComponent<MeshFilter>();
        }

        var rend = GetComponent<MeshRenderer>();
        if (null == rend)
        {
            rend = gameObject.AddComponent<MeshRenderer>();
            // The serialized material is applied only when the renderer is newly added; an
            // existing renderer keeps its own material.
            rend.sharedMaterial = m_material;
        }

        // Renderer.material returns a per-renderer copy, so the texture offset and scale changes
        // below affect only this bolt.
        m_materialInstance = rend.material;

        // 2^(divisions+1) + 2
        int n = 2 * (int)System.Math.Pow(2, m_divisions);
        // For example, divisions 1 gives n = 4 and 6 vertices (3 rows of pairs); divisions 2 gives
        // 10 vertices (5 rows).
        int count = n + 2;

        // Vertices and texture coord array
        m_vertices = new Vector3[count];
        m_uv = new Vector2[count];

        // Triangles
        var tri = new int[3 * n];
        // Each pass builds one quad between the pair at vIndex/vIndex+1 and the next pair. That
        // makes 3n/6 = 2^divisions quads, one fewer than the number of rows.
        for (int i = 0, vIndex = 0; i < tri.Length; i += 6, vIndex += 2)
        {
            // First Triangle
            tri[i] = vIndex;
            tri[i + 1] = vIndex + 1;
            tri[i + 2] = vIndex + 2;

            // Second Triangle
            tri[i + 3] = vIndex + 2;
            tri[i + 4] = vIndex + 1;
            tri[i + 5] = vIndex + 3;
        }

        // Mesh
        m_mesh = new Mesh();
        m_mesh.name = "LightningGenerator_mesh";
        m_mesh.vertices = m_vertices;
        m_mesh.uv = m_uv;
        m_mesh.triangles = tri;
        // Marked dynamic because the vertices are rewritten repeatedly.
        m_mesh.MarkDynamic();
        fl.sharedMesh = m_mesh;

        GenerateMesh();
    }

    protected IEnumerator UpdateCoroutine()
    {
        while ((null == m_master) || (m_master.isPlaying))
        {
            GenerateMesh();

            // The do-while waits at least one frame even when m_updateEveryFrame is 0 or negative.
            // A value of 3 gives three end-of-frame waits between regenerations.
            m_frameBuffer = m_updateEveryFrame;
            do
            {
                m_frameBuffer--;
                yield return new WaitForEndOfFrame();
            } while (m_frameBuffer > 0);
        }

        Cleanup();
    }

    protected void GenerateMesh()
    {
        // Height is the camera's orthographic half-size minus this object's world y. For example,
        // size 5 at y = -3 gives 8, so the top row sits at local (0, 8).
        m_height = -transform.position.y + Camera.main.orthographicSize;

        Vector3 origin = Vector3.zero;
        Vector3 end = m_height * Vector3.up;

        if (m_divisions > 0)
        {
            // 2^divisions
            int partitions = (int)System.Math.Pow(2, m_divisions);

            // Move all mid vertices from origin
            MoveVertices(partitions, partitions, end, origin, Vector2.one);
        }

        // last 2 points for the last triangle
        var f = new Vector2(1, 0);
        var f2 = new Vector2(0.5f, 1);

        // Row 0 is the top and gets only horizontal jitter (f.y = 0). The last pair is the bottom
        // and gets half the horizontal jitter plus vertical jitter.
        MoveVertex(0, end, f);
        MoveVertex(m_vertices.Length - 2, origin, f2);

        // Apply Changes
        m_mesh.vertices = m_vertices;
        m_mesh.uv = m_uv;

        // Randomize texture offset
        Vector2 textureOffset = m_materialInstance.mainTextureOffset;
        // Integer Random.Range(0, 2) yields 0 or 1, so the x offset is either 0 or 0.5.
        textureOffset.x = m_animateTexture ? 0.5f * Random.Range(0, 2) : 0.0f;
        textureOffset.y = Random.Range(-1.0f, 1.0f);
        m_materialInstance.mainTextureOffset = textureOffset;

        // Adjust texture to follow lightning legnth
        Vector2 textureScale = m_materialInstance.mainTextureScale;
        // For example, height 10 with a factor of 2.5 repeats the texture 4 times along the bolt.
        textureScale.y = m_height / m_textureTilingFactor;
        m_materialInstance.mainTextureScale = textureScale;
    }

    protected void MoveVertices(int index, int indexIncr, Vector3 p1, Vector3 p2, Vector2 f)
    {
        // Vertex translation recursive Exponential
        Vector3 point = 0.5f * (p1 + p2);

        MoveVertex(index, point, f);

        // Reduce Increment to 2 in 2
        indexIncr = indexIncr >> 1;

        // until there is already 1 vertice
        if (indexIncr > 1)
        {
            MoveVertices(index - indexIncr, indexIncr, p1, point, f);
            MoveVertices(index + indexIncr, indexIncr, point, p2, f);
        }
    }

    protected void MoveVertex(int index, Vector3 p, Vector2 f)
    {
        // replace coordinates inside between 2 random points defined in parameters
        float horizontalShift = Random.Range(m_horizontalAmplitude.x, m_horizontalAmplitude.y);
        float verticalShift = Random.Range(m_verticalAmplitude.x, m_verticalAmplitude.y);

        // random Width of the lightning
        float halfWidth = 0.5f * Random.Range(m_thickness.x, m_thickness.y);

        p.x += m_height * horizontalShift * f.x;
        p.y += m_height * verticalShift * f.y;

        // Apply Vertices coordinates
        m_vertices[index].x = p.x - halfWidth;
        m_vertices[index].y = p.y;

        m_vertices[index + 1].x = p.x + halfWidth;
        m_vertices[index + 1].y = p.y;

        // UV coordinates 0-1
        // X ALWAYS 0 = LEFT AND 1 = RIGHT
        // Y = HEIGHT
        float yUV = p.y / m_height;

        m_uv[index].x = 0.0f;
        m_uv[index].y = yUV;

        m_uv[index + 1].x = 1.0f;
        m_uv[index + 1].y = yUV;
    }

    protected void Cleanup()
    {
        m_coroutine = null;
        m_mesh = null;
        m_vertices = null;
        m_uv = null;
        // Deactivating stops the coroutine and makes IsAlive report false.
        gameObject.SetActive(false);
    }
}
