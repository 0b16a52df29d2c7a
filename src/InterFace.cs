using UnityEngine;
using System;
using System.Collections;
using System.IO;
using LuaInterface;
using System.Collections.Generic;
using LitJson;


/// <summary>
/// 该类的主要作用是为 本地Java 桥接的 C#类， C#代码返回都在里面
/// </summary>
public class InterFace : MonoBehaviour
{

    public static InterFace Instance
    {
        get { return _singleton; }
    }

    static InterFace _singleton;

    static Action callback;
    static Action<string> failedCallback;
    static Dictionary<string,string> productPriceTable;

    LuaFunction m_roomIdCallBack;
    LuaFunction m_roomIdJoinGame;
    /// <summary>
    /// 登录后
    /// </summary>
    LuaFunction m_loginCallback;
    LuaFunction m_IconUpdataCallback;

    private LuaFunction m_loginErroCallback;
    private string NickName;
    private string Sex;

    LuaFunction m_SendOkCallback;
    LuaFunction m_SendfailCallback;
    LuaFunction payCallBack;

    LuaFunction getLocationCallback;

    LuaFunction locationCallBack;
    string locationText;



    void Awake()
    {
        _singleton = this;
    }

    // Use this for initialization
    void Start()
    {
        StartLocation(null);
    }

    public void InitPush()
    {

    }

    void OnApplicationQuit()
    {

    }

    void OnApplicationPause(bool paused)
    {

    }

    public void AddPush(string message, int hour)
    {
         using (AndroidJavaClass unityClz = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            if (null == unityClz)
            {
                Debug.Log("DoLogin unityPlayer is null");
                return;
            }

            AndroidJavaObject currentActivity = unityClz.GetStatic<AndroidJavaObject>("currentActivity");

            if (null == currentActivity)
            {
                Debug.Log("DoLogin curActivity is null");
                return;
            }

            currentActivity.Call("AddPushToGame", "1", "途隆棋牌", message , hour, 0 , "一天");

        }

    }

    public string GetIPv6(string mHost, string mPort)
    {
        return mHost + "&&ipv4";
    }

    public void needRoomId(LuaFunction callback)
    {
        m_roomIdCallBack = callback;
        using (AndroidJavaClass unityClz = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            if (null == unityClz)
            {
                Debug.Log("DoLogin unityPlayer is null");
                return;
            }

            AndroidJavaObject currentActivity = unityClz.GetStatic<AndroidJavaObject>("currentActivity");

            if (null == currentActivity)
            {
                Debug.Log("DoLogin curActivity is null");
                return;
            }
            currentActivity.Call("GetRoomID");
        }
    }

    public void GetRoomID(string id)
    {
        if (m_roomIdCallBack != null)
        {
            m_roomIdCallBack.Call(id);
        }
    }

    public void JoinRoom(string roomId)
    {
        if (m_roomIdJoinGame != null)
        {
            m_roomIdJoinGame.Call(roomId);
        }
    }

    public void SetWXJoinCallBack(LuaFunction callBack)
    {
        m_roomIdJoinGame = callBack;
    }

    public bool WeChatInstalled()
    {
        return true;
    }

    /// <summary>
    /// 点击登陆微信
    /// </summary>
    public bool WXLogin(LuaFunction loginCallback, LuaFunction IconUpdataCallBack, LuaFunction erroCallBack)
    {
        Debug.Log("OnClickLogin");
        m_loginCallback = loginCallback;
        m_IconUpdataCallback = IconUpdataCallBack;
        m_loginErroCallback = erroCallBack;

        using (AndroidJavaClass unityClz = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            if (null == unityClz)
            {
                Debug.Log("DoLogin unityPlayer is null");
                return false;
            }

            AndroidJavaObject currentActivity = unityClz.GetStatic<AndroidJavaObject>("currentActivity");

            if (null == currentActivity)
            {
                Debug.Log("DoLogin curActivity is null");
                return false;
            }

            currentActivity.Call("WXLogin", PlayerPrefs.GetString("WX_openid"), PlayerPrefs.GetString("WX_refresh_token"));

        }



        return true;
    }

