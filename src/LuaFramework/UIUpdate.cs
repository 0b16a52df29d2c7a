/*
 * Shows update progress and messages by listening to events from the update manager found through
 * AppFacade. Start looks up the slider and three labels and subscribes four handlers, and
 * OnDestroy removes the same four subscriptions. Progress events fill either the download labels
 * or the general prompt, depending on the download flag. Two of the events open a shared panel
 * whose single button either opens AppConst.DownloadWeb or quits the application.
 */
using UnityEngine;
using System.Collections;
using System.IO;

namespace LuaFramework
{
    public class UIUpdate : MonoBehaviour
    {
        private UISlider spr_sb;
        private UILabel lab_text;
        private UILabel lab_value;
        private UILabel lab_download;

        /// <summary>
        /// The widget paths are relative to this object's transform, so the four lookups must
        /// succeed before any event arrives and uses the fields.
        /// </summary>
        void Start()
        {
            spr_sb = transform.Find("Camera/UIUpdate/Spr_sb").GetComponent<UISlider>();
            lab_text = transform.Find("Camera/UIUpdate/Label").GetComponent<UILabel>();
            lab_value = transform.Find("Camera/UIUpdate/Lab_DownFile_Value").GetComponent<UILabel>();
            lab_download = transform.Find("Camera/UIUpdate/Lab_DownSpeed_Value").GetComponent<UILabel>();

            AppFacade.Instance.GetManager<UpdateManager>("UpdateManager").UpdateBarEvent += OnEvent;
            AppFacade.Instance.GetManager<UpdateManager>("UpdateManager").ShowEvent += OnShowEvent;
            AppFacade.Instance.GetManager<UpdateManager>("UpdateManager").AppOldEvent += OnAppOldEvent;
            AppFacade.Instance.GetManager<UpdateManager>("UpdateManager").CloseAppEvent += OnServerEvent;

            // Until the first progress event arrives, the slider stays hidden and the prompt stays
            // blank.
            spr_sb.gameObject.SetActive(false);
            lab_text.text = string.Empty;

        }


        /// <summary>
        /// Nothing happens if no file exists at the path; otherwise the texture stays hidden while
        /// the local file loads and reappears with the new image.
        /// </summary>
        private IEnumerator ChangeTexture(UITexture uiTex,string path)
        {
            if (File.Exists(path))
            {
                uiTex.gameObject.SetActive(false);
                WWW www = new WWW("file://" + path);
                yield return www;
                uiTex.mainTexture = www.texture;
                uiTex.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// A plain message hides the bar and clears both download labels, leaving only the prompt
        /// text.
        /// </summary>
        private void OnShowEvent(string str)
        {
            spr_sb.gameObject.SetActive(false);
            lab_text.text = str;

            lab_value.text = string.Empty;
            lab_download.text = string.Empty;
        }

        private void OnEvent(UpdateBarInfo info)
        {
            spr_sb.gameObject.SetActive(true);
            spr_sb.value = info.barValue;
           
            // Download progress is shown as a percentage with two decimals, e.g. barValue 0.4567
            // gives 45.67%, while other progress uses promptValue as the main text.
            if (info.isDownload)
            {
                lab_download.text = info.promptValue;
                lab_value.text = "下载文件：" + string.Format("{0}%", (info.barValue * 100).ToString("0.00"));
                lab_text.text = string.Empty;
            }
            else
            {
                lab_download.text = string.Empty;
                lab_value.text = string.Empty;
                lab_text.text = info.promptValue;
            }


        }

        private void OnAppOldEvent()
        {
            // OnDownload is added to the button each time this event is raised.
            UIEventListener.Get(transform.Find("Camera/UIUpdate/Panel/Btn_Download").gameObject).onClick += OnDownload;
            transform.Find("Camera/UIUpdate/Panel").gameObject.SetActive(true);
        }

        private void OnDownload(GameObject go)
        {
            
                Application.OpenURL(AppConst.DownloadWeb);
        }

        private void OnServerEvent(string str)
        {
            // This handler reuses the download panel, turning its button into a quit button with
            // the given message.
            UIEventListener.Get(transform.Find("Camera/UIUpdate/Panel/Btn_Download").gameObject).onClick += CloseApp;
            transform.Find("Camera/UIUpdate/Panel/Btn_Download").GetComponent<UISprite>().spriteName = "tex_btn_faku_yellowbutton_01";
            transform.Find("Camera/UIUpdate/Panel/Label").GetComponent<UILabel>().text = str;
            transform.Find("Camera/UIUpdate/Panel").gameObject.SetActive(true);
        }

        void CloseApp(GameObject go)
        {
            Debug.Log("退出游戏");
            // CloseApp removes itself from the button before quitting.
            UIEventListener.Get(transform.Find("Camera/UIUpdate/Panel/Btn_Download").gameObject).onClick -= CloseApp;
            Application.Quit();
        }

        void OnDestroy()
        {
            AppFacade.Instance.GetManager<UpdateManager>("UpdateManager").UpdateBarEvent -= OnEvent;
            AppFacade.Instance.GetManager<UpdateManager>("UpdateManager").ShowEvent -= OnShowEvent;
            AppFacade.Instance.GetManager<UpdateManager>("UpdateManager").AppOldEvent -= OnAppOldEvent;
            AppFacade.Instance.GetManager<UpdateManager>("UpdateManager").CloseAppEvent -= OnServerEvent;
            UIEventListener.Get(transform.Find("Camera/UIUpdate/Panel/Btn_Download").gameObject).onClick -= OnDownload;
        }


    }
}
