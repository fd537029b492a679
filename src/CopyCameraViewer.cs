/*
 * Renders the 2D scene camera once into a temporary render texture, copies its pixels into a
 * screen-sized texture and shows that copy on a UI RawImage. Awake stores the singleton and the
 * screen size, and CaptureCamera reuses those dimensions for every capture, so a resolution change
 * after Awake is not picked up.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.Scene2D;


public class CopyCameraViewer : MonoBehaviour
{
    private static CopyCameraViewer instance;
    public static CopyCameraViewer Instance
    {
        get { return instance; }
    }

    int mScreenWidth;
    int mScreenHeight;

    bool mInitImage;

    /// <summary> 截取过去的画面 </summary>
    Texture2D mScreenTextrue;

    private bool mIsDestroy = false;

    Vector3 mLastCameraPosition = Vector3.zero;


    public RawImage mImage;

    void Awake()
    {
        instance = this;
        mScreenHeight = Screen.height;
        mScreenWidth = Screen.width;
    }

    public void Show()
    {

    }

    public void Hide()
    {

    }

    /// <summary> 渲染镜头画面 </summary>
    void CaptureCamera()
    {
        // The previous capture is destroyed before a new one is made, so only one captured texture
        // is held at a time.
        if (mScreenTextrue != null)
        {
            GameObject.Destroy(mScreenTextrue);
            mScreenTextrue = null;
        }

        RenderTexture rt = RenderTexture.GetTemporary(
            mScreenWidth,
            mScreenHeight,
            4);

        // Pointing the camera at rt and calling Render draws one frame off-screen. ReadPixels
        // reads from RenderTexture.active, so rt must be made active before the copy.
        Scenen2DCamera.Instance.camera.targetTexture = rt;
        Scenen2DCamera.Instance.camera.Render();

        RenderTexture.active = rt;
        mScreenTextrue = new Texture2D(mScreenWidth, mScreenHeight, TextureFormat.RGB24, false);

        mScreenTextrue.ReadPixels(
            new Rect(0, 0, mScreenWidth, mScreenHeight),
            0,
            0);

        mScreenTextrue.Apply();

        // The camera target and the active render texture are reset before rt is released, so the
        // camera draws to the screen again.
        Scenen2DCamera.Instance.camera.targetTexture = null;
        RenderTexture.active = null;
        RenderTexture.ReleaseTemporary(rt);

        this.mImage.texture = mScreenTextrue;
    }

    void OnDestroy()
    {
        mScreenTextrue = null;
        mIsDestroy = true;
    }

}