    public bool XLLogin(LuaFunction loginCallback, LuaFunction IconUpdataCallBack, LuaFunction erroCallBack)
    {
        Debug.Log("OnClickLogin");
        m_loginCallback = loginCallback;
        m_IconUpdataCallback = IconUpdataCallBack;
        m_loginErroCallback = erroCallBack;

        using (AndroidJavaClass unityClz = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            if (null == unityClz)
            {
                Debug.Log("DoLogin unityPlayer is null");
                return false;
            }

            AndroidJavaObject currentActivity = unityClz.GetStatic<AndroidJavaObject>("currentActivity");

            if (null == currentActivity)
            {
                Debug.Log("DoLogin curActivity is null");
                return false;
            }

            currentActivity.Call("XLLogin", PlayerPrefs.GetString("XL_openid"), PlayerPrefs.GetString("XL_refresh_token"));

        }

        return true;
    }

    /// <summary>
    /// 获取刷新图标
    /// </summary>
    public void GetPlatformIconUrl(string iconUrl, LuaFunction IconUpdataCallBack)
    {
        m_IconUpdataCallback = IconUpdataCallBack;
        StartCoroutine(UpIcon(iconUrl));
    }

    private void EditorLoginWX()
    {
        WXLoginOpenId(SystemInfo.deviceUniqueIdentifier);
        WXLoginToken(string.Empty);
        WXLoginNickNmame(SystemInfo.deviceName);
        WXLoginUnionid(SystemInfo.deviceUniqueIdentifier);
        WXLoginSex("2");
        WXLoginCallback("http://wx.qlogo.cn/mmopen/placeholder-avatar/0");
    }

    public void WXLoginOpenId(string Id)
    {
        PlayerPrefs.SetString("WX_openid", Id);
    }

    public void WXLoginToken(string refresh_token)
    {
        PlayerPrefs.SetString("WX_refresh_token", refresh_token);
    }

    public void WXLoginUnionid(string unionid)
    {
        PlayerPrefs.SetString("WX_refresh_unionid", unionid);
    }

    public void WXLoginNickNmame(string Nmame)
    {
        NickName = Nmame;
    }

    public void WXLoginSex(string sex)
    {
        Sex = sex;
    }

    public void WXLoginCallback(string iconUrl)
    {
        if (m_loginCallback != null)
        {
            m_loginCallback.Call(PlayerPrefs.GetString("WX_openid"), NickName, Sex, iconUrl, PlayerPrefs.GetString("WX_refresh_unionid"));
        }

        StartCoroutine(UpIcon(iconUrl));
    }

    public void XLLoginOpenId(string Id)
    {
        PlayerPrefs.SetString("XL_openid", Id);
    }

    public void XLLoginToken(string refresh_token)
    {
        PlayerPrefs.SetString("XL_refresh_token", refresh_token);
    }


    public void XLLoginNickNmame(string Nmame)
    {
        NickName = Nmame;
    }

    public void XLLoginSex(string sex)
    {
        Sex = sex;
    }

    public void XLLoginCallback(string iconUrl)
    {
        if (m_loginCallback != null)
        {
            m_loginCallback.Call(PlayerPrefs.GetString("XL_openid"), NickName, Sex, iconUrl);
        }
        StartCoroutine(UpIcon(iconUrl, "XL_openid"));
    }


