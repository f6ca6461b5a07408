/*
 * Checks that building the scene, which runs MGameSys's version check, keeps the update folder
 * until a different saved version appears, and then empties it and saves CSystem.Ver; parallel
 * runs are off because the tests change shared statics.
 */
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GCheckVerTest
{
    [Fact]
    public void EmptiesUpdateFolderOnlyWhenSavedVersionDiffers()
    {
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        Application.temporaryCachePath = Directory.CreateTempSubdirectory().FullName;
        string aUpdate = Application.temporaryCachePath + "/" + GAssetDLoad.sSavePath + "/";
        Directory.CreateDirectory(aUpdate);
        File.WriteAllText(aUpdate + "a.bundle", string.Empty);

        // Two builds with no differing saved version must leave the bundle in place.
        Example.BuildScene();
        Example.BuildScene();
        Assert.True(File.Exists(aUpdate + "a.bundle"));

        XmlSaveLoad<TVerData>.SaveXML("UpdataTypeVer.xml", new TVerData("0.0.1"));
        Example.BuildScene();
        Assert.Empty(Directory.GetFileSystemEntries(aUpdate));
        Assert.Equal(CSystem.Ver, XmlSaveLoad<TVerData>.LoadXml("UpdataTypeVer.xml").Ver);
    }
}
