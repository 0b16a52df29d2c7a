/*
 * Issues GET requests through coroutines on this component and hands the response text to either a
 * Lua function or a C# callback once the download finishes.
 */
using System;
using UnityEngine;
using System.Collections;

public class GetDataFromUrl : MonoBehaviour {

    public void GetData(string url,object luafuc)
    {
        StartCoroutine(OpenUrl(url, luafuc));
    }

    IEnumerator OpenUrl(string url,object luafuc) 
    {
        WWW www = new WWW(url);
        yield return www;
        string response = www.text;
        // The object is cast to LuaFunction, so any other type throws here, after the download has
        // already completed.
        LuaInterface.LuaFunction func = (LuaInterface.LuaFunction)luafuc;
        func.Call(response);
        yield break;
    }

    public void GetData(string url, Action<string> callback)
    {
        StartCoroutine(OpenUrl(url, callback));
    }

    IEnumerator OpenUrl(string url, Action<string> callback)
    {
        WWW www = new WWW(url);
        yield return www;
        string response = www.text;
        if (callback != null)
        {
            callback(response);
        }
        yield break;
    }
}
