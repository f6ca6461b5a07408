/*
 * Sets static Self on Awake; its mUI field is assigned from outside.
 */
using UnityEngine;

/// <summary> 帳號綁定畫面 </summary>
public class TIDBindMgr : MonoBehaviour
{
    public static TIDBindMgr Self;

    public TIDBindUI mUI;

    void Awake()
    {
        Self = this;
    }
}
