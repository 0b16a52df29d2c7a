/*
 * Posts form fields taken from a Lua table and passes the server's reply text to a Lua function
 * from a coroutine started on this component.
 */
using UnityEngine;
using System.Collections;
using LuaInterface;
using System.Collections.Generic;

/// <summary>
/// 使用post请求url获得数据
/// </summary>
public class GetDataFromUrlPost : MonoBehaviour {

    /// <summary>
    /// 向指定url 提交数据
    /// </summary>
    /// <param name="url">提交数据的url</param>
    /// <param name="data">提交的数据</param>
    /// <param name="luafuc">luafunction 服务器响应的结果</param>
    public void GetDataPost(string url, LuaTable data, object luafuc) {
        StartCoroutine(PostSendMsg(url,data,luafuc));
    }

    IEnumerator PostSendMsg(string url,LuaTable data,object luafuc) {
        string msg = string.Empty;
        WWWForm form = new WWWForm();

        // Every value is turned into a string with ToString, so numbers and other values reach the
        // server as their text form.
        Hashtable form_data = data.ToDictTable().ToHashtable();
        foreach (string key in form_data.Keys) {
            form.AddField(key,form_data[key].ToString());
        }

        WWW postData = new WWW(url, form);
        yield return postData;
        if (postData.error != null) {
            Debug.Log(postData.error);
            print("WEB return a null value" + postData.error);
        }
        else {
            msg = postData.text;
        }

        // The Lua function is called even after an error, and in that case it receives the empty
        // string set at the start.
        LuaFunction fuc = (LuaFunction)luafuc;
        fuc.Call(msg);
        yield break;
    }
}
