/*
 * Saves and loads objects to files, either as plain XML or as JSON encrypted with the device's
 * unique identifier as the key. Overloads without a folder pass Application.persistentDataPath to
 * the ones that take a folder, and every variant joins folder and name with "/". Loads return the
 * type's default when the file is missing. The JSON overwrite variants fill an existing object in
 * place. The GameObject extensions use them to save and restore the MonoBehaviours that
 * GetComponentsInChildren finds, each under a name built from the base file name and its
 * GameObject's name.
 */
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using UnityEngine;

public static class FileManager
{
    #region XML

    // Save Object
    public static void SaveData<T>(string fileName, T obj)
    {
        SaveData(Application.persistentDataPath, fileName, obj);
    }

    // Load Object
    public static T LoadData<T>(string fileName)
    {
        return LoadData<T>(Application.persistentDataPath, fileName);
    }

    // Save Object
    public static void SaveData<T>(string folder, string fileName, T obj)
    {
        string destination = string.Format("{0}/{1}", folder, fileName);

        XmlSerializer serializer = new XmlSerializer(typeof(T));

        TextWriter writer = new StreamWriter(destination);
        serializer.Serialize(writer, obj);
        writer.Close();
    }

    // Load Object
    public static T LoadData<T>(string folder, string fileName)
    {
        string destination = string.Format("{0}/{1}", folder, fileName);

        // A missing file is not an error: callers get null for reference types or zeroed values
        // for structs.
        if (!File.Exists(destination))
        {
            return default(T);
        }

        using FileStream file = new FileStream(destination, FileMode.Open, FileAccess.Read, FileShare.Read);
        XmlSerializer deserializer = new XmlSerializer(typeof(T));
        XmlReaderSettings settings = new XmlReaderSettings();
        // DTDs are skipped and no resolver is set, so the reader loads no external entities or
        // documents while parsing.
        settings.DtdProcessing = DtdProcessing.Ignore;
        settings.XmlResolver = null;
        using XmlReader reader = XmlReader.Create(file, settings);
        T obj = (T)deserializer.Deserialize(reader);

        return obj;
    }

    #endregion

    #region JSON Serialization

    // Save Object
    public static void JsonSaveData<T>(string fileName, T obj)
    {
        JsonSaveData(Application.persistentDataPath, fileName, obj);
    }

    // Load Object
    public static T JsonLoadData<T>(string fileName)
    {
        return JsonLoadData<T>(Application.persistentDataPath, fileName);
    }

    public static void JsonOverwrite(string fileName, object objectToOverwrite)
    {
        JsonOverwrite(Application.persistentDataPath, fileName, objectToOverwrite);
    }

    // Save Object
    public static void JsonSaveData<T>(string folder, string fileName, T obj)
    {
        string destination = string.Format("{0}/{1}", folder, fileName);

        string jsonData = JsonUtility.ToJson(obj);

        //Enryption
        Encryption e = new Encryption();
        // Loading decrypts with the same identifier, so the file reads back only where
        // SystemInfo.deviceUniqueIdentifier returns the same value.
        string encryptData = e.Encrypt(jsonData, SystemInfo.deviceUniqueIdentifier);

        File.WriteAllText(destination, encryptData);
    }

    // Load Object
    public static T JsonLoadData<T>(string folder, string fileName)
    {
        string destination = string.Format("{0}/{1}", folder, fileName);

        if (!File.Exists(destination))
        {
            return default(T);
        }

        string jsonData = File.ReadAllText(destination);

        //Decryption
        Encryption e = new Encryption();
        string decryptData = e.Decrypt(jsonData, SystemInfo.deviceUniqueIdentifier);

        // A null or empty decryption result returns default without any parsing.
        if (!string.IsNullOrEmpty(decryptData))
        {
            T obj = JsonUtility.FromJson<T>(decryptData);
            return obj;
        }
        return default(T);
    }

    /// <summary>
    /// Fills the fields of an existing object instead of creating one, which JsonUtility requires
    /// for MonoBehaviour targets. A missing file or an empty decryption leaves the object
    /// unchanged.
    /// </summary>
    public static void JsonOverwrite(string folder, string fileName, object objectToOverwrite)
    {
        string destination = string.Format("{0}/{1}", folder, fileName);

        if (!File.Exists(destination))
        {
            return;
        }

        string jsonData = File.ReadAllText(destination);

        //Decryption
        Encryption e = new Encryption();
        string decryptData = e.Decrypt(jsonData, SystemInfo.deviceUniqueIdentifier);

        if (!string.IsNullOrEmpty(decryptData))
        {
            JsonUtility.FromJsonOverwrite(decryptData, objectToOverwrite);
        }
    }

    #endregion

    #region Extensions

    public static void JsonSaveObject(this GameObject obj, string filename)
    {
        JsonSaveObject(obj, Application.persistentDataPath, filename);
    }

    public static void JsonLoadObject(this GameObject obj, string filename)
    {
        JsonLoadObject(obj, Application.persistentDataPath, filename);
    }

    public static void JsonSaveObject(this GameObject obj, string folder, string filename)
    {
        foreach (MonoBehaviour comps in obj.GetComponentsInChildren<MonoBehaviour>())
        {
            // The file name is the base name plus the component's GameObject name: "save" on a
            // child named "Player" becomes "save_Player".
            string file = filename + "_" + comps.gameObject.name;
            JsonSaveData(folder, file, comps);
        }
    }

    public static void JsonLoadObject(this GameObject obj, string folder, string filename)
    {
        foreach (MonoBehaviour comps in obj.GetComponentsInChildren<MonoBehaviour>())
        {
            string file = filename + "_" + comps.gameObject.name;
            // Loading builds names the same way, so it finds each file only if the GameObject
            // names match those at save time.
            JsonOverwrite(folder, file, comps);
        }
    }
    #endregion
}
