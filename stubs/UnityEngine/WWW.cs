// Part of the Unity engine stand-in (stubs/UnityEngine): WWW and WWWForm over real HTTP (HttpClient),
// and AssetBundle, read from the stand-in's bundle format.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// The request starts when the object is made and runs in the background: poll isDone or yield
    /// the WWW from a coroutine. error is null on success, else the HTTP status ("404 Not Found") or
    /// the connection's failure.
    /// </summary>
    public sealed class WWW : IDisposable
    {
        static readonly HttpClient s_http = new HttpClient();

        readonly string m_url;
        readonly CancellationTokenSource m_cancel = new CancellationTokenSource();
        volatile bool m_done;
        volatile float m_progress;
        byte[] m_bytes = new byte[0];
        string m_error;
        AssetBundle m_bundle;
        bool m_bundleRead;

        public WWW(string url)
        {
            m_url = url;
            Start(new HttpRequestMessage(HttpMethod.Get, url));
        }

        /// <summary>Posts the form's fields, url-encoded.</summary>
        public WWW(string url, WWWForm form)
        {
            m_url = url;
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, url);
            request.Content = new ByteArrayContent(form.data);
            request.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
            Start(request);
        }

        void Start(HttpRequestMessage request)
        {
            Task.Run(() => Fetch(request));
        }

        async Task Fetch(HttpRequestMessage request)
        {
            try
            {
                using (HttpResponseMessage response = await s_http.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, m_cancel.Token))
                {
                    long total = response.Content.Headers.ContentLength ?? -1;
                    MemoryStream body = new MemoryStream();
                    using (Stream stream = await response.Content.ReadAsStreamAsync(m_cancel.Token))
                    {
                        byte[] buffer = new byte[16384];
                        int n;
                        while ((n = await stream.ReadAsync(buffer, 0, buffer.Length, m_cancel.Token)) > 0)
                        {
                            body.Write(buffer, 0, n);
                            if (total > 0)
                                m_progress = Math.Min(0.99f, (float)body.Length / total);
                        }
                    }
                    m_bytes = body.ToArray();
                    if (!response.IsSuccessStatusCode)
                        m_error = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                m_error = e.GetBaseException().Message;
            }
            finally
            {
                m_progress = 1f;
                m_done = true;
            }
        }

        public string url { get { return m_url; } }
        public bool isDone { get { return m_done; } }
        public float progress { get { return m_progress; } }
        public string error { get { return m_done ? m_error : null; } }

        /// <summary>The body read as UTF-8 (empty until done).</summary>
        public string text
        {
            get
            {
                if (!m_done)
                    return string.Empty;
                using (StreamReader reader = new StreamReader(new MemoryStream(m_bytes), Encoding.UTF8, true))
                    return reader.ReadToEnd();
            }
        }

        /// <summary>The downloaded bundle (the same object on every read), or null when the
        /// download failed or is not a bundle.</summary>
        public AssetBundle assetBundle
        {
            get
            {
                if (!m_done || m_error != null)
                    return null;
                if (!m_bundleRead)
                {
                    m_bundleRead = true;
                    m_bundle = AssetBundle.FromBytes(m_bytes, m_url);
                }
                return m_bundle;
            }
        }

        /// <summary>Stops a request still running and lets go of the data.</summary>
        public void Dispose()
        {
            if (!m_done)
                m_cancel.Cancel();
            m_bytes = new byte[0];
        }
    }

    public sealed class WWWForm
    {
        readonly List<KeyValuePair<string, string>> m_fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value) { m_fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }

        /// <summary>The fields as application/x-www-form-urlencoded (UTF-8).</summary>
        public byte[] data
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, string> f in m_fields)
                {
                    if (sb.Length > 0)
                        sb.Append('&');
                    sb.Append(Uri.EscapeDataString(f.Key)).Append('=').Append(Uri.EscapeDataString(f.Value ?? string.Empty));
                }
                return Encoding.UTF8.GetBytes(sb.ToString());
            }
        }
    }

    /// <summary>A bundle written by UnityEditor.BuildPipeline.BuildAssetBundle. Its objects are made
    /// when it is read; each ScriptableObject gets OnEnable then.</summary>
    public sealed class AssetBundle : Object
    {
        Object[] m_objects;
        Object m_mainAsset;

        AssetBundle() { }

        internal static AssetBundle FromBytes(byte[] data, string source)
        {
            if (!BundleFormat.Read(data, out Object[] objects, out Object main))
            {
                Debug.LogError("The asset bundle '" + source + "' can't be loaded: it is not an asset bundle.");
                return null;
            }
            return new AssetBundle { m_objects = objects, m_mainAsset = main };
        }

        public Object mainAsset { get { return m_destroyed ? null : m_mainAsset; } }

        /// <summary>Unloads the bundle; with true its loaded objects are destroyed too.</summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
                foreach (Object o in m_objects)
                    if ((object)o != null)
                        o.m_destroyed = true;
            m_destroyed = true;
        }
    }
}