    /// <summary>
    /// 获取临时连接，并上传服务器
    /// </summary>
    /// <returns></returns>
    IEnumerator UpIcon(string iconUrl, string openidKey = "WX_openid")
    {
        WWWForm form = new WWWForm();
        Debug.LogError("给平台上传头像，iconUrl："+ iconUrl + " " + openidKey + ":"+PlayerPrefs.GetString(openidKey));
        form.AddField("user_id", PlayerPrefs.GetString(openidKey));
        
        form.AddField("image_url", iconUrl);
        WWW getData = new WWW(LuaFramework.Util.GetPlatformUrl() + "/api/upload/wx_av?", form);
        yield return getData;
        if (getData.error != null)
        {
            Debug.Log(getData.error);
        }
        else
        {
            string icon_url = String.Empty;
            try
            {
                JsonData receiveData = JsonMapper.ToObject(getData.text);
                if ((string)receiveData["msg"] == "error")
                {
                    Debug.LogError(getData.text);
                    icon_url = iconUrl;
                }
                else
                {
                    icon_url = (string)receiveData["content"];    
                }
                
            }
            catch (Exception e)
            {
                Debug.LogError(e.ToString());
                icon_url = iconUrl;
                
                
            }


            if (m_IconUpdataCallback != null)
            {
                m_IconUpdataCallback.Call(icon_url);
            }
        }
    }


    public void LoginErro(string erroType)
    {
        Debug.Log("登录错误-------------" + erroType);
        int errorCode = int.Parse(erroType);
        if (m_loginErroCallback != null)
        {
            m_loginErroCallback.Call(errorCode);
        }
    }

    public void OnShareImage(string ImageUrl, string type, LuaFunction OKCallBack, LuaFunction FailCallBack)
    {
        StartCoroutine(DownloadImage(ImageUrl, type, OKCallBack, FailCallBack));
    }

    private IEnumerator DownloadImage(string ImageUrl, string type, LuaFunction OKCallBack, LuaFunction FailCallBack)
    {
        string random = DateTime.Now.ToString("yyyymmddhhmmss");

        string url = LuaFramework.AppConst.WebUrl + "/ShareImage/" + ImageUrl + "?v=" + random;
        Debug.Log("分享图片下载地址" + url);

        WWW wwwTexture = new WWW(url);
        yield return wwwTexture;

        if (wwwTexture.error != null)
        {
            Debug.LogError(url + "下载分享图片失败" + wwwTexture.error);
            FailCallBack.Call();
        }
        else
        {

                Texture2D tempImage = wwwTexture.texture;
				byte[] data = tempImage.EncodeToPNG();
				string ImageName = Application.persistentDataPath + "/shareImage.png";
				File.WriteAllBytes (ImageName, data);
				if(OnSendImage(ImageName,type,OKCallBack,FailCallBack))
				{
					yield break;
				}

            FailCallBack.Call();
        }
    }

    /// <summary>
    /// OnSendImage 调用原生分享图片
    /// </summary>
    public bool OnSendImage(string ImageUrl, string type, LuaFunction OKCallBack, LuaFunction FailCallBack, string appName = "")
    {
        if (string.IsNullOrEmpty(ImageUrl))
        {
            File.Delete(Application.persistentDataPath + "/Screenshot.png");
            Application.CaptureScreenshot("Screenshot.png");
            ImageUrl = Application.persistentDataPath + "/Screenshot.png";
            // The screenshot is written after the frame has ended, so the share waits for the file.
            StartCoroutine(SendImageWhenWritten(ImageUrl, type, OKCallBack, FailCallBack, appName));
            return true;
        }

        m_SendOkCallback = OKCallBack;
        m_SendfailCallback = FailCallBack;

        using (AndroidJavaClass unityClz = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            if (null == unityClz)
            {
                Debug.Log("DoLogin unityPlayer is null");
                return false;
            }

            AndroidJavaObject currentActivity = unityClz.GetStatic<AndroidJavaObject>("currentActivity");

            if (null == currentActivity)
            {
                Debug.Log("DoLogin curActivity is null");
                return false;
            }
            if (appName == "xl")
            {
                currentActivity.Call("SendXLImage", ImageUrl, type);
            }
            else
            {
                currentActivity.Call("SendAppMsg", ImageUrl, type);
            }
            
        }

        return true;
    }

