public static class GAssetDLoad
{
    /// <summary> 下載更新資料的資料夾名 </summary>
    public static string sSavePath = "UpData";
}
