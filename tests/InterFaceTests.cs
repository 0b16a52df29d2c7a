using System;
using System.Globalization;
using System.IO;
using LuaFramework;
using UnityEngine;
using Xunit;

// The platform bridge (InterFace from Lua) and voice chat (VoiceManager): calls reach the
// phone stand-in, the phone's answers come back through the receiving C# methods, and the platform's
// web API is the stand-in server with the tests/data/platform answers.
public class InterFaceTests
{
    const string Phone = "com.unity3d.player.UnityPlayer.currentActivity.";

    // Starts the game; in Lua, cb(name) makes a callback noting "name arg ..." and got() gives the notes.
    static GameHost Started()
    {
        // The "platform" overlay is copied over the shipped www, so the platform API answers come
        // from it.
        GameHost host = new GameHost("platform");
        host.StartGame();
        // InterFace.Start has asked the phone for the location; each test reads the calls after it.
        Assert.Equal(new[] { Phone + "GetBaiDuLocation()" }, AndroidJavaObject.Calls);
        // Cleared here so that each test can index the calls it makes from zero.
        AndroidJavaObject.Calls.Clear();
        // The notes count nil arguments too, through select('#'), and store them as "nil". got()
        // returns "" when nothing has been noted, and the tests use that empty string as "not
        // yet".
        host.Lua(@"notes = {}
            function cb(name) return function(...)
                local t = { name }
                for i = 1, select('#', ...) do t[#t + 1] = tostring((select(i, ...))) end
                notes[#notes + 1] = table.concat(t, ' ')
            end end
            function got() return table.concat(notes, '|') end
            I = InterFace.Instance");
        return host;
    }

    static string Got(GameHost host)
    {
        // The chunk's first result is got()'s joined string.
        return (string)host.Lua("return got()")[0];
    }

    static string LastCall()
    {
        // The newest recorded phone call.
        return AndroidJavaObject.Calls[AndroidJavaObject.Calls.Count - 1];
    }

    static string LastRequest(GameHost host)
    {
        string[] requests = host.Server.Requests();
        return requests[requests.Length - 1];
    }

    [Fact]
    public void LoginThroughThePhoneReachesLuaAndUploadsTheAvatar()
    {
        using (GameHost host = Started())
        {
            PlayerPrefs.SetString("WX_openid", "old");
            PlayerPrefs.SetString("WX_refresh_token", "tok");
            // The stored openid and refresh token go to the phone as WXLogin's two arguments.
            Assert.Equal(true, host.Lua("return I:WXLogin(cb('login'), cb('icon'), cb('error'))")[0]);
            Assert.Equal(Phone + "WXLogin(old, tok)", LastCall());

            // The phone's login answer arrives in pieces, and WXLoginCallback with the avatar URL
            // comes last. Only after it does the login callback fire, with openid, nickname, sex,
            // URL and unionid, in that order.
            InterFace.Instance.WXLoginOpenId("o1");
            InterFace.Instance.WXLoginToken("t1");
            InterFace.Instance.WXLoginUnionid("u1");
            InterFace.Instance.WXLoginNickNmame("Nick");
            InterFace.Instance.WXLoginSex("1");
            InterFace.Instance.WXLoginCallback("http://x/a.png");
            // The icon callback waits for the avatar upload, so frames must run.
            Assert.True(host.RunUntil(() => Got(host).Contains("icon")));
            Assert.Equal("login o1 Nick 1 http://x/a.png u1|icon " + AppConst.PlatformUrl + "/res/avatar/o1.png", Got(host));
            // The new refresh token replaces the stored one.
            Assert.Equal("t1", PlayerPrefs.GetString("WX_refresh_token"));
            // The upload is a POST with the openid and the escaped original avatar URL.
            Assert.Equal("POST /api/upload/wx_av? user_id=o1&image_url=http%3A%2F%2Fx%2Fa.png", LastRequest(host));

            PlayerPrefs.SetString("XL_refresh_token", "xtok");
            // Resetting notes in Lua drops the WX results, so Got shows only the XL ones.
            host.Lua("notes = {} I:XLLogin(cb('login'), cb('icon'), cb('error'))");
            // No XL_openid is stored, so the first argument is empty.
            Assert.Equal(Phone + "XLLogin(, xtok)", LastCall());
            InterFace.Instance.XLLoginOpenId("x1");
            InterFace.Instance.XLLoginNickNmame("Xian");
            InterFace.Instance.XLLoginSex("2");
            InterFace.Instance.XLLoginCallback("http://x/b.png");
            Assert.True(host.RunUntil(() => Got(host).Contains("icon")));
            Assert.Equal("POST /api/upload/wx_av? user_id=x1&image_url=http%3A%2F%2Fx%2Fb.png", LastRequest(host));
            InterFace.Instance.LoginErro("3");
            // The icon note still ends in o1.png for user x1, so it does not come from this
            // login's openid. LoginErro then reaches the error callback with its code.
            Assert.Equal("login x1 Xian 2 http://x/b.png|icon " + AppConst.PlatformUrl + "/res/avatar/o1.png|error 3", Got(host));
            Assert.Equal("x1", PlayerPrefs.GetString("XL_openid"));
        }
    }

    [Fact]
    public void AnAvatarUploadAnsweredErrorKeepsTheOriginalUrl()
    {
        using (GameHost host = Started())
        {
            // Replaces the upload endpoint's answer with an error message.
            File.WriteAllText(Path.Combine(host.Www, "api/upload/wx_av"), "{\"msg\":\"error\",\"content\":\"\"}");
            host.Lua("I:GetPlatformIconUrl('http://x/a.png', cb('icon'))");
            Assert.True(host.RunUntil(() => Got(host) != ""));
            Assert.Equal("icon http://x/a.png", Got(host));
        }
    }

    [Fact]
    public void SharesReachThePhoneAndItsAnswerReachesLua()
    {
        using (GameHost host = Started())
        {
            // A 4×2 PNG served under res/ShareImage; OnShareImage downloads it by name before it
            // calls the phone.
            byte[] image = new Texture2D(4, 2).EncodeToPNG();
            Directory.CreateDirectory(Path.Combine(host.Www, "res/ShareImage"));
            File.WriteAllBytes(Path.Combine(host.Www, "res/ShareImage/s.png"), image);
            string data = Application.persistentDataPath;
            host.Lua("I:OnShareImage('s.png', '1', cb('ok'), cb('fail'))");
            Assert.True(host.RunUntil(() => AndroidJavaObject.Calls.Count > 0));
            // The downloaded image is written to the data folder as shareImage.png, and that path
            // goes to SendAppMsg together with the second argument.
            Assert.Equal(Phone + "SendAppMsg(" + data + "/shareImage.png, 1)", LastCall());
            Assert.Equal(image, File.ReadAllBytes(data + "/shareImage.png"));
            // The phone's "Success" answer reaches the ok callback that OnShareImage was given.
            InterFace.Instance.WXSendCallback("Success");
            Assert.Equal("ok", Got(host));

            // The screenshot is shared once it is written, after the frame.
            Assert.Equal(true, host.Lua("return I:OnSendImage('', '2', cb('ok'), cb('fail'), 'xl')")[0]);
            Assert.True(host.RunUntil(() => LastCall().Contains("SendXLImage")));
            Assert.Equal(Phone + "SendXLImage(" + data + "/Screenshot.png, 2)", LastCall());
            Assert.True(File.Exists(data + "/Screenshot.png"));

            // An orthographic size of half the screen height makes one world unit one screen
            // pixel, so the widget's 200×100 size becomes the size of the captured area.
            GameObject.Find("UI/Camera").GetComponent<Camera>().orthographicSize = Screen.height / 2;
            UIWidget widget = new GameObject("Card").AddComponent<UIWidget>();
            widget.width = 200;
            widget.height = 100;
            host.Lua("I:TakeScreenShotAndShare(..., '1', cb('taken'), cb('ok'), cb('fail'), '')", widget);
            string shot = Path.Combine(Application.temporaryCachePath, "lastss.png");
            Assert.True(host.RunUntil(() => LastCall().Contains("lastss")));
            Assert.Equal(Phone + "SendAppMsg(" + shot + ", 1)", LastCall());
            // The "ok" is still the one from the earlier share. TakeScreenShotAndShare adds only
            // "taken", because no phone answer has come since.
            Assert.Equal("ok|taken", Got(host));
            byte[] png = File.ReadAllBytes(shot);
            // A PNG stores its width and then its height as big-endian 32-bit values at bytes 16
            // to 23, right after the signature and the IHDR header, so this reads 200 and 100.
            Assert.Equal(new byte[] { 0, 0, 0, 200, 0, 0, 0, 100 }, new ArraySegment<byte>(png, 16, 8).ToArray());

            string find = AppConst.PlatformUrl + "/api/wx_share/find_by_id?id=7";
            // After the id and scene, OnSendWeb reads extra arguments like this: a single string
            // is a room_id, two strings are msg and page_tpl, a number with two strings is
            // room_id, msg and page_tpl, and a table is sent as it stands. These arguments are
            // JSON-encoded and escaped into bind_data, and the key order follows the expected
            // strings below.
            host.Lua(@"local ok, fail, t = cb('ok'), cb('fail'), { k = 'v' }
                I:OnSendWeb('7', '1', ok, fail)
                I:OnSendWeb('7', '1', ok, fail, '123')
                I:OnSendWeb('7', '1', ok, fail, 'hi', 'tpl')
                I:OnSendWeb('7', '1', ok, fail, 5, 'hi', 'fxfj')
                I:OnSendWeb('7', '1', ok, fail, t)
                I:OnSendMiniProgram('7', ok, fail, t, '123')
                I:OnSendXianLiaoDo('7', '123', ok, fail, t)");
            string[] expected =
            {
                "SendWeb(" + find + ", 1)",
                "SendWeb(" + find + "&bind_data=" + Uri.EscapeDataString("{\"room_id\":\"123\"}") + ", 1)",
                "SendWeb(" + find + "&bind_data=" + Uri.EscapeDataString("{\"page_tpl\":\"tpl\",\"msg\":\"hi\"}") + ", 1)",
                "SendWeb(" + find + "&bind_data=" + Uri.EscapeDataString("{\"room_id\":5,\"page_tpl\":\"fxfj\",\"msg\":\"hi\"}") + ", 1)",
                "SendWeb(" + find + "&bind_data=" + Uri.EscapeDataString("{\"k\":\"v\"}") + ", 1)",
                "SendWXMiniProgram(" + find + "&bind_data=" + Uri.EscapeDataString("{\"k\":\"v\"}") + ", 123)",
                "SendXLApp(" + find + "&bind_data=" + Uri.EscapeDataString("{\"k\":\"v\"}") + ", 123)",
            };
            // Only the last seven calls are compared, one for each share made in the chunk above.
            Assert.Equal(Array.ConvertAll(expected, c => Phone + c), AndroidJavaObject.Calls.GetRange(AndroidJavaObject.Calls.Count - 7, 7));
        }
    }

    [Fact]
    public void AFailedShareCallsTheFailCallback()
    {
        using (GameHost host = Started())
        {
            // missing.png is not served, so the download fails before any phone call is made.
            host.Lua("I:OnShareImage('missing.png', '1', cb('ok'), cb('download failed'))");
            Assert.True(host.RunUntil(() => Got(host) != ""));
            Assert.Empty(AndroidJavaObject.Calls);
            host.Lua("I:OnSendWeb('7', '1', cb('ok'), cb('fail'))");
            // The phone's "Cancel" answer and testShare together add the two "fail" notes.
            InterFace.Instance.WXSendCallback("Cancel");
            host.Lua("I:testShare()");
            Assert.Equal("download failed|fail|fail", Got(host));
        }
    }

    [Fact]
    public void APayOrderRefusedReachesLuaAndThePayResultToo()
    {
        using (GameHost host = Started())
        {
            // The platform overlay's order endpoint refuses, and the pay callback gets "error" and
            // the reason.
            host.Lua("I:WXPayStart('u1', 'p1', '6', cb('pay'))");
            Assert.True(host.RunUntil(() => Got(host) != ""));
            Assert.Equal("pay error order refused", Got(host));
            Assert.Equal("POST /api/wx_app_pay/order? user_id=u1&product_id=p1&money=6", LastRequest(host));
            // The phone's pay result code goes to the same pay callback.
            InterFace.Instance.PayCallBack("-2");
            Assert.Equal("pay error order refused|pay -2", Got(host));
        }
    }

    [Fact]
    public void APayOrderAcceptedOnlyLogsThePrepayId()
    {
        using (GameHost host = Started())
        {
            // An accepted order answer with a prepay_id.
            File.WriteAllText(Path.Combine(host.Www, "api/wx_app_pay/order"), "{\"msg\":\"success\",\"content\":{\"prepay_id\":\"wx1\"}}");
            host.Lua("I:WXPayStart('u1', 'p1', '6', cb('pay'))");
            Assert.True(host.RunUntil(() => host.Log.Contains("prepay_id: wx1")));
            // The two extra frames give any late callback time to show up before the empty check.
            host.Frames(2);
            Assert.Equal("", Got(host));
        }
    }

    [Fact]
    public void SmallBridgesReachThePhoneAndLua()
    {
        using (GameHost host = Started())
        {
            object[] r = host.Lua(@"I:CopyToClipboard('abc')
                I:AddPush('come back', 20)
                I:needRoomId(cb('room'))
                I:SetWXJoinCallBack(cb('join'))
                I:StartLocation(cb('location'))
                I:Locationend()
                I:StartGetLocationInfo(cb('gps'))
                return I:GetIPv6('h', '1'), I:WeChatInstalled()");
            Assert.Equal(new object[] { "h&&ipv4", true }, r);
            Assert.Equal(Phone + "copyTextToClipboard(abc)", AndroidJavaObject.Calls[0]);
            Assert.EndsWith("come back, 20, 0, 一天)", AndroidJavaObject.Calls[1]);
            Assert.Equal(Phone + "GetRoomID()", AndroidJavaObject.Calls[2]);
            Assert.Equal(Phone + "GetBaiDuLocation()", AndroidJavaObject.Calls[3]);
            // Locationend goes to a different class, not to the current activity.
            Assert.EndsWith(".BaiDuDingWei.Locationend()", AndroidJavaObject.Calls[4]);
            InterFace.Instance.GetRoomID("123456");
            InterFace.Instance.JoinRoom("654321");
            // These phone answers reach the room, join and location callbacks. No gps note
            // appears; the log reports that the location service is disabled instead.
            InterFace.Instance.LocationCallback("{\"lat\":1}");
            host.Frames(2);
            Assert.Equal("room 123456|join 654321|location {\"lat\":1}", Got(host));
            Assert.Equal("{\"lat\":1}", PlayerPrefs.GetString("locationInfo"));
            Assert.Contains("Location service is disabled", host.Log);

            // CrashCheck sends nothing when there is no crash report.
            int requests = host.Server.Requests().Length;
            host.Lua("I:CrashCheck()");
            host.Frames(2);
            Assert.Equal(requests, host.Server.Requests().Length);
            AppConst.CrashLogUrl = "http://127.0.0.1:" + host.Server.HttpPort;
            // The report time, 2020-01-02 at midnight, appears as crashtime 1577923200 in Unix
            // seconds.
            CrashReport.lastReport = new CrashReport(new DateTime(2020, 1, 2), "crash dump");
            host.Lua("I:CrashCheck()");
            // The report is cleared right away, before the upload finishes.
            Assert.Null(CrashReport.lastReport);
            Assert.True(host.RunUntil(() => host.Log.Contains("上传崩溃日志成功")));
            string upload = LastRequest(host);
            // The upload is a multipart POST: the device, time and platform URL go in the query,
            // and the report text goes in the form field named file.
            Assert.StartsWith("POST /api/file/upload_error_log?device=", upload);
            Assert.Contains("&crashtime=1577923200&type=" + AppConst.PlatformUrl, upload);
            Assert.Contains("name=file", upload);
            Assert.Contains("crash dump", upload);
        }
    }

    [Fact]
    public void VoiceReachesThePhoneAndItsAnswersReachLua()
    {
        using (GameHost host = Started())
        {
            // ChatInGameCtrl.StartRecordFail is the Lua function that VoiceManager.StartRecordFail
            // calls.
            host.Lua(@"ChatInGameCtrl = { StartRecordFail = cb('no microphone') }
                local voice = UnityEngine.GameObject.Find('GameManager'):GetComponent('VoiceManager')
                voice:StartRecord(cb('uploaded'))
                voice:StopRecord()
                voice:CancelRecord()
                voice:PlaySoundFromUrl('http://v/1.amr', cb('played'))");
            VoiceManager voice = host.Manager<VoiceManager>("VoiceManager");
            // StopRecord goes to the phone with False, while CancelRecord sends StopRecord with
            // True.
            string[] expected = { "StartRecord()", "StopRecord(False)", "StopRecord(True)", "Playsound(http://v/1.amr)" };
            Assert.Equal(Array.ConvertAll(expected, c => Phone + c), AndroidJavaObject.Calls);
            // The plug-in's length has a dot, whatever the device's culture.
            CultureInfo culture = CultureInfo.CurrentCulture;
            // German culture uses a comma as the decimal separator, so a parse that follows the
            // current culture would misread "2.5".
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // DownOver is the phone's download answer, carrying the length; the played
                // callback gets the URL and 2.5.
                voice.DownOver("2.5");
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
            // The phone's upload answer reaches the callback given to StartRecord.
            voice.Callback("http://v/2.amr");
            voice.StartRecordFail("");
            Assert.Equal("played http://v/1.amr 2.5|uploaded http://v/2.amr|no microphone", Got(host));
        }
    }
}