    private IEnumerator SendImageWhenWritten(string ImageUrl, string type, LuaFunction OKCallBack, LuaFunction FailCallBack, string appName)
    {
        while (!File.Exists(ImageUrl))
        {
            yield return null;
        }
        if (!OnSendImage(ImageUrl, type, OKCallBack, FailCallBack, appName))
        {
            FailCallBack.Call();
        }
    }


    /// <summary>
    /// 分享截图
    /// </summary>
    /// <param name="widget">截图的范围UIWidget</param>
    public void TakeScreenShotAndShare(UIWidget widget, string type, LuaFunction picTaked, LuaFunction okCallback, LuaFunction faildCallback, string appName)
    {
        StartCoroutine(TakeScreenShot(widget, type, picTaked, okCallback, faildCallback, appName));
    }

    private IEnumerator TakeScreenShot(UIWidget widget, string type, LuaFunction picTaked, LuaFunction okCallback, LuaFunction faildCallback, string appName)
    {
        Rect rect = GetScreenRect(widget);

        string ssname = "lastss.png";
        string sspath = Path.Combine(Application.temporaryCachePath, ssname);
        if (File.Exists(sspath))
        {
            File.Delete(sspath);
            Debug.Log(ssname + " deleted first!");
        }
        yield return new WaitForEndOfFrame();


        Texture2D texture = new Texture2D((int)rect.width, (int)rect.height, TextureFormat.RGB24, false);
        texture.ReadPixels(rect, 0, 0);
        texture.Apply();

        if (picTaked != null)
        {
            picTaked.Call();
        }
        yield return 0;

        byte[] bytes = texture.EncodeToPNG();
        Destroy(texture);
        File.WriteAllBytes(sspath, bytes);
        Debug.Log("Screenshot saved: " + sspath);

        if (!OnSendImage(sspath, type, okCallback, faildCallback, appName))
        {
            faildCallback.Call();
        }
    }

    /// <summary>计算UI中的某个元素在屏幕中的矩阵区域</summary>
    public static Rect GetScreenRect(UIWidget area)
    {
        Vector3 scaledSize = new Vector3(area.width * area.transform.lossyScale.x, -area.height * area.transform.lossyScale.x);
        Vector3 pos1 = area.transform.position - scaledSize / 2;
        Vector3 pos2 = area.transform.position + scaledSize / 2;

        Camera cam = GameObject.Find("UI/Camera").GetComponent<Camera>();
        Vector3 screenPos1 = cam.WorldToScreenPoint(pos1);
        Vector3 screenPos2 = cam.WorldToScreenPoint(pos2);
        Vector3 screenSize = screenPos2 - screenPos1;

        return new Rect((int)screenPos1.x, (int)screenPos2.y, (int)screenSize.x, (int)-screenSize.y);
    }

    public bool OnSendWeb(string sendUrl, string type, LuaFunction OKCallBack, LuaFunction FailCallBack)
    {
        string url = LuaFramework.Util.GetPlatformUrl() + "/api/wx_share/find_by_id?id=" + sendUrl;
        return OnSendWebDo(url, type, OKCallBack, FailCallBack);
    }

    private bool OnSendWebDo(string sendUrl, string type, LuaFunction OKCallBack, LuaFunction FailCallBack)
    {
        Debug.Log("OnSendWeb------------------------------------" + sendUrl);
        m_SendOkCallback = OKCallBack;
        m_SendfailCallback = FailCallBack;

        using (AndroidJavaClass unityClz = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            if (null == unityClz)
            {
                Debug.Log("DoLogin unityPlayer is null");
                return false;
            }

            AndroidJavaObject currentActivity = unityClz.GetStatic<AndroidJavaObject>("currentActivity");

            if (null == currentActivity)
            {
                Debug.Log("DoLogin curActivity is null");
                return false;
            }
            currentActivity.Call("SendWeb", sendUrl, type);
        }
        return true;
    }

