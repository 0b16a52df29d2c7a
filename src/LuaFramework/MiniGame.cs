/*
 * Shows a slider panel when the GameManager reports the game can't be entered, fills the slider
 * over about one second, then asks the GameManager to start the mini game. Start caches the panel
 * and slider and reads the GameManager flag. If the flag is false, ShowShenHe turns the panel on
 * and sets canPlaySlider. While that flag is set, Update fills the slider and, on reaching full,
 * starts the GoToMiniGame coroutine. GoToGame instead saves a local setting and sends the
 * GameManager into the main game.
 */
using System.Collections;
using UnityEngine;
using LuaFramework;

namespace LuaFramework
{
    public class MiniGame : MonoBehaviour
    {
        private bool CanInGame;
        private float waitTime = 5f;
        private GameObject shenhe;
        private UISlider slider;
        private bool canPlaySlider = false;
        private float sliderValue = 0f;

        void Start()
        {
            // Both lookups assume the object has a child at Camera/ShenHe that holds a "slider"
            // with a UISlider; if either is missing, the calls here throw.
            shenhe = transform.Find("Camera/ShenHe").gameObject;
            slider = shenhe.transform.Find("slider").GetComponent<UISlider>();
            Debug.LogError("是否进游戏sdfsdsdfsd：");
            bool canInGame = AppFacade.Instance.GetManager<GameManager>("GameManager").CanInGame;
            Debug.LogError("是否进游戏："+canInGame);
            if (!canInGame)
            {
                ShowShenHe();
            }
        }
        private void Update()
        {
            if (canPlaySlider)
            {
                // The slider grows by the frame's elapsed time, so it fills in about one second of
                // game time whatever the frame rate: at 60 fps each frame adds about 0.0167.
                sliderValue += Time.deltaTime;
                if (sliderValue >= 1f)
                {
                    // Clamping to 1 and clearing the flag in the same step means the coroutine
                    // below starts exactly once.
                    sliderValue = 1f;
                    canPlaySlider = false;
                }
                slider.value = sliderValue;
                if (!canPlaySlider)
                {
                    StartCoroutine(GoToMiniGame());
                }
            }
        }

        /// <summary>
        /// 显示审核界面
        /// </summary>
        void ShowShenHe()
        {
            shenhe.SetActive(true);
            canPlaySlider = true;
        }
        /// <summary>
        /// 解除事件
        /// </summary>
        /// <param name="obj"></param>
        void RemoveClick(GameObject obj)
        {
            UIEventListener.Get(obj).onClick = null;
        }
        /// <summary>
        /// 设置进游戏
        /// </summary>
        void GoToGame()
        {
            // The "1" value is stored locally, and the manager's flag is set before GoToGame is
            // called.
            LocalData.Instance.SetLocalData("caningame", "1");
            AppFacade.Instance.GetManager<GameManager>("GameManager").CanInGame = true;
            AppFacade.Instance.GetManager<GameManager>("GameManager").GoToGame();
        }

        private IEnumerator GoToMiniGame()
        {
            // Waiting 0.1 s first lets the full slider stay on screen briefly before the mini game
            // starts.
            yield return new WaitForSeconds(0.1f);
            AppFacade.Instance.GetManager<GameManager>("GameManager").InitMiniGame();
        }
    }
}
