/*
 * Brings the game's local resource folder up to date before login. On first run or after an app
 * upgrade it copies the packaged files into the data directory. It then reads a server config and
 * downloads, version by version, the changed files listed in update.txt, then looks up the login
 * server address and finally runs the caller's callback. Control passes through a chain of
 * coroutines and callbacks: CheckExtractResource, CheckNeedExtractResource, optionally
 * OnExtractResource, then ExtractResourceFinish, ServerConfig, GetServerConfig,
 * CheckUpdateResource, OnUpdateFinish, GetLoginServerInfo and UpdateFinish. LocalVersion must be
 * read before the version comparisons, and the download bookkeeping fields are shared between the
 * update coroutine and the thread callback. The UI hears about progress only through the four
 * events, and the failures caught here stop the chain by raising CloseAppEvent instead of calling
 * the callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using LitJson;
using LuaInterface;

namespace LuaFramework
{
	public class UpdateManager : Manager {
        /// <summary>
        /// Guards InitScene and DestoryScene so the update scene is created at most once and
        /// destroyed only after it was created.
        /// </summary>
        private bool bInitScene = false;

        /// <summary>
        /// Stored by CheckExtractResource and run by UpdateFinish once the login server address is
        /// known; a later call replaces it.
        /// </summary>
        private OnResInitedCallback _callback;
        /// <summary>
        /// Holds the last bar state sent for a file; its promptValue is reused as the prefix of the
        /// live speed text while a download is running.
        /// </summary>
        private UpdateBarInfo m_info = new UpdateBarInfo();


        public delegate void OnResInitedCallback();

		/// <summary>
		/// Version string reported as current: the packaged or local version after the extraction
		/// check, then each version key once its files are downloaded.
		/// </summary>
		public string NowVersion = "1.0.0";
		VersionInfo LocalVersion = new VersionInfo();
		VersionInfo ServerVersion = new VersionInfo();
		/// <summary>
		/// Latest download speed text and the current file's completed fraction, both written by
		/// OnThreadCompleted from "UpdateProgress" notifications.
		/// </summary>
		string m_downloadV = string.Empty;
		/// <summary>
		/// Seconds since the Unix epoch when the last progress was heard; the 20 second timeout in
		/// CheckUpdateResource is measured from it.
		/// </summary>
		double m_beginDownloadTime;
		/// <summary>
		/// Local paths whose download thread reported completion; IsDownOK polls this list, and
		/// CheckUpdateResource clears it at the start of each check.
		/// </summary>
		List<string> downloadFiles = new List<string>();
		float m_dowmloadPerc = 0f;

		/// <summary>
		/// Maps a version key from update.txt to the files first seen under that version;
		/// filename_record maps each file name to that key so later md5 lines update the same entry
		/// and the file is downloaded once.
		/// </summary>
		Dictionary<string, List<TLMd5File>> version_filelist = new Dictionary<string, List<TLMd5File>>();
		Dictionary<string, string> filename_record = new Dictionary<string, string>();
		/// <summary>
		/// Relative names of every file handled in the last update, read by CheckUpdateFinish to
		/// find which Lua bundles changed.
		/// </summary>
		List<string> newFiles = new List<string>();

        /// <summary>
        /// Filled from the server config: whether the server is open, and the message passed to
        /// CloseAppEvent when it is not.
        /// </summary>
        public bool ServerState = false;
        public string Serverprompt = string.Empty;

        
        public event Action<string> ShowEvent;
        public event Action<UpdateBarInfo> UpdateBarEvent;  //更新文件下载进度

        public event Action AppOldEvent;      //App记录，提示更新
        public event Action<string> CloseAppEvent;     //关闭找服web

	    /// <summary>
	    /// Attaches UIUpdate to an existing "UpdateScene" object if one is in the hierarchy;
	    /// otherwise it instantiates the prefab of that name and renames the clone, since
	    /// Instantiate adds "(Clone)" and DestoryScene finds the object by its exact name.
	    /// </summary>
	    public void InitScene()
        {
            if (bInitScene == false)
            {
                bInitScene = true;
                const string sceneName = "UpdateScene";
                GameObject scene = GameObject.Find(sceneName);
                if (scene != null)
                {
                    scene.AddComponent<UIUpdate>();
                    return;
                }
                GameObject prefab = Util.LoadPrefab(sceneName);
                scene = GameObject.Instantiate(prefab) as GameObject;
                scene.AddComponent<UIUpdate>();
                scene.name = sceneName;
            }
        }

        //析构scene
	    public void DestoryScene()
        {
            if (bInitScene == true)
            {
                // Looks the scene up by name, so it depends on InitScene having set the instance
                // name to "UpdateScene".
                GameObject go = GameObject.Find("UpdateScene");
                GameObject.DestroyImmediate(go, true);
                bInitScene = false;
            }
        }

	    /// <summary>
	    /// Parses "major.minor.patch" into a VersionInfo. Null input, a string without exactly
	    /// three parts, or a non-numeric part is logged and the result keeps default values. For
	    /// example "1.x.3" sets FirstVersion to 1, then the conversion throws and the other two
	    /// parts keep their defaults.
	    /// </summary>
	    private VersionInfo StringToVersion(string str)
        {
            VersionInfo version = new VersionInfo();
            if (str != null)
            {
                string[] sz = str.Split('.');
                if (sz.Length == 3)
                {
                    try
                    {
                        version.FirstVersion = Convert.ToInt32(sz[0]);
                        version.SecondVersion = Convert.ToInt32(sz[1]);
                        version.ThirdVersion = Convert.ToInt32(sz[2]);
                    }
                    catch (Exception ex)
                    {
                        Debug.LogError("This argument is Error in UpdateManager.StringToVersion()\n" + ex.ToString());
                    }
                }
                else
                {
                    Debug.LogError("This argument is Error in UpdateManager.StringToVersion()");
                }
            }
            else
            {
                Debug.LogError("This argument is Null in UpdateManager.StringToVersion()");
            }
            return version;
        }

        /// <summary>
        /// Reads the first line of version.txt in the data directory, for example "version|1.2.3",
        /// removes the "version|" prefix and parses the rest. A missing or empty file gives a
        /// default VersionInfo, which the packaged version will compare against.
        /// </summary>
        private VersionInfo GetLocalVersion()
        {
            VersionInfo localVersion = new VersionInfo();
            string localPath = Util.DataPath + "version.txt";
            if (File.Exists(localPath))
            {
                string[] strs = File.ReadAllLines(Util.DataPath + "version.txt");
                if (strs != null && strs.Length > 0)
                {
                    string vStr = strs[0].Replace("version|", string.Empty);
                    localVersion = StringToVersion(vStr);
                }
            }
            return localVersion;
        }

        /// <summary>
        /// Entry point of the update chain: it records the callback, shows the update scene and
        /// loads the local version before the extraction check, because CheckNeedExtractResource
        /// compares against LocalVersion.
        /// </summary>
        public void CheckExtractResource(OnResInitedCallback callback)
        {
            _callback = callback;
            InitScene();
            LocalVersion = GetLocalVersion();
            StartCoroutine(CheckNeedExtractResource());
        }

        public void Relogin()
        {
            InitScene();
            StartCoroutine(WaiteRelogin());
        }

        /// <summary>
        /// Lets a frame pass between steps: memory is cleared first, then the resource and Lua file
        /// bundles are unloaded, and then the whole check runs again with CheckUpdateFinish as its
        /// callback.
        /// </summary>
        IEnumerator WaiteRelogin()
        {
            yield return null;
            Util.ClearMemory();

            yield return null;
            LuaHelper.GetResManager().UnLoadAllAssets();
            LuaFileUtils.Instance.UnloadAllAssets();
            yield return null;

            this.UpdateManager.CheckExtractResource(CheckUpdateFinish);
        }

	    /// <summary>
	    /// Reloads only the Lua code touched by the last update. luafiles.txt is a JSON object
	    /// keyed by bundle name; for each entry of newFiles containing "lua/", its array of Lua
	    /// paths is added to luaList, then Lua is restarted with that list and the Lua function
	    /// Game.ReloginCallback is called.
	    /// </summary>
	    private void CheckUpdateFinish()
	    {
            string luafiles = File.ReadAllText(Util.DataPath + "luafiles.txt");
            JsonData luafilesData = JsonMapper.ToObject(luafiles);
            List<string> luaList = new List<string>();
            for (int i = 0; i < newFiles.Count; i++)
            {
                if (newFiles[i].Contains("lua/"))
                {
                    // Indexing the JSON with a name that luafiles.txt does not contain throws
                    // here, and the exception is not caught in this method.
                    string[] luaPath = JsonMapper.ToObject<string[]>(luafilesData[newFiles[i]].ToString());
                    for (int j = 0; j < luaPath.Length; j++)
                    {
                        luaList.Add(luaPath[j]);
                    }
                }
            }
            LuaManager.Restart(luaList);
            Util.CallMethod("Game", "ReloginCallback");
	    }

        IEnumerator DeveloperModeCheckResource()
        {
            yield return null;
            GetLoginServerInfo();
        }

        /// <summary>
        /// Reads the version packaged with the app from "version|x.y.z" and extracts packaged
        /// resources when Before reports LocalVersion as earlier than it. Otherwise it keeps the
        /// data directory and goes straight to the server check.
        /// </summary>
        IEnumerator CheckNeedExtractResource()
        {
            VersionInfo appVersion = new VersionInfo();
            // On OSXPlayer the packaged file is read through WWW and first written out as
            // appVersion.txt, then parsed from disk; other platforms read AppContentPath directly
            // with File APIs.
            if (Application.platform == RuntimePlatform.OSXPlayer)
            {
                WWW www = new WWW(Util.AppContentPath() + "version.txt");
                yield return www;
                if (www.isDone)
                {
                    if (!Directory.Exists(Util.DataPath))
                    {
                        Directory.CreateDirectory(Util.DataPath);
                    }
                    File.WriteAllBytes(Util.DataPath + "appVersion.txt", www.bytes);
                }
                yield return 0;
                string[] lines = File.ReadAllLines(Util.DataPath + "appVersion.txt");
                string[] localversion = lines[0].Split('|');
                appVersion = StringToVersion(localversion[1]);
            }
            else
            {
                // If no packaged version.txt exists, appVersion stays a default VersionInfo, and
                // the Before comparison decides whether extraction runs.
                if (File.Exists(Util.AppContentPath() + "version.txt"))
                {
                    string[] lines = File.ReadAllLines(Util.AppContentPath() + "version.txt");
                    string[] localversion = lines[0].Split('|');
                    appVersion = StringToVersion(localversion[1]);
                }
            }
            
            if (LocalVersion.Before(appVersion))
            {
                NowVersion = appVersion.FirstVersion + "." + appVersion.SecondVersion + "." + appVersion.ThirdVersion;
                StartCoroutine(OnExtractResource());
            }
            else
            {
                NowVersion = LocalVersion.FirstVersion + "." + LocalVersion.SecondVersion + "." + LocalVersion.ThirdVersion;
                ExtractResourceFinish();
            }
            yield return null;
        }

        /// <summary>
        /// Replaces the data directory with the packaged resources. It deletes the whole directory,
        /// copies files.txt, then copies every file listed there, then version.txt and
        /// luafiles.txt, and finally reloads LocalVersion from the copied version.txt. Frames are
        /// yielded between copies so the progress bar can redraw.
        /// </summary>
        IEnumerator OnExtractResource()
		{
            Util.Log("开始资源解包---------------------------");
			string dataPath = Util.DataPath;  //数据目录
			string resPath = Util.AppContentPath(); //游戏包资源目录
			// Deleting the directory first also removes files downloaded by earlier updates, so
			// after this step the data directory matches the package.
			if (Directory.Exists(dataPath))  Directory.Delete(dataPath, true);
			Directory.CreateDirectory(dataPath);
			string infile = resPath + "files.txt";
			string outfile = dataPath + "files.txt";

            if (File.Exists(outfile)) File.Delete(outfile);
			if (Application.platform == RuntimePlatform.OSXPlayer) {
				WWW www = new WWW (infile);
				yield return www;
                if (www.isDone)
                {
                    File.WriteAllBytes(outfile, www.bytes);
                }
				yield return 0;
			} else {
                File.Copy(infile, outfile, true);
			}
			yield return new WaitForEndOfFrame();

			//释放所有文件到数据目录
			string[] files = File.ReadAllLines(outfile);
			// Each files.txt line is "relativePath|..." and only the first field is used;
			// subdirectories are created before each copy.
			for (int i = 0; i < files.Length; i++) {
                string file = files[i];
                string[] fs = file.Split('|');
				infile = resPath + fs[0];
				outfile = dataPath + fs[0]; 

				string dir = Path.GetDirectoryName(outfile);
				if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
				
                if (Application.platform == RuntimePlatform.OSXPlayer)
                {
                    WWW www = new WWW(infile);
                    yield return www;

                    if (www.isDone)
                    {
                        File.WriteAllBytes(outfile, www.bytes);
                        Util.Log("拷贝资源" + infile + " to " + outfile +"完成");
                    }
				    yield return 0;
                }
                else
                {//Windows，直接copy
				    if (File.Exists(outfile)) {File.Delete(outfile);}
                    File.Copy(infile, outfile, true);
                    Util.Log("拷贝资源" + infile + " to " + outfile + "完成");
                }
                yield return new WaitForEndOfFrame();
                //更新进度条
                if (UpdateBarEvent != null)
                {
                    UpdateBarInfo info = new UpdateBarInfo();
                    // Fraction of files copied so far; for example, after the 3rd of 10 files the
                    // bar is (2 + 1) / 10 = 0.3.
                    info.barValue = (i + 1.000f) / files.Length;
                    info.promptValue = "解压资源中... " + "(" + (i + 1) + "/" + files.Length + ")   加载不消耗流量";
                    UpdateBarEvent(info);
                }
			}
            string inversion = resPath + "version.txt";
            string outversion = dataPath + "version.txt";
            
            if (File.Exists(outversion))
            {
                File.Delete(outversion);
            }
            if (Application.platform == RuntimePlatform.OSXPlayer)
            {
                WWW www = new WWW(inversion);
                yield return www;

                if (www.isDone)
                {//拷贝最新的配表
                    File.WriteAllBytes(outversion, www.bytes);
                }
                yield return 0;
            }
            else
            {
                File.Copy(inversion, outversion, true);
            }
            yield return new WaitForEndOfFrame();

            string inluafiles = resPath + "luafiles.txt";
            string ouluafiles = dataPath + "luafiles.txt";

            if (File.Exists(ouluafiles))
            {
                File.Delete(ouluafiles);
            }
            if (Application.platform == RuntimePlatform.OSXPlayer)
            {
                WWW www = new WWW(inluafiles);
                yield return www;

                if (www.isDone)
                {//拷贝最新的配表
                    File.WriteAllBytes(ouluafiles, www.bytes);
                }
                yield return 0;
            }
            else
            {
                File.Copy(inluafiles, ouluafiles, true);
            }
            yield return new WaitForEndOfFrame();
            yield return new WaitForSeconds(0.1f);
            Util.Log("资源解包完成---------------------------");
            // LocalVersion now comes from the packaged version.txt just copied, so
            // CheckUpdateResource compares the server against the packaged version.
            LocalVersion = GetLocalVersion();
            ExtractResourceFinish();
		}

	    private void ExtractResourceFinish()
	    {
	        if (ShowEvent != null)
	        {
	            ShowEvent("检查更新中···");
	        }
            StartCoroutine(ServerConfig());
	    }

        /// <summary>
        /// Downloads the server config as an asset bundle and passes the text of its first asset to
        /// GetServerConfig. The "?v=" value built from the current time makes each request URL
        /// different. A network error raises CloseAppEvent and stops the chain; a bundle with no
        /// assets ends the coroutine without raising any event.
        /// </summary>
        IEnumerator ServerConfig()
        {
            string random = DateTime.Now.ToString("yyyymmddhhmmss");
            string url = AppConst.GetConfigUrl() + "?v=" + random;
            WWW www = new WWW(url);
            yield return www;
            if (www.error != null)
            {
                Debug.Log(www.error);
                if (CloseAppEvent != null)
                {
                    CloseAppEvent("检查更新失败");
                }
                yield break;
            }
            if (www.isDone)
            {
                if (!Directory.Exists(Util.DataPath))
                {
                    Directory.CreateDirectory(Util.DataPath);
                }

                if (www.assetBundle.AllAssetNames().Length > 0)
                {
                    string serverConfigText = www.assetBundle.LoadAsset(www.assetBundle.AllAssetNames()[0]).ToString();
                    GetServerConfig(serverConfigText);
                    www.assetBundle.Unload(true);
                }
            }
            yield return null;
        }

        /// <summary>
        /// Reads serverstate, serverprompt and the "config" array. It picks one entry, sets the
        /// resource, platform and download URLs and ServerVersion from it, then continues with
        /// CheckUpdateResource only when the server is open. Any missing key or parse failure
        /// throws, is caught, and raises CloseAppEvent.
        /// </summary>
        void GetServerConfig(string str)
        {
            try
            {
                string byteStr = Util.GetUTF8String(str);

                JsonData config = JsonMapper.ToObject(byteStr);
                ServerState = config["serverstate"].ToString() == "true";
                Serverprompt = config["serverprompt"].ToString();
                JsonData versionServerDic = null;
                {
                    for (int i = 0, imax = config["config"].Count; i < imax; i++)
                    {
                        JsonData item = config["config"][i];

                        string version = item["version"].ToString();
                        VersionInfo versionServer = StringToVersion(version);
                        // The first entry is always taken, then any later entry whose version
                        // Before reports as earlier than LocalVersion replaces it. The result is
                        // the last such entry, or the first entry when none qualifies.
                        if (versionServer.Before(LocalVersion) || versionServerDic == null)
                        {
                            versionServerDic = item;
                        }
                    }
                    if (versionServerDic != null)
                    {
                        AppConst.WebUrl = versionServerDic["resource"].ToString();
                        AppConst.PlatformUrl = versionServerDic["platform"].ToString();
                        AppConst.DownloadWeb = versionServerDic["downloadurl"].ToString();

                        string webVersion = versionServerDic["serverversion"].ToString();
                        ServerVersion = StringToVersion(webVersion);
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.LogError("获取服务器配置失败!" + ex.ToString());
                if (CloseAppEvent != null)
                {
                    CloseAppEvent("检查更新失败");
                }
                return;
            }
            if (ServerState)
            {
                StartCoroutine(CheckUpdateResource());
            }
            else
            {
                if (CloseAppEvent != null)
                {
                    CloseAppEvent(Serverprompt);
                }
            }
        }

        /// <summary>
        /// Compares ServerVersion with LocalVersion part by part. For local 1.2.3, a server at
        /// 2.0.0 raises AppOldEvent and stops. A server at 1.2.5 or 1.3.0 downloads the changed
        /// files. A server at 1.2.3 or lower skips the download and goes straight to
        /// OnUpdateFinish.
        /// </summary>
        IEnumerator CheckUpdateResource()
		{
			downloadFiles.Clear();
			newFiles.Clear();
			yield return null;
			version_filelist.Clear ();
			filename_record.Clear ();

            if (ServerVersion.FirstVersion > LocalVersion.FirstVersion)
            {
                if (AppOldEvent != null)
                {
                    AppOldEvent();

                }
                yield break;
            }
            else
            {
                if (ServerVersion.FirstVersion == LocalVersion.FirstVersion)
                {
                    if (ServerVersion.SecondVersion > LocalVersion.SecondVersion ||
                        (ServerVersion.SecondVersion == LocalVersion.SecondVersion && ServerVersion.ThirdVersion > LocalVersion.ThirdVersion))
                    {
                        Debug.LogError("需要更新资源");
                        string url = Util.WebUrl;
                        string random = DateTime.Now.ToString("yyyymmddhhmmss");
                        // Maps each file name from the local files.txt to its whole "name|md5"
                        // line; a name that appears twice in files.txt makes Add throw.
                        Dictionary<string, string> localFilesMd5 = new Dictionary<string, string>();

                        if (File.Exists(Util.DataPath + "files.txt"))
                        {
                            string[] localFiles = File.ReadAllLines(Util.DataPath + "files.txt");
                            if (localFiles != null)
                            {
                                for (int i = 0; i < localFiles.Length; i++)
                                {

                                    string[] localfile = localFiles[i].Split('|');
                                    if (localfile != null && localfile.Length > 1)
                                    {
                                        localFilesMd5.Add(localfile[0], localFiles[i]);
                                    }
                                }
                            }
                        }
                        // luafiles.txt is fetched and saved before any resource is downloaded, so
                        // it is already on disk when CheckUpdateFinish looks up the Lua bundles.
                        string luafileurl = Util.WebUrl + "luafiles.txt?v=" + random;
                        WWW luafilewww = new WWW(luafileurl);

                        yield return luafilewww;
                        if (luafilewww.error != null)
                        {
                            Util.LogError("下载lua目录文件失败" + "\n" + luafilewww.error);
                            if (CloseAppEvent != null)
                            {
                                CloseAppEvent("更新下载失败，请检查网络后重试");
                            }
                            yield break;
                        }
                        File.WriteAllBytes(Util.DataPath + "luafiles.txt", luafilewww.bytes);

                        string updateUrl = url + "update.txt" + "?v=" + random;

                        WWW wwwu = new WWW(updateUrl);
                        yield return wwwu;
                        if (wwwu.error != null)
                        {
                            OnUpdateFailed(string.Empty);
                            yield break;
                        }
                        string updateText = wwwu.text;
                        // update.txt is a series of "version|x.y.z" lines, each followed by
                        // "file|md5" lines. Files are collected only after the version line that
                        // follows the one matching LocalVersion. For local 1.0.0 and lines
                        // version|1.0.0, a|m1, version|1.0.1, b|m2, version|1.0.2, b|m3: a is
                        // skipped, b is listed under 1.0.1 with md5 m3, and 1.0.2 gets an empty
                        // list.
                        string[] updates = updateText.Split('\n');
                        bool startColletc = false;
                        bool findSameVersion = false;
                        string version = string.Empty;
                        for (int i = 0; i < updates.Length; i++)
                        {
                            if (string.IsNullOrEmpty(updates[i]))
                            {
                                continue;
                            }
                            updates[i] = updates[i].Replace("\r", string.Empty);
                            string[] content = updates[i].Split('|');
                            if (content.Length < 2)
                            {
                                continue;
                            }

                            if (content[0] == "version")
                            {
                                version = content[1];
                                if (findSameVersion)
                                {
                                    startColletc = true;
                                }
                                // LocalVersion is matched by comparing its ToString text with the
                                // version field, so the text in update.txt must have the same
                                // form.
                                if (LocalVersion.ToString() == content[1])
                                {
                                    findSameVersion = true;
                                }
                            }
                            else
                            {
                                if (!startColletc) continue;
                                // The list for the current version is created before the duplicate
                                // check, so a version whose file lines all name files seen before
                                // still gets an empty entry, and its version.txt is still written
                                // in the download loop.
                                if (!version_filelist.ContainsKey(version))
                                {
                                    List<TLMd5File> newlist = new List<TLMd5File>();
                                    version_filelist.Add(version, newlist);
                                }
                                string fileName = content[0];
                                if (!filename_record.ContainsKey(fileName))
                                {
                                    TLMd5File md5 = new TLMd5File();
                                    md5.filename = fileName;
                                    md5.md5 = content[1];
                                    version_filelist[version].Add(md5);
                                    filename_record.Add(fileName, version);
                                }
                                else
                                {
                                    // A file already listed under an earlier version keeps its
                                    // place there, and only its md5 is replaced by the newer one.
                                    string lastVersion = filename_record[fileName];
                                    if (version_filelist.ContainsKey(lastVersion))
                                    {
                                        List<TLMd5File> lastTLMd5Files = version_filelist[lastVersion];
                                        if (lastTLMd5Files != null)
                                        {
                                            for (int index = 0; index < lastTLMd5Files.Count; index++)
                                            {
                                                if (lastTLMd5Files[index].filename == fileName)
                                                {
                                                    lastTLMd5Files[index].md5 = content[1];
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Each version's files are downloaded in turn, and version.txt is
                        // rewritten after each version finishes, so if the process stops midway
                        // the last fully downloaded version is already saved.
                        Dictionary<string, List<TLMd5File>>.Enumerator enumerator = version_filelist.GetEnumerator();
                        while (enumerator.MoveNext())
                        {
                            KeyValuePair<string, List<TLMd5File>> versionFiles = enumerator.Current;
                            Util.Log("开始下载版本"+versionFiles.Key);

                            int nowNum = 0;
                            if (UpdateBarEvent != null)
                            {
                                m_info = new UpdateBarInfo();
                                m_info.barValue = 0f;
                                m_info.promptValue = "下载速度：";
                                m_info.isDownload = true;

                                UpdateBarEvent(m_info);
                            }
                            for (int i = 0; i < versionFiles.Value.Count; i++)
                            {
                                nowNum++;
                                string localfile = (Util.DataPath + versionFiles.Value[i].filename).Trim();
                                // A name that resolves outside the data directory, for example one
                                // containing "../", stops the update through OnUpdateFailed before
                                // anything is written.
                                if (!IsUnderDataPath(localfile))
                                {
                                    OnUpdateFailed(versionFiles.Value[i].filename);
                                    yield break;
                                }
                                newFiles.Add(versionFiles.Value[i].filename);
                                string path = Path.GetDirectoryName(localfile);

                                if (!Directory.Exists(path))
                                {
                                    Directory.CreateDirectory(path);
                                }
                                string fileUrl = Util.WebUrl + versionFiles.Value[i].filename + "?v=" + random;
                                // A file is downloaded when it does not exist locally, when
                                // files.txt has no line for it, or when its stored "name|md5" line
                                // differs from the name joined to the server md5. An existing file
                                // that is out of date is deleted first.
                                bool canUpdate = !File.Exists(localfile);
                                if (!canUpdate)
                                {
                                    string remoteMd5 = versionFiles.Value[i].md5.Trim();
                                    if (localFilesMd5.ContainsKey(versionFiles.Value[i].filename))
                                    {
                                        string localMd5 = localFilesMd5[versionFiles.Value[i].filename];

                                        canUpdate = !((versionFiles.Value[i].filename + "|" + remoteMd5).Equals(localMd5));
                                    }
                                    else
                                    {
                                        canUpdate = true;
                                    }
                                    if (canUpdate)
                                    {
                                        File.Delete(localfile);
                                    }
                                }
                                if (canUpdate)
                                {
                                    // Starts the download on a worker thread, then polls each
                                    // frame until OnThreadCompleted lists this path. Progress
                                    // notifications reset m_beginDownloadTime, so the download is
                                    // abandoned after 20 seconds with no progress, not 20 seconds
                                    // in total.
                                    BeginDownload(fileUrl, localfile);
                                    m_beginDownloadTime = (DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds;
                                    while (!(IsDownOK(localfile)))
                                    {
                                        if ((DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds - m_beginDownloadTime > 20)//超时不下了
                                        {
                                            Debug.Log("下载超时" + (DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds);
                                            if (CloseAppEvent != null)
                                            {
                                                CloseAppEvent("更新下载失败，请检查网络后重试");
                                            }
                                            yield break;
                                        }

                                        if (UpdateBarEvent != null)
                                        {
                                            UpdateBarInfo info = new UpdateBarInfo();
                                            info.barValue = GetDownloadPercentage(nowNum, versionFiles.Value.Count, m_dowmloadPerc);
                                            info.promptValue = m_info.promptValue + " " + m_downloadV;
                                            info.isDownload = true;

                                            UpdateBarEvent(info);
                                        }
                                        yield return new WaitForEndOfFrame();
                                    }
                                    // The new md5 is recorded and all of files.txt is rewritten
                                    // after each file, so files already downloaded are not fetched
                                    // again if the update is interrupted.
                                    localFilesMd5[versionFiles.Value[i].filename] = versionFiles.Value[i].filename + "|" + versionFiles.Value[i].md5.Trim();
                                    string[] localFiles = new string[localFilesMd5.Count];
                                    localFilesMd5.Values.CopyTo(localFiles, 0);

                                    File.WriteAllLines(Util.DataPath + "files.txt", localFiles);
                                    yield return new WaitForEndOfFrame();
                                    m_dowmloadPerc = 0f;
                                }

                                if (UpdateBarEvent != null)
                                {
                                    m_info = new UpdateBarInfo();
                                    // m_dowmloadPerc was reset after the download, so passing
                                    // nowNum + 1 gives the bar for a finished file: file 3 of 4
                                    // gives (4 - 1) / 4 = 0.75.
                                    m_info.barValue = GetDownloadPercentage(nowNum + 1, versionFiles.Value.Count, m_dowmloadPerc);
                                    m_info.promptValue = "下载速度：";
                                    m_info.isDownload = true;

                                    UpdateBarEvent(m_info);
                                }
                            }
                            string[] versionkey = new string[1] { "version|" + versionFiles.Key };
                            NowVersion = versionFiles.Key;
                            File.WriteAllLines(Util.DataPath + "version.txt", versionkey);
                            yield return new WaitForEndOfFrame();
                        }

                        Util.Log("资源更新完成---------------------------");
                    }
                }
            }
            OnUpdateFinish();
		}

		/// <summary>
		/// True once the download thread has reported this local path as finished.
		/// </summary>
		private bool IsDownOK(string file)
		{
			return downloadFiles.Contains(file);
		}

        /// <summary>
        /// Compares full paths with the base path ending in a separator, so that a sibling such as
        /// "/data2/x" is not accepted as lying under "/data". An empty DataPath falls back to the
        /// working directory.
        /// </summary>
        private static bool IsUnderDataPath(string file)
        {
            string dataPath = Util.DataPath;
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(dataPath) ? "." : dataPath);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) && !basePath.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(file);
            return fullPath.StartsWith(basePath, StringComparison.Ordinal);
        }

        /// <summary>
        /// Queues an "UpdateDownload" event for ThreadManager with the URL and local path as
        /// parameters; completion and progress come back through OnThreadCompleted.
        /// </summary>
        private void BeginDownload(string url, string file)     //线程下载
        {
            Util.Log("开始下载" + url);
            object[] param = new object[2] { url, file };

            ThreadEvent ev = new ThreadEvent();
            ev.Key = "UpdateDownload";
            ev.evParams.AddRange(param);
            ThreadManager.AddEvent(ev, OnThreadCompleted);   //线程下载
        }


        /// <summary>
        /// Called with ThreadManager's notifications. "UpdateDownload" marks its parameter, the
        /// local path, as finished. "UpdateProgress" supplies the speed text and the current file's
        /// fraction, and restarts the timeout clock.
        /// </summary>
        void OnThreadCompleted(NotiData data)
        {
            switch (data.evName)
            {
                case "UpdateDownload":
                    downloadFiles.Add(data.evParam.ToString());
                    break;
                case "UpdateProgress":
                    m_beginDownloadTime = (DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds;
                    m_downloadV = data.evParam.ToString();
                    m_dowmloadPerc = Convert.ToSingle(data.evParam2);
                    break;
            }
        }

	    /// <summary>
	    /// Gives the overall bar value for file nowNum of allNum: the completed files plus this
	    /// file's share. For example, nowNum 3, allNum 4 and nowPer 0.5 give 2/4 + 0.5/4 = 0.625;
	    /// with nowPer 0 the result is 0.5.
	    /// </summary>
	    private float GetDownloadPercentage(int nowNum,int allNum,float nowPer)
	    {
	        if (nowPer == 0)
	        {
                return (nowNum - 1.000f) / allNum;
	        }
            return ((nowNum - 1.000f) / allNum) + (nowPer / allNum);
	    }

        void OnUpdateFinish()
        {
            Util.Log("资源初始化结束,开始获取服务器状态...");
            GetLoginServerInfo();
        }


        void OnUpdateFailed(string file)
        {
            Util.LogError("更新失败!>" + file);
            if (CloseAppEvent != null)
            {
                CloseAppEvent("更新失败，请检查网络后重试");
            }
        }

        /// <summary>
        /// When the debug console is enabled and a server has been picked there, its IP and port
        /// are used without a request; otherwise the address is fetched from AppConst.ServerUrl and
        /// parsed by ParseLoginServerInfo.
        /// </summary>
        void GetLoginServerInfo()
        {
            if ((DebugConsole.Instance.enabled && DebugConsole.Instance.nowServer != -1))
            {
                AppConst.AllLoginServerIp = DebugConsole.Instance.ServerInfoList[DebugConsole.Instance.nowServer].IP;
                AppConst.AllLoginServerPort = DebugConsole.Instance.ServerInfoList[DebugConsole.Instance.nowServer].Port;
                UpdateFinish();
            }
            else
            {
                LocalData.Instance.GetUrlData(AppConst.ServerUrl, ParseLoginServerInfo);
            }
        }

        /// <summary>
        /// Expects JSON with "msg" equal to "success" and the address in content.ip and
        /// content.port. Any other msg, or a parse error, raises CloseAppEvent, and UpdateFinish is
        /// not called.
        /// </summary>
        void ParseLoginServerInfo(string str)
        {
            try
            {
                JsonData serverlist = JsonMapper.ToObject(str);
                if (serverlist["msg"].ToString() == "success")
                {
                    AppConst.AllLoginServerIp = serverlist["content"]["ip"].ToString(); //服务器列表
                    AppConst.AllLoginServerPort = serverlist["content"]["port"].ToString();
                }
                else
                {
                    Debug.LogError("解析通过平台获取的登录服务器信息失败");
                    if (CloseAppEvent != null)
                    {
                        CloseAppEvent("获取登录信息失败");
                    }
                    return;
                }

            }
            catch (Exception ex)
            {
                Debug.LogError("通过平台获取登录服务器信息失败!" + ex.ToString());
                if (CloseAppEvent != null)
                {
                    CloseAppEvent("获取登录信息失败");
                }                
                return;
            }
            UpdateFinish();

        }


        void UpdateFinish()
        {
            if (_callback != null)
            {
                _callback();
            }
        }



        /// <summary>
        /// Saves a texture as a PNG in the data directory. The first file name is the md5 of
        /// ui_login.unity3d followed by name, so the image is written only once per version of that
        /// bundle. The PNG is then copied to name.png, which the next save of the same name
        /// overwrites.
        /// </summary>
        public void SaveTexture(Texture2D texture, string name)
        {
            string path = Util.DataPath + "UI/ui_login.unity3d";
            string md5 = Util.md5file(path);

            string md5FilePath = Util.DataPath + "/" + md5 + name + ".png";

            if (!File.Exists(md5FilePath))
            {
                // The texture is drawn into a temporary ARGB32 render texture, which is made
                // active for ReadPixels, because a texture's pixels cannot be read directly unless
                // it is readable on the CPU side. The previous active target is restored and the
                // temporary texture released afterwards.
                RenderTexture temp = RenderTexture.GetTemporary(texture.width, texture.height, 0, RenderTextureFormat.ARGB32, RenderTextureReadWrite.Linear);//创建临时rendertexture
                Graphics.Blit(texture, temp);   //将原纹理使用blit方法渲染到一个临时rendertexture中
                RenderTexture previous = RenderTexture.active;
                RenderTexture.active = temp;    //给RenderTexture.active赋值很重要，因为要从显存中读取Texture2D
                Texture2D tex = new Texture2D(texture.width, texture.height);    //创建新的texture
                tex.ReadPixels(new Rect(0, 0, temp.width, temp.height), 0, 0);
                tex.Apply();
                RenderTexture.active = previous;
                RenderTexture.ReleaseTemporary(temp);
                byte[] newpng = tex.EncodeToPNG();
                Destroy(tex);

                FileStream file = File.Open(md5FilePath, FileMode.Create);
                BinaryWriter writer = new BinaryWriter(file);
                writer.Write(newpng);
                file.Close();


                File.Copy(md5FilePath, Util.DataPath + "/" + name + ".png", true);
            }

        }
    }
}