    /// <summary>
    /// OnSendMiniProgram 分享进入小程序
    /// </summary>
    public bool OnSendMiniProgram(string urlID, LuaFunction OKCallBack, LuaFunction FailCallBack, LuaTable table, string roomId)
    {
        JsonData data = new JsonData();
        Hashtable hashtable = table.ToDictTable().ToHashtable();
        foreach (string item in hashtable.Keys)
        {
            data[item] = hashtable[item].ToString();
        }

        string sendUrl = LuaFramework.Util.GetPlatformUrl() + "/api/wx_share/find_by_id?id=" + urlID + "&bind_data=" + Uri.EscapeDataString(data.ToJson());
        m_SendOkCallback = OKCallBack;
        m_SendfailCallback = FailCallBack;

        using (AndroidJavaClass unityClz = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            if (null == unityClz)
            {
                Debug.Log("DoLogin unityPlayer is null");
                return false;
            }

            AndroidJavaObject currentActivity = unityClz.GetStatic<AndroidJavaObject>("currentActivity");

            if (null == currentActivity)
            {
                Debug.Log("DoLogin curActivity is null");
                return false;
            }
            Debug.Log("OnSendMiniProgram------------------------------------" + sendUrl);
            currentActivity.Call("SendWXMiniProgram", sendUrl, roomId);
            return true;

        }
    }

    
    public bool OnSendWeb(string urlID, string type, LuaFunction OKCallBack, LuaFunction FailCallBack, string roomId)
    {
        JsonData data = new JsonData();
        data["room_id"] = roomId;
        string sendUrl = LuaFramework.Util.GetPlatformUrl() + "/api/wx_share/find_by_id?id=" + urlID + "&bind_data=" + Uri.EscapeDataString(data.ToJson());

        return OnSendWebDo(sendUrl, type, OKCallBack, FailCallBack);
    }

    public bool OnSendWeb(string urlID, string type, LuaFunction OKCallBack, LuaFunction FailCallBack, string msg, string page_tpl)
    {
        JsonData data = new JsonData();
        data["page_tpl"] = page_tpl;
        data["msg"] = msg;
        string sendUrl = LuaFramework.Util.GetPlatformUrl() + "/api/wx_share/find_by_id?id=" + urlID + "&bind_data=" + Uri.EscapeDataString(data.ToJson());

        return OnSendWebDo(sendUrl, type, OKCallBack, FailCallBack);
    }

    public bool OnSendWeb(string urlID, string type, LuaFunction OKCallBack, LuaFunction FailCallBack, int room_id, string msg, string page_tpl = "fxfj")
    {
        JsonData data = new JsonData();
        data["room_id"] = room_id;
        data["page_tpl"] = page_tpl;
        data["msg"] = msg;
        string sendUrl = LuaFramework.Util.GetPlatformUrl() + "/api/wx_share/find_by_id?id=" + urlID + "&bind_data=" + Uri.EscapeDataString(data.ToJson());

        return OnSendWebDo(sendUrl, type, OKCallBack, FailCallBack);
    }

    public bool OnSendWeb(string urlID, string type, LuaFunction OKCallBack, LuaFunction FailCallBack, LuaTable table)
    {
        JsonData data = new JsonData();
        Hashtable hashtable = table.ToDictTable().ToHashtable();
        foreach (string item in hashtable.Keys)
        {
            data[item] = hashtable[item].ToString();
        }

        string sendUrl = LuaFramework.Util.GetPlatformUrl() + "/api/wx_share/find_by_id?id=" + urlID + "&bind_data=" + Uri.EscapeDataString(data.ToJson());
        return OnSendWebDo(sendUrl, type, OKCallBack, FailCallBack);
    }

    public void testShare()
    {
        WXSendCallback("fail");
    }

    public void WXSendCallback(string arg)
    {
        Debug.Log("分享成功C#回调--------------" + arg);
        if (arg.Equals("Success"))
        {
            if (m_SendOkCallback != null)
            {
                m_SendOkCallback.Call();
            }
        }
        else
        {
            if (m_SendfailCallback != null)
            {
                m_SendfailCallback.Call();
            }
        }
    }

