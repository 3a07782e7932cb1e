/*
 * Downloads question pictures and sounds one at a time as asset bundles, and stores each result on
 * the status object that asked for it. Callers queue QuestionDataStatus entries with add, then
 * call start, which records the total, shows the loading bar and launches the request at the head
 * of the queue. Each Update polls only that head request. While it runs, the bar gets its progress
 * and a count. When it finishes, the main asset is unpacked into the status, the status moves to
 * the downloaded list, and the next entry starts. The first failure clears both lists, hides the
 * bar and reports false through the callback; finishing the last entry hides the bar and reports
 * true.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// AssetBundle 问题图片资源数据
/// </summary>
[Serializable]
public class PictureInfo
{
    /// <summary>
    /// Serializable so Unity stores these fields inside the list held by PackedTextureInfo.
    /// </summary>
    public string name;
    public int tex_width;
    public int tex_height;

    public PictureInfo(string _name, int _tex_width, int _tex_height)
    {
        name = _name;
        tex_width = _tex_width;
        tex_height = _tex_height;
    }
}

/// <summary>
/// AssetBundle Texture2D PackingTag 信息
/// </summary>
public class PackedTextureInfo : ScriptableObject
{
    /// <summary>
    /// Filled only through add, in call order; duplicate names are kept as separate entries.
    /// </summary>
    public List<PictureInfo> info_list = new List<PictureInfo>();

    public void add(string _name, int _tex_width, int _tex_height)
    {
        info_list.Add(new PictureInfo(_name, _tex_width, _tex_height));
    }
}

/// <summary>
/// One download request and, after success, its result; the downloader reads type and res_name, and
/// run creates the www that Update polls.
/// </summary>
public class QuestionDataStatus
{
    public WWW www;
    public int question_index;
    public QuestionResourceType type;
    public string res_name;
    public int version;
    public int tex_width;
    public int tex_height;

    //下载完成数据
    public Texture2D texture = null;
    public AudioClip audio_clip = null;

    /// <summary>
    /// Builds the address from the base URL and the resource name, adding ".vis" for pictures and
    /// ".snd" for sounds; a Picture named q1 requests the base URL followed by "/q1.vis". Any other
    /// type gets no extension, and the request starts as soon as the WWW is created.
    /// </summary>
    public void run()
    {
        string url = LoginUrl.QuestionData_URL;
        switch (type)
        {
            case QuestionResourceType.Picture:
                url += "/" + res_name + ".vis";
                break;
            case QuestionResourceType.Sound:
                url += "/" + res_name + ".snd";
                break;
        }

        www = new WWW(url);
    }
}

public class QuestionDataDownloader : MonoBehaviour
{
    /// <summary>
    /// Set by every Awake, so callers reach the most recently awakened component.
    /// </summary>
    private static QuestionDataDownloader m_instance = null;
    public static QuestionDataDownloader Instance
    {
        get { return m_instance; }
    }

    void Awake()
    {
        m_instance = this;
        DontDestroyOnLoad(gameObject);
    }


    private QuestionDataDownloadCallback m_callback;
    /// <summary>
    /// Set by error and reset only by start, so it stays true after a failure until the next start.
    /// </summary>
    private bool m_has_error = false;
    /// <summary>
    /// Holds the WWW error text only when the request itself failed; for a missing main asset or a
    /// null texture or clip it keeps the empty string set by start.
    /// </summary>
    private string m_error;

    // 进度
    private float m_progress = 0;
    // 总数目
    private int m_total_num = 0;


    /// <summary>
    /// The same list that start, clear and error empty, so read it in the success callback before
    /// anything restarts.
    /// </summary>
    public List<QuestionDataStatus> DownloadedDataList
    {
        get { return m_downloaded_data_list; }
    }

    public bool HasError
    {
        get { return m_has_error; }
    }

    public string ErrorString
    {
        get { return m_error; }
    }

    // 执行中的队列
    private Queue<QuestionDataStatus> m_request_queue = new Queue<QuestionDataStatus>();
    // 执行完毕的数据队列
    private List<QuestionDataStatus> m_downloaded_data_list = new List<QuestionDataStatus>();

    void Update()
    {
        if (m_request_queue.Count <= 0)
        {
            return;
        }

        // The head entry stays queued while it downloads, so Peek returns the request started by
        // start or by the previous success.
        QuestionDataStatus status = m_request_queue.Peek();
        WWW www = status.www;


        // 下载未完成
        if (false == www.isDone)
        {
            // 网络下载进度
            m_progress = www.progress;
            // The progress value belongs to the current file only, not the whole batch.
            string notice_str = "正在下载数据  " + current_number() + "/" + total_number();
            UIEventMgr.Instance.EventPool.Fire<UpdateExamLoadingBarArgs>((uint)eEventType.UpdateExamLoadingBar, new UpdateExamLoadingBarArgs(m_progress, notice_str));
            return;
        }

        try
        {
            // A transport error and a response with no asset bundle both count as failure.
            if (false == string.IsNullOrEmpty(www.error) ||
                www.assetBundle == null)
            {
                m_error = www.error;
                Debug.LogError("QuestionDataDownloader(" + www.url + ") error: " + www.error);
                error();
            }
            else
            {
                // mainAsset must be a TextureHolder for pictures or an AudioClip for sounds; a
                // cast of any other type throws, and the catch turns that into an error.
                if (www.assetBundle.mainAsset == null)
                {
                    Debug.LogError("Download Error: assetBundle.mainAsset == null");
                    error();
                }
                else
                {
                    switch (status.type)
                    {
                        case QuestionResourceType.Picture:
                            // Width and height come from the holder and overwrite whatever the
                            // caller put in the status.
                            TextureHolder holder = (TextureHolder)www.assetBundle.mainAsset;
                            status.texture = holder.texture;
                            status.tex_width = holder.width;
                            status.tex_height = holder.height;
                            if (status.texture == null)
                            {
                                error();
                            }
                            break;

                        case QuestionResourceType.Sound:
                            status.audio_clip = (AudioClip)www.assetBundle.mainAsset;
                            if (status.audio_clip == null)
                            {
                                error();
                            }
                            break;
                    }

                    // error() has already emptied the queue, so an entry whose asset failed is
                    // neither stored nor dequeued.
                    if (false == m_has_error)
                    {
                        // 下载完毕的内容入库
                        m_downloaded_data_list.Add(status);

                        // 下载完成
                        m_request_queue.Dequeue();
                        // The next request starts only after the dequeue, which keeps exactly one
                        // download in flight.
                        if (m_request_queue.Count == 0)
                        {
                            done();
                        }
                        else
                        {
                            // 继续读取
                            start_first_in_queue();
                        }
                    }
                }

                // Unload(false) frees the bundle but keeps the loaded texture or clip, so
                // status.texture and status.audio_clip stay usable.
                www.assetBundle.Unload(false);
            }

            www.Dispose();
            www = null;
        }
        catch (Exception)
        {
            // Any exception while unpacking ends the whole batch as a failure.
            error();
        }
    }


    /* public method */
    public int total_number()
    {
        return m_total_num;
    }

    /// <summary>
    /// With 5 queued at start and 3 still in the queue, this gives 5 - 3 + 1 = 3, so the third
    /// download is in progress.
    /// </summary>
    public int current_number()
    {
        // 当前正常下载的数据
        return m_total_num - m_request_queue.Count + 1;
    }

    public bool add(QuestionDataStatus data)
    {
        // Only an exactly empty name is rejected; a null name passes this check.
        if (data.res_name == string.Empty)
        {
            return false;
        }
        m_request_queue.Enqueue(data);

        return true;
    }

    public bool add(List<QuestionDataStatus> download_data_list)
    {
        // Entries go in without the empty-name check of the single-item overload, and this always
        // returns true.
        foreach (var data in download_data_list)
        {
            m_request_queue.Enqueue(data);
        }
        return true;
    }

    /// <summary>
    /// Call this after queuing, because the total is taken from the queue here and Update has a
    /// request to poll only once start_first_in_queue has run. It replaces any earlier callback and
    /// drops earlier results.
    /// </summary>
    public bool start(QuestionDataDownloadCallback callback)
    {
        m_callback = callback;
        m_has_error = false;
        m_error = string.Empty;
        m_downloaded_data_list.Clear();
        m_total_num = m_request_queue.Count;

        // With an empty queue nothing is shown and the callback is not called; the caller only
        // sees false.
        if (m_total_num <= 0)
        {
            return false;
        }

        UIEventMgr.Instance.EventPool.Fire((uint)eEventType.ShowExamLoadingBar);

        start_first_in_queue();

        return true;
    }

    private void start_first_in_queue()
    {
        // Needs a non-empty queue; start checks for one, and the success path calls this only
        // while entries remain.
        QuestionDataStatus status = m_request_queue.Peek();
        status.run();
    }

    public void stop()
    {
        clear();
    }

    /// <summary>
    /// Leaves the callback, the error flag and the total as they are.
    /// </summary>
    public void clear()
    {
        m_request_queue.Clear();
        m_downloaded_data_list.Clear();
    }

    /* inner*/
    private void error()
    {
        // The bar is hidden and the lists cleared before the callback runs, so the callback sees
        // an empty DownloadedDataList; the reported code is always NetError.unknown.
        UIEventMgr.Instance.EventPool.Fire((uint)eEventType.HideExamLoadingBar);

        m_has_error = true;
        stop();
        if (m_callback != null)
        {
            m_callback(false, NetError.unknown);
        }
    }

    /// <summary>
    /// Leaves the downloaded list intact for the callback to read through DownloadedDataList.
    /// </summary>
    private void done()
    {
        UIEventMgr.Instance.EventPool.Fire((uint)eEventType.HideExamLoadingBar);

        if (m_callback != null)
        {
            m_callback(true, NetError.success);
        }
    }
}
