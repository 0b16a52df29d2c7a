/*
 * Bridges Lua voice-chat calls to an Android Java plugin reached through the Unity player's
 * current activity, and passes replies back to Lua. StartRecord, StopRecord, CancelRecord and
 * PlaySoundFromUrl each look up the activity and call a named Java method, and StartRecord and
 * PlaySoundFromUrl store a Lua callback first. DownOver, Callback and StartRecordFail each take
 * one string, matching Unity's native-to-script message form, and call the stored callbacks or a
 * fixed Lua function. A stored callback stays until the next StartRecord or PlaySoundFromUrl
 * replaces it.
 */
using UnityEngine;
using LuaInterface;
namespace LuaFramework {
    public class VoiceManager : Manager
    {
        byte[] data_for_play;
        LuaFunction downLoadSoundCallBack;
        LuaFunction UpLoadSoundCallBack;
        string downLoadUrl;
        void Awake() { }
        void Start()
        {
        }

        public void SetMicroPhoneFreq(int value)
        {
    
        }

        public void SetServerUrl(string url)
        {
           
        }

        /// <summary>
        /// 播放Url中的录音文件
        /// </summary>
        /// <param name="url"></param>
        public void PlaySoundFromUrl(string url, LuaFunction func)
        {
            Debug.Log("playsoundFromUrl" + url);
            // URL and callback are stored before the activity checks, so they change even when the
            // Java call is skipped; DownOver later reports this URL.
            downLoadUrl = url;
            downLoadSoundCallBack = func;
            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            if (unityPlayer == null)
            {
                Debug.Log("DoLogin unityPlayer is null");
                return;
            }

            AndroidJavaObject curActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            if (curActivity == null)
            {
                Debug.Log("DoLogin curActivity is null");
                return;
            }
            //调用java插件，播放录音
            curActivity.Call("Playsound", url);
        }
        /// <summary>
        /// 结束录音
        /// </summary>
        public void StopRecord()
        {
            // Calls Java StopRecord with false, while CancelRecord calls the same method with
            // true, so that flag alone separates stopping from cancelling.
            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            if (unityPlayer == null)
            {
                Debug.Log("DoLogin unityPlayer is null");
                return;
            }

            AndroidJavaObject curActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            if (curActivity == null)
            {
                Debug.Log("DoLogin curActivity is null");
                return;
            }
            //调用java插件，停止录制播放
            curActivity.Call("StopRecord", false);

        }
        /// <summary>
        /// Called with the clip length as text, with a dot as the decimal separator whatever the
        /// device's culture; throws if arg is not a number.
        /// </summary>
        public void DownOver(string arg)
        {
            Debug.Log("DownOver--------------------");
            float len = float.Parse(arg, System.Globalization.CultureInfo.InvariantCulture);
            if (downLoadSoundCallBack != null)
            {
                // Lua receives the URL saved by the last PlaySoundFromUrl with the parsed length,
                // not a URL supplied by the plugin.
                downLoadSoundCallBack.Call(downLoadUrl, len);
            }
        }
        /// <summary>
        /// Passes a URL to the function StartRecord stored; with none stored, the call does
        /// nothing.
        /// </summary>
        public void Callback(string downlUrl)
        {
            if (UpLoadSoundCallBack != null)
            {
                UpLoadSoundCallBack.Call(downlUrl);
            }
        }
        public void StartRecord(LuaFunction fun = null)
        {

            // Stored even when null, which clears an earlier upload callback so Callback then does
            // nothing.
            UpLoadSoundCallBack = fun;

            Debug.Log("通知麦克设备开始录音");
            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            if (unityPlayer == null)
            {
                Debug.Log("DoLogin unityPlayer is null");
                return;
            }

            AndroidJavaObject curActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            if (curActivity == null)
            {
                Debug.Log("DoLogin curActivity is null");
                return;
            }
            //调用java插件，开始录制
            curActivity.Call("StartRecord");
        }

        //开始录音失败回调,参数无实义
        public void StartRecordFail(string arg)
        {
            Debug.Log("StartRecordFail-----录音失败，请在应用设置中开启麦克风权限");
            // Notifies Lua through a fixed controller and function name instead of a stored
            // callback, and the string argument goes unused.
            Util.CallMethod("ChatInGameCtrl", "StartRecordFail");
        }

        public void CancelRecord()
        {
            // If no current activity is found, this logs and returns without cancelling anything.
            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            if (unityPlayer == null)
            {
                Debug.Log("DoLogin unityPlayer is null");
                return;
            }

            AndroidJavaObject curActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            if (curActivity == null)
            {
                Debug.Log("DoLogin curActivity is null");
                return;
            }
            //调用java插件，停止录制播放
            curActivity.Call("StopRecord",true);
        }
    }
}
