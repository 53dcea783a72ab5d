/*
 * Camera image effect that copies the frame into a temporary texture and runs it iterations times
 * through the material pass chosen by m_filterType, then writes the result out. Update pushes the
 * serialized vectors and texture into the material every frame and switches the camera's depth
 * texture by useDepth. The material is static, so all instances share one, built from the shader
 * of whichever instance reads it first.
 */
using UnityEngine;

public class PostProcessGeneric : MonoBehaviour
{

    protected enum FilterType
    {
        diamond,
        square,
        line,
        cross
    };

    [SerializeField]
    private FilterType m_filterType;

    [SerializeField]
    private Shader shader;
    [SerializeField]
    private Vector4 param;
    [SerializeField]
    private Texture2D tex;
    [SerializeField]
    private int iterations;

    [SerializeField]
    private bool useDepth;
    [SerializeField]
    private Vector4 depthParam;
    [SerializeField]
    private Vector4 sampleParams;

    Camera cam;

    static Material m_Material = null;
    protected Material material
    {
        get
        {
            if (m_Material == null)
            {
                m_Material = new Material(shader);
                // DontSave keeps the generated material out of the saved scene.
                m_Material.hideFlags = HideFlags.DontSave;
            }
            return m_Material;
        }
    }

    protected void OnDisable()
    {
        if (m_Material)
        {
            DestroyImmediate(m_Material);
        }
    }

    // Use this for initialization
    protected void Start()
    {
        cam = this.GetComponent<Camera>();
    }


    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        int width = source.width;
        int height = source.height;

        var processRT = RenderTexture.GetTemporary(width, height, 0);
        Graphics.Blit(source, processRT);

        // Ping-pong: each pass renders into a fresh buffer and releases the previous one. With 0
        // iterations, the frame passes through unchanged.
        for (int i = 0; i < iterations; i++)
        {
            RenderTexture buffer = RenderTexture.GetTemporary(width, height, 0);
            Graphics.Blit(processRT, buffer, material, (int)m_filterType);
            RenderTexture.ReleaseTemporary(processRT);
            processRT = buffer;
        }

        Graphics.Blit(processRT, destination);
        RenderTexture.ReleaseTemporary(processRT);
    }

    void Update()
    {
        material.SetVector("_Param", param);
        material.SetVector("_DepthParam", depthParam);
        material.SetVector("_SampleParams", sampleParams);
        material.SetTexture("_PaintTex", tex);
        if (useDepth)
        {
            // Depth mode is set for the shader's use of depth; switching it off again saves the
            // camera from rendering depth.
            cam.depthTextureMode = DepthTextureMode.Depth;
        }
        else
        {
            cam.depthTextureMode = DepthTextureMode.None;
        }
    }
}
