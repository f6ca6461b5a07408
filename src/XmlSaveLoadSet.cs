using UnityEngine;

public static class XmlSaveLoadSet
{
    /// <summary>
    /// Public and not readonly, so assigning it changes the value for every later reader.
    /// </summary>
    public static string mPath = "GamerBundle";
}
