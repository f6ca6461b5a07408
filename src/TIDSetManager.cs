/*
 * Sets static Self on Awake; mUI is assigned from outside.
 */
using UnityEngine;

/// <summary> 帳號設定畫面 </summary>
public class TIDSetManager : MonoBehaviour
{
    public static TIDSetManager Self;

    public TIDSetUI mUI;

    void Awake()
    {
        Self = this;
    }
}