    // 开始发起付费
    public void WXPayStart(string uid, string productId,string money ,LuaFunction PayBack)
    {
        payCallBack = PayBack;
        StartCoroutine(GETPayInfo(uid, productId,money));
    }

     IEnumerator GETPayInfo(string uid, string productId,string money)
    {

        Debug.Log("平台获取付费-------------------------------uid:" + uid + "    productId:" + productId + "    money:" + money);

        WWWForm form = new WWWForm();
        form.AddField("user_id", uid);
        form.AddField("product_id", productId);
        form.AddField("money", money);
        WWW getData = new WWW(LuaFramework.Util.GetPlatformUrl() + "/api/wx_app_pay/order?", form);
        yield return getData;
        if (getData.error != null)
        {
            Debug.Log(getData.error);
        }
        else
        {
            Debug.Log(getData.text);
            JsonData receiveData = JsonMapper.ToObject(getData.text);
            if (receiveData["msg"].Equals("success"))
            {
                Debug.Log("平台请求成功 prepay_id: " + receiveData["content"]["prepay_id"]);
            }
            else
            {
                Debug.Log("平台请求失败" + receiveData["content"]);

                if (payCallBack != null)
                {
                    payCallBack.Call(receiveData["msg"], receiveData["content"]);
                }
                
            }
        }
    }
    
    public void PayCallBack(string payType)
    {
        Debug.Log("付费返回--------------" + payType);

        if (payCallBack != null)
        {
            payCallBack.Call(payType);
        }
    }

    public void CopyToClipboard(string input)
    {
        
        using (AndroidJavaClass unityClz = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            if (null == unityClz)
            {
                Debug.Log("DoLogin unityPlayer is null");
                return;
            }

            AndroidJavaObject currentActivity = unityClz.GetStatic<AndroidJavaObject>("currentActivity");

            if (null == currentActivity)
            {
                Debug.Log("DoLogin curActivity is null");
                return;
            }
            currentActivity.Call("copyTextToClipboard", input);
        }
    }

    public void CrashCheck()
    {
        CrashReport report = CrashReport.lastReport;
        if (report != null)
        {
            Debug.Log("==========检测到崩溃报告,开始上传==========");

            string time = report.time.ToString("yyyy_MM_dd_HH_mm_ss");

            StartCoroutine(UploadCrashReport(report.text, report.time));
            report.Remove();
        }
    }
    IEnumerator UploadCrashReport(string content, DateTime time)
    {
        WWWForm form = new WWWForm();
        string model = SystemInfo.deviceModel.Replace(" ", "_");
        string os = SystemInfo.operatingSystem.Replace(" ", "_");
        string crashtime = (time - new DateTime(1970, 1, 1)).TotalSeconds.ToString();

        string server = LuaFramework.AppConst.CrashLogUrl;

        string url = string.Format("{0}/api/file/upload_error_log?device={1}&OS={2}&crashtime={3}&type={4}", server, model, os, crashtime, LuaFramework.AppConst.PlatformUrl);
        Debug.Log(url);

        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(content);
        form.AddBinaryData("file", bytes, time + ".dmp");
        WWW www = new WWW(url, form);
        yield return www;
        if (www.error != null)
        {
            Debug.LogError("上传崩溃日志失败\n" + www.error);
        }
        else
        {
            Debug.Log("上传崩溃日志成功" + www.text);
        }
    }

    public void StartGetLocationInfo(LuaFunction callback)
    {
        Debug.Log("开始获取位置信息");
        getLocationCallback = callback;
        StartCoroutine(GetLocationInfo());
    }

