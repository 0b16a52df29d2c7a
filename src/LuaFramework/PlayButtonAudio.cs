/*
 * Plays a UI click sound when the button is pressed down, choosing the clip from the enum value
 * set on the component.
 */
using UnityEngine;

namespace LuaFramework
{
    public class PlayButtonAudio : MonoBehaviour {

        /// <summary>
        /// Null is the first member, so it is the default and means no sound.
        /// </summary>
        public enum AudioType
        {
            Null,
            ok_Btn,
            cancel_Btn,
            tab_Btn
        }

        public AudioType at;

        /// <summary>
        /// isPress is true on press-down and false on release; only press-down plays a sound.
        /// </summary>
        void OnPress(bool isPress)
        {
            if (isPress)
            {

                if (at == AudioType.Null)
                {
                    return;
                }
                else if (at == AudioType.ok_Btn)
                {
                    // Each branch passes a different clip path to the SoundManager, so adding a
                    // sound means adding both an enum member and a branch.
                    AppFacade.Instance.GetManager<SoundManager>("SoundManager").playEffest("Audio/UI_sound_click");
                }
                else if (at == AudioType.cancel_Btn)
                {
                    AppFacade.Instance.GetManager<SoundManager>("SoundManager").playEffest("Audio/UI_sound_back");
                }
                else if (at == AudioType.tab_Btn)
                {
                    AppFacade.Instance.GetManager<SoundManager>("SoundManager").playEffest("Audio/UI_sound_tab");
                }
            }
        }
    }
}
