/*
 * Keeps the UI render target and the camera sizes matched to the screen. Start allows only the two
 * landscape orientations, records the screen size and calls SetResolution. Update calls
 * SetResolution again whenever the width or height changes. SetResolution builds a screen-sized
 * copy of the serialized render texture and gives it to the game-scene UI camera, which draws into
 * it. The top canvas's raw image then displays that texture. SetResolution also recomputes
 * curLimitX from the aspect ratio. Awake stores the component as the static instance that Get
 * returns.
 */
using NorvaBex.GameClient;
using UnityEngine;

public class ResolutionMgr : MonoBehaviour
{
    public static ResolutionMgr instance;

    //横竖像素尺寸
    float lastScreenWidth;
    float lastScreenHeight;
    [HideInInspector]
    public float curLimitX;

    [SerializeField]
    RenderTexture m_RenderTexture;
    float cameraSize = 3.6f;

    //horizontal    width  1280
    [HideInInspector]
    public float canvasWidth = 1280;
    //vertical      height 720
    [HideInInspector]
    public float canvasHeight = 720;
    //视野限制
    [HideInInspector]
    public float limitX = 8.4f;
    [HideInInspector]
    public float limitY = 3.6f;
    [HideInInspector]
    public float adaptionScaleY = 1;//适配时y轴的缩放比例

    public static ResolutionMgr Get()
    {
        return instance;
    }

    /// <summary>
    /// Get returns null until some Awake has run, and if several of these components exist, the
    /// last one to wake wins.
    /// </summary>
    void Awake()
    {
        instance = this;
    }

    // Use this for initialization
    void Start()
    {
        Screen.orientation = ScreenOrientation.AutoRotation;
        Screen.autorotateToLandscapeLeft = true;
        Screen.autorotateToLandscapeRight = true;
        Screen.autorotateToPortrait = false;
        Screen.autorotateToPortraitUpsideDown = false;

        lastScreenWidth = Screen.width;
        lastScreenHeight = Screen.height;
        SetResolution();
    }

    void Update()
    {
        // A rotation or window resize changes these values, so the render texture is rebuilt only
        // on an actual size change and not every frame.
        if (lastScreenWidth != Screen.width || lastScreenHeight != Screen.height)
        {
            lastScreenWidth = Screen.width;
            lastScreenHeight = Screen.height;
            SetResolution();
        }
    }

    void SetResolution()
    {
        // scaleY is fixed at 1, so adaptionScaleY stays 1 and both orthographic sizes equal
        // cameraSize, 3.6.
        float scaleY = 1;
        adaptionScaleY = scaleY;

        // The texture made for the previous size is released; the serialized one is only copied.
        RenderTexture oldRT = CanvasGSRoot.Get().UICamera.targetTexture;
        if (oldRT != null && oldRT != m_RenderTexture)
        {
            oldRT.Release();
        }
        // The copy takes the template's format, and its size is set before Create allocates it.
        RenderTexture currentRT = new RenderTexture(m_RenderTexture);
        currentRT.width = Screen.width;
        currentRT.height = Screen.height ;
        currentRT.Create();

        CanvasGSRoot.Get().UICamera.targetTexture = currentRT;
        CanvasGSRoot.Get().UICamera.orthographicSize = cameraSize*scaleY;

        CanvasTopRoot.Get().UICamera.orthographicSize = cameraSize*scaleY;
        CanvasTopRoot.Get().m_RawImage.texture = currentRT;

        //计算当前横向限制距离
        float alpha = Screen.height * canvasWidth / (Screen.width* canvasHeight);
        curLimitX = 6.4f / alpha ;
    }
}
