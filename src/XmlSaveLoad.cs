/*
 * Saves and loads one T as an XML file under the persistent data path's XmlSaveLoadSet.mPath
 * folder; both sides build the same path.
 */
using UnityEngine;
using System.IO;
using System.Xml.Serialization;

public static class XmlSaveLoad<T>
{
    /// <summary> 讀取XML檔，檔案不存在時回傳預設值 </summary>
    public static T LoadXml(string iName)
    {
        string aPath = GetPath(iName);
        // A missing file gives default(T): null for classes, zeroed fields for structs.
        if (!File.Exists(aPath))
            return default(T);

        using (FileStream aStream = File.OpenRead(aPath))
        {
            return (T)new XmlSerializer(typeof(T)).Deserialize(aStream);
        }
    }

    /// <summary> 存成XML檔 </summary>
    public static void SaveXML(string iName, T iData)
    {
        string aPath = GetPath(iName);
        // Creates the folder so a first save succeeds; File.Create overwrites an older file.
        Directory.CreateDirectory(Path.GetDirectoryName(aPath));

        using (FileStream aStream = File.Create(aPath))
        {
            new XmlSerializer(typeof(T)).Serialize(aStream, iData);
        }
    }

    private static string GetPath(string iName)
    {
        return Application.persistentDataPath + "/" + XmlSaveLoadSet.mPath + "/" + iName;
    }
}
