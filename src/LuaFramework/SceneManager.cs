/*
 * Queues scene requests by name and builds them one at a time. The public CreateScene records a
 * SceneData in the pending dictionary. Update starts a build whenever the isSpare gate is open.
 * The coroutine loads the prefab from that scene's asset bundle, parents it under the GameScene
 * root and moves the entry into the live dictionary. It then runs the scene's Lua file and
 * attaches a LuaBehaviour. CloseScene drops a pending request or destroys a live root.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using System.Linq;
namespace LuaFramework {
    public class SceneManager : Manager {

        private Transform parent;
        private Dictionary<string, SceneData> NeedCreateSceneList = new Dictionary<string, SceneData>();
        private Dictionary<string, SceneData> NowSceneList = new Dictionary<string, SceneData>();
        bool isSpare = true;
        string nowSceneName = string.Empty;


        void Awake() {

            // Find only searches this object's children; if none is named GameScene, a new root is
            // made at the top of the hierarchy.
            parent = transform.Find("GameScene");
            if (parent==null)
            {
            GameObject go = new GameObject();
            go.name = "GameScene";
            parent = go.transform;
            }
            



        }

        void CreateScene() {
            isSpare = false;
            // Takes whichever key the dictionary yields first; Update only calls this when the
            // pending list is non-empty.
            nowSceneName = NeedCreateSceneList.Keys.First();

         
           
            AssetBundle bundle = ResManager.LoadAssetBundle("Scene/" + nowSceneName.ToLower());
           StartCoroutine(StartCreateScene(NeedCreateSceneList [nowSceneName], bundle));
            
          
        }

        IEnumerator StartCreateScene(SceneData scene, AssetBundle bundle) {
         GameObject prefab =      Util.LoadAsset(bundle, scene.name);

            // A missing prefab drops the request without retrying and reopens the gate so the next
            // entry can build.
            if (prefab==null)
            {
                NeedCreateSceneList.Remove(nowSceneName);
                isSpare = true;
                yield break;
            }
            GameObject Go = GameObject.Instantiate(prefab);
            Go.transform.parent = parent;
            Go.transform.localScale = Vector3.one;
            Go.transform.localPosition = Vector3.zero;
            Go.name = nowSceneName;
            scene.SenceRoot = Go;
            NeedCreateSceneList.Remove(nowSceneName);
            // Add throws on a duplicate name, which the public CreateScene prevents by rejecting
            // names already pending or live.
            NowSceneList.Add(nowSceneName, scene);

            yield  return new WaitForEndOfFrame();

            // A scene closed during the wait is gone: nothing is set up, and the builder is free.
            if (Go == null)
            {
                isSpare = true;
                yield break;
            }
 


            // Without a given path, a scene named Battle runs "Logic/Battle".
            if (scene.luaPath!=null)
            {

                LuaManager.DoFile(scene.luaPath);
                }else
                {

            LuaManager.DoFile("Logic/" + nowSceneName);

                }
            LuaBehaviour lb = Go.AddComponent<LuaBehaviour>();


           lb. OnInit(bundle, scene.callback);

      

            isSpare = true;
        }

         void Update() {

            // isSpare keeps a second build from starting while a coroutine is still waiting out
            // its frame.
            if (NeedCreateSceneList.Count>0&& isSpare)
            {
                isSpare = false;

            CreateScene();

            }
            

        }




        /// <summary>
        /// 创建新场景
        /// </summary>
        public void CreateScene(string sceneName,LuaFunction func=null ,string luaPath=null) {
            if (NeedCreateSceneList.ContainsKey(sceneName)||NowSceneList.ContainsKey(sceneName))
            {
                Debug.LogWarning("This Scene:" + sceneName + " has in the NeedCreateSceneList");

                return;
            }
            SceneData scene = new SceneData();
            scene.name = sceneName;
            if (luaPath != null)
            {

                scene.luaPath = luaPath;
            }
            if (func!=null)
            {

            scene.callback = func;
            }
            NeedCreateSceneList.Add(sceneName, scene);

        }


        /// <summary>
        /// An unknown name does nothing; a pending name is dequeued before it is ever built.
        /// </summary>
        public void CloseScene(string sceneName) {

            if (NeedCreateSceneList.ContainsKey(sceneName))
            {

                NeedCreateSceneList.Remove(sceneName);
            }
            if (NowSceneList.ContainsKey(sceneName))
            {

            GameObject.Destroy(NowSceneList[sceneName].SenceRoot);
            NowSceneList.Remove(sceneName);
            }


        }
    }
}
