/*
 * Runs one countdown at a time. SetTimer schedules a TimeOut invoke, which calls the finish Lua
 * function with the timer ID. Until then, Update reports the ID and remaining seconds to a
 * per-frame Lua function.
 */
using UnityEngine;

/// <summary>
/// 计时器
/// </summary>
public class TimerTool : MonoBehaviour {

    // Use this for initialization
    void Awake () {
        this.LastTime = Time.time;
    }

    private LuaInterface.LuaFunction m_funtion;
    private LuaInterface.LuaFunction m_perFramefuntion;
    //判断是否需要计时
    private bool IsWorking;
    //记录当前的 
    private float LastTime;
    //记录经过的时间
    float passtime = 0;
    private float alltime;
    //计时器的唯一 ID
    private uint TimerID;

    //需要配合 Invoke
    public void SetTimer(uint timerid, float time,
        LuaInterface.LuaFunction luafunc, LuaInterface.LuaFunction perfunc) {
        // A new SetTimer replaces any pending countdown, so the earlier timer's finish function is
        // never called.
        if (this.IsInvoking("TimeOut")) {
            CancelInvoke("TimeOut");
        }
        this.TimerID = timerid;
        this.LastTime = Time.time;
        this.passtime = 0;
        this.IsWorking = true;
        this.alltime = time;
        m_funtion = luafunc;
        m_perFramefuntion = perfunc;
        // Invoke finds TimeOut by name, so renaming that method breaks the timer.
        Invoke("TimeOut", time);
    }

    void TimeOut() {
        this.IsWorking = false;
        this.passtime = 0;
        if (m_funtion != null) {
            m_funtion.Call(this.TimerID);
        }
    }

    void Update () {
        //计时器启动才处理
        if (this.IsWorking == false) {
            return;
        }
        //计算时间
        float currenttime = Time.time;
        // Elapsed time is summed frame by frame; with a 5-second timer after frames adding up to 2
        // seconds, GetRemainTime returns 3.
        float frameTime = (currenttime - this.LastTime);
        this.LastTime = currenttime;
        //计算流逝的时间
        this.passtime += frameTime;
        //检查是否需要调用lua 函数
        if (m_perFramefuntion != null) {
            m_perFramefuntion.Call(this.TimerID, this.GetRemainTime());
        }
    }

    /// <summary>
    /// 返回剩下的时间
    /// 计算逻辑是使用计时器开始的时间减去
    /// 过去的计时器
    /// </summary>
    public float GetRemainTime() {
        return this.alltime - this.passtime;
    }
    /// <summary>
    /// 工作状态 ，
    ///  ture 表示正在工作
    ///  false  表示没有工作
    /// </summary>
    public bool WorkingStaus() {
        return this.IsWorking;
    }

    void OnDestory () {
    }
}
