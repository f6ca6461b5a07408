/*
 * Sets static Self on Awake; mUI is assigned from outside.
 */
using UnityEngine;

/// <summary> 帳號選擇畫面 </summary>
public class TIDSelectManager : MonoBehaviour
{
    public static TIDSelectManager Self;

    public TIDSelectUI mUI;

    void Awake()
    {
        Self = this;
    }
}
