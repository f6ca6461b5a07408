using UnityEngine;
using System.IO;

public struct TVerData
{
    public string Ver;
    public TVerData(string iVer)
    {
        Ver = iVer;
    }
}

public static class GCheckVer
{
    /// <summary> [XMLName] 版本表名 </summary>
    private const string cVerDataName = "UpdataTypeVer.xml";
    /// <summary> 開啟遊戲時檢查版本 </summary>
    public static void Init()
    {
        TVerData aVerData = XmlSaveLoad<TVerData>.LoadXml(cVerDataName);
        // With no saved file, the current version is assumed, so a first run keeps the cache.
        if (aVerData.Ver == null)
        {
            Debug.Log("creat VerData");
            aVerData = new TVerData(CSystem.Ver);
        }

        // A version change deletes and recreates the whole download cache folder, so cached
        // downloads never survive an update.
        if (aVerData.Ver != CSystem.Ver)
        {
            Debug.Log("Delete UpData");
            string aPath = Application.temporaryCachePath + "/" + GAssetDLoad.sSavePath + "/";

            if (Directory.Exists(aPath)) 
            {
                Directory.Delete(aPath, true);
            }

            Directory.CreateDirectory(aPath);

            aVerData.Ver = CSystem.Ver;
        }

        XmlSaveLoad<TVerData>.SaveXML(cVerDataName, aVerData);
    }

}
