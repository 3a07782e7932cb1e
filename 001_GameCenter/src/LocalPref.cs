using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// What the device keeps across runs for the purchases: the receipts of payments the server has
/// not confirmed yet, and the next receipt id. They live in one file under
/// Application.persistentDataPath, read by init and written after every change.
/// </summary>
public static class LocalPref
{
    /// <summary>
    /// The file's contents. Public only so that XmlSerializer can write it.
    /// </summary>
    public class Store
    {
        public int next_unique_id = 1;
        public List<AppStoreReceipt> receipts = new List<AppStoreReceipt>();
    }

    private const string FILE_NAME = "local_pref.xml";

    private static Store m_store = new Store();

    /// <summary>
    /// Stored receipts, oldest first. LoginModule resends the ones of the signed-in account.
    /// </summary>
    public static List<AppStoreReceipt> ReceiptList
    {
        get { return m_store.receipts; }
    }

    private static string file_path()
    {
        return Path.Combine(Application.persistentDataPath, FILE_NAME);
    }

    /// <summary>
    /// Reads the stored receipts. A missing file means none; an unreadable one is logged and
    /// treated the same, so the game still starts.
    /// </summary>
    public static void init()
    {
        m_store = new Store();

        string path = file_path();
        if (!File.Exists(path))
        {
            return;
        }

        try
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Store));
            using (FileStream stream = File.OpenRead(path))
            {
                Store store = (Store)serializer.Deserialize(stream);
                if (store != null)
                {
                    m_store = store;
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogError("LocalPref - init: can't read " + path + ": " + e.Message);
        }
    }

    private static void save()
    {
        string path = file_path();
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            XmlSerializer serializer = new XmlSerializer(typeof(Store));
            using (FileStream stream = File.Create(path))
            {
                serializer.Serialize(stream, m_store);
            }
        }
        catch (Exception e)
        {
            Debug.LogError("LocalPref - save: can't write " + path + ": " + e.Message);
        }
    }

    /// <summary>
    /// A receipt id not handed out before on this device; the counter is stored, so ids are not
    /// reused after their receipts are removed.
    /// </summary>
    public static int new_receipt_id()
    {
        int id = m_store.next_unique_id;
        m_store.next_unique_id++;
        save();
        return id;
    }

    public static void add_receipt(AppStoreReceipt receipt)
    {
        m_store.receipts.Add(receipt);
        save();
    }

    /// <summary>
    /// Drops the receipt with this id once the server has answered for it.
    /// </summary>
    public static void remove_receipt(int unique_id)
    {
        if (0 < m_store.receipts.RemoveAll(delegate(AppStoreReceipt r) { return r.unique_id == unique_id; }))
        {
            save();
        }
    }
}
