/*
 * Sets up the mini-game scene object once. It reuses an existing object named MiniGame or
 * instantiates the prefab of that name, and attaches a MiniGame component either way. bInitScene
 * guards against repeated setup. DestoryScene destroys the object and resets the flag so InitScene
 * can rebuild it, and ShowShenHe simply delegates to InitScene.
 */
using UnityEngine;

namespace LuaFramework
{
    public class MiniGameManager : Manager
    {
        bool bInitScene = false;

        public void InitScene()
        {

            if (bInitScene == false)
            {
                bInitScene = true;
                string prefabName = "MiniGame";
                //检测是否已存在
                GameObject obj = GameObject.Find(prefabName);
                if(obj != null)
                {
                    obj.AddComponent<MiniGame>();
                }
                else
                {
                    GameObject prefab = Util.LoadPrefab(prefabName);
                    obj = GameObject.Instantiate(prefab);
                    obj.AddComponent<MiniGame>();
                    obj.name = prefabName;
                }
            }
            
        }

        public void DestoryScene()
        {
            if(bInitScene == false)
                return;
            GameObject pfMiniGame = GameObject.Find("MiniGame");
            if(pfMiniGame)
            {
                // The second argument true lets DestroyImmediate also destroy asset objects.
                GameObject.DestroyImmediate (pfMiniGame, true);
            }
            bInitScene = false;
        }

        public void ShowShenHe()
        {
            InitScene();
        }
    }
}