    IEnumerator GetLocationInfo()
    {
        if (!Input.location.isEnabledByUser)
        {
            Debug.LogError("Location service is disabled");
            yield break;
        }


        Input.location.Start();
        //设置获取坐标超时秒数
        int maxWait = 20;
        while (Input.location.status == LocationServiceStatus.Initializing && maxWait > 0)
        {
            yield return new WaitForSeconds(1);
            maxWait--;
        }
        if (maxWait < 1)
        {
            Debug.LogError("Get location info timed out");
            Input.location.Stop();
            yield break;
        }

        if (Input.location.status == LocationServiceStatus.Failed)
        {
            Debug.LogError("Unable to determine device location");
            Input.location.Stop();
            yield break;
        }

        
        Debug.Log("Location: " + Input.location.lastData.latitude + " " +
                 Input.location.lastData.longitude + " " +
                 Input.location.lastData.altitude + " " +
                 Input.location.lastData.horizontalAccuracy + " " +
                 Input.location.lastData.timestamp);

        JsonData data = new JsonData();
        data["latitude"] = Input.location.lastData.latitude;
        data["longitude"] = Input.location.lastData.longitude;
        data["altitude"] = Input.location.lastData.altitude;
        data["horizontalAccuracy"] = Input.location.lastData.horizontalAccuracy;
        data["verticalAccuracy"] = Input.location.lastData.verticalAccuracy;
        data["timestamp"] = (int)Input.location.lastData.timestamp;

        string json = data.ToJson();
        Debug.Log(json);

        PlayerPrefs.SetString("locationInfo", json);

        if (getLocationCallback != null)
        {
            getLocationCallback.Call();
        }

        Input.location.Stop();

    }
    #region 闲聊
    public void XLSendCallback(string arg)
    {
        Debug.Log("分享成功C#回调--------------" + arg);
        
    }

    /// <summary>
    /// OnSendXianLiaoDo 分享闲聊进入小程序
    /// </summary>
    public bool OnSendXianLiaoDo(string sendUrl ,string roomId,LuaFunction OKCallBack, LuaFunction FailCallBack, LuaTable table)
    {
        JsonData data = new JsonData();
        Hashtable hashtable = table.ToDictTable().ToHashtable();
        foreach (string item in hashtable.Keys)
        {
            data[item] = hashtable[item].ToString();
        }

        string url = LuaFramework.Util.GetPlatformUrl() + "/api/wx_share/find_by_id?id=" + sendUrl + "&bind_data=" + Uri.EscapeDataString(data.ToJson());
        Debug.Log("OnSendWeb------------------------------------" + sendUrl);
        m_SendOkCallback = OKCallBack;
        m_SendfailCallback = FailCallBack;
        using (AndroidJavaClass unityClz = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            if (null == unityClz)
            {
                Debug.Log("DoLogin unityPlayer is null");
                return false;
            }

            AndroidJavaObject currentActivity = unityClz.GetStatic<AndroidJavaObject>("currentActivity");

            if (null == currentActivity)
            {
                Debug.Log("DoLogin curActivity is null");
                return false;
            }
            currentActivity.Call("SendXLApp", url, roomId);
            
            return true;
        }
    }
    #endregion

    #region 百度定位
    public void StartLocation(LuaFunction callback)
    {
        locationCallBack = callback;

#if UNITY_ANDROID
        using (AndroidJavaClass unityClz = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            if (null == unityClz)
            {
                Debug.Log("DoLogin unityPlayer is null");
                return;
            }

            AndroidJavaObject currentActivity = unityClz.GetStatic<AndroidJavaObject>("currentActivity");

            if (null == currentActivity)
            {
                Debug.Log("DoLogin curActivity is null");
                return;
            }
            currentActivity.Call("GetBaiDuLocation");
        }
#endif
    }

    public void LocationCallback(string arg)
    {
        

        PlayerPrefs.SetString("locationInfo", arg);

        if (locationCallBack != null)
        {
            locationCallBack.Call(arg);
        }
    }
    public void Locationend()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.dorrirex.lorvoza.baidu.BaiDuDingWei"))
        {
            jc.CallStatic("Locationend");
        }

    }

    #endregion
}
