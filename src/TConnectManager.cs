using UnityEngine;

/// <summary> 連線中面板 </summary>
public class TConnectManager : MonoBehaviour
{
    public static TConnectManager Self;

    void Awake()
    {
        Self = this;
    }

    /// <summary> 開啟或關閉連線中面板 </summary>
    public void Open(bool iOpen, int iKind)
    {
        gameObject.SetActive(iOpen);
    }

    /// <summary> 關閉連線中面板 </summary>
    public void Close()
    {
        gameObject.SetActive(false);
    }
}
