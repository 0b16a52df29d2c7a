// Stand-in for UnityEngine.WWW, WWWForm and Ping: real HTTP through HttpClient (GET, or POST of a
// form: url-encoded, or multipart when it holds binary data) and file:// reads, run as a Task;
// isDone turns true when it has finished. A coroutine that yields a WWW waits for that.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity's WWW, which reads a binary asset bundle, assetBundle here parses the
    /// downloaded text as JSON.
    /// </summary>
    public sealed class WWW
    {
        static readonly HttpClient client = new HttpClient();

        volatile bool done;
        byte[] data;
        string failure;
        Texture2D tex;
        AssetBundle bundle;

        public WWW(string url) : this(url, null) { }

        public WWW(string url, WWWForm form)
        {
            HttpContent content = form == null ? null : form.Content();
            Task.Run(async () =>
            {
                try
                {
                    if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                    {
                        string path = new Uri(url).LocalPath;
                        if (File.Exists(path))
                        {
                            data = File.ReadAllBytes(path);
                        }
                        else
                        {
                            failure = "Couldn't open file " + path;
                        }
                        return;
                    }
                    HttpResponseMessage response = form == null ? await client.GetAsync(url) : await client.PostAsync(url, content);
                    data = await response.Content.ReadAsByteArrayAsync();
                    if ((int)response.StatusCode >= 400)
                    {
                        failure = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
                catch (Exception e)
                {
                    failure = e.Message;
                }
                finally
                {
                    done = true;
                }
            });
        }

        public bool isDone { get { return done; } }
        public string error { get { return done ? failure : null; } }
        public byte[] bytes { get { return done && data != null ? data : new byte[0]; } }

        public string text
        {
            get
            {
                byte[] b = bytes;
                int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(b, skip, b.Length - skip);
            }
        }

        public Texture2D texture { get { return tex ?? (done ? tex = Texture2D.FromBytes(bytes) : Texture2D.FromBytes(null)); } }
        public AssetBundle assetBundle { get { return bundle ?? (done ? bundle = AssetBundle.FromJson(text) : null); } }
    }

    public sealed class WWWForm
    {
        readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        readonly List<Tuple<string, byte[], string>> files = new List<Tuple<string, byte[], string>>();

        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }

        public void AddBinaryData(string fieldName, byte[] contents, string fileName)
        {
            files.Add(Tuple.Create(fieldName, contents, fileName));
        }

        internal HttpContent Content()
        {
            if (files.Count == 0)
            {
                return new FormUrlEncodedContent(fields);
            }
            MultipartFormDataContent multipart = new MultipartFormDataContent();
            foreach (KeyValuePair<string, string> field in fields)
            {
                multipart.Add(new StringContent(field.Value), field.Key);
            }
            foreach (Tuple<string, byte[], string> file in files)
            {
                multipart.Add(new ByteArrayContent(file.Item2), file.Item1, file.Item3 ?? "file.dat");
            }
            return multipart;
        }
    }

    /// <summary>
    /// Ping has no members here, while Unity's Ping takes an address and reports isDone and time.
    /// </summary>
    public sealed class Ping
    {
    }
}
