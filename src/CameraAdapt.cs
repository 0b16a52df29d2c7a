/*
 * Sets the assigned camera's orthographic size once at start by comparing the screen's
 * width/height ratio with a reference ratio built from AppConst. Mobile platforms branch on the
 * game manager's portrait flag, while other platforms treat a ratio below 1 as portrait. If no
 * branch matches, the size is left as set on the camera.
 */
using UnityEngine;
using LuaFramework;

public class CameraAdapt : MonoBehaviour {
    public Camera m_camera;


    // Use this for initialization
    void Start () {
        // The float cast avoids integer division, which would truncate the ratio.
        float defaultRatio = (float)AppConst.DefaultWidth / AppConst.DefaultMaxHeight;
        float realRadio = (float)Screen.width / Screen.height;
        Debug.LogError("默认的宽高比：" + defaultRatio);
        Debug.LogError("真实的宽高比：" + realRadio);

        Debug.LogError("Screen.orientation：" + Screen.orientation);
        Debug.LogError("是竖屏：" + (Screen.orientation == ScreenOrientation.Portrait));


        bool isPortraitScreen = AppFacade.Instance.GetManager<GameManager>("GameManager").IsPortraitScreen;

        if (Application.platform == RuntimePlatform.Android
          || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            if (isPortraitScreen)
            {
                if (realRadio < defaultRatio)
                {
                    Debug.LogError("竖屏真实尺寸：" + realRadio.ToString());
                    // Worked example: a reference of 0.75 and a screen of 0.5 give a size of 1.5.
                    m_camera.orthographicSize = defaultRatio / realRadio;
                }
            }

            else

            {
                if (realRadio > defaultRatio)
                {
                    Debug.Log("缩放比例" + realRadio / defaultRatio);
                    m_camera.orthographicSize = realRadio / defaultRatio;
                }
            }
        }
        else{
        if (realRadio < 1)
        {
            // Inverting turns, say, 0.5 into 2, so height/width is then compared with the
            // reference.
            realRadio = 1 / realRadio;
            Debug.LogError("竖屏真实尺寸：" + realRadio.ToString());
            if (defaultRatio > realRadio)
            {
                m_camera.orthographicSize = defaultRatio / realRadio;
            }
        }
        else if (realRadio > defaultRatio)
        {
            Debug.Log("缩放比例" + realRadio / defaultRatio);
            m_camera.orthographicSize = realRadio / defaultRatio;
        }
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
