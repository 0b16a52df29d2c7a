/*
 * Turns mouse button 0 input into click and drag events for objects on layer 0, using a two-state
 * machine run each frame. A press only counts when the UICamera hovered object is named "UI". It
 * records the press position and the name of the object under the cursor. While the button is
 * held, each frame's mouse movement goes to the drag delegate. On release, a click fires if the
 * same object is still under the cursor and the pointer moved little. Open and Close pause this
 * processing.
 */
using UnityEngine;

class PickGameObjectHelper : MonoBehaviour {


    //已经点击状态
    private enum PressState {        
        //没有按下放在这个位置，启动时没有点击为0
        NONE = 0,
        /// <summary>
        /// 按下时
        /// </summary>
        DOWN,    
        /// <summary>
        /// 放开点击时
        /// </summary>
        UP,      
    }

    public delegate void ClickGameObject(GameObject go);
    public delegate void DrugAction(Vector3 vec);

    private ClickGameObject m_Action;

    //点击偏移
    const float Deviation = 40;

    /// <summary>
    /// 标志是否使用
    /// </summary>
    bool m_IsUse = true;
    //记录物体的状态
    private PressState m_State = PressState.NONE;

    /// <summary>
    /// 游戏物体的名称
    /// </summary>
    private string m_GameName = string.Empty;
    /// <summary>
    /// 表示屏幕端的位置
    /// </summary>
    private Vector3 m_Down = Vector3.zero;

    //拖动事件
    private DrugAction m_Drug;
    private Vector3 m_LastPositon;

    //这是移动层的一个遮罩，是一个层级
    int m_Mask = 1 << 0;

    public void SetAction(ClickGameObject clickaction) {
        m_Action = clickaction;
    }

    public void SetDrugAction(DrugAction drugaction) {
        m_Drug = drugaction;
    }

    public void Open () {
        m_IsUse = true;
    }

    public void Close() {
        m_IsUse = false;
    }

    void Update () {
        if (m_IsUse == false) {
            return;
        }
        //检查是否是没有点击
        if (m_State == PressState.NONE) {
            NoneLogic();
        } else if (m_State == PressState.DOWN) {
            DownLogic();
        }
    }

    void NoneLogic() {
        //判断是第一次点击
        if (!Input.GetMouseButtonDown(0)) {
            return;
        }
        //判断是否点击到了UI
        if (UICamera.hoveredObject == null || UICamera.hoveredObject.name != "UI") {
            return;
        }
        //修改点击条件
        m_State = PressState.DOWN;
        // Null means no object was hit. It stays null when Camera.main is missing or the ray
        // misses, and then release fires no click.
        m_GameName = null;
        m_Down.Set(Input.mousePosition.x, Input.mousePosition.y, Input.mousePosition.z);
        //初始化最后触摸点
        m_LastPositon = m_Down;
        //获得当前相机
        Camera cm = Camera.main;
        //射线碰撞物体
        RaycastHit h;
        if (cm != null) {
            var ray = cm.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out h, float.PositiveInfinity, m_Mask)) {
                m_GameName = h.transform.gameObject.name;
            }
        }
    }

    void DownLogic () {
        //没有按下
        if (Input.GetMouseButtonUp(0) == false) {
            Vector3 v = Input.mousePosition;
            // Delta is measured from the previous frame, not from the press point; a move from
            // (100,50) to (104,47) sends (4,-3,0).
            Vector3 delta = new Vector3(v.x - this.m_LastPositon.x, Input.mousePosition.y - this.m_LastPositon.y, Input.mousePosition.z - this.m_LastPositon.z);
            this.m_LastPositon = Input.mousePosition;
            if (m_Drug != null) {
                m_Drug(delta);
            }
            return;
        }
        //以前按下过
        if (m_GameName != null) {
            Camera cm = Camera.main;
            Ray ray = cm.ScreenPointToRay(Input.mousePosition);
            RaycastHit h;
            //碰撞物体
            if (Physics.Raycast(ray, out h, float.PositiveInfinity, m_Mask) == true) {

                //并且这个物体是当前物体
                if (m_GameName == h.transform.gameObject.name && !string.IsNullOrEmpty(m_GameName)) {
                    //移动位置很小
                    if (Vector3.SqrMagnitude(m_Down - Input.mousePosition) < Deviation) {
                        //回调，点击某个物体
                        if (m_Action != null) {
                            m_Action(h.transform.gameObject);
                        }
                    } else {
                        Debug.Log("drug object name" + h.transform.gameObject.name);
                    }
                }
            }
            //最后处理这个点击状态
        }
        // This reset runs on every release, hit or miss, so the next press starts again from NONE.
        m_State = PressState.NONE;
        m_GameName = null;
        m_Down = Vector3.zero;
    }
}
