/*
 * Sets static Self on Awake; mUI is assigned from outside.
 */
using UnityEngine;

/// <summary> 帳號輸入畫面 </summary>
public class TIDInputManager : MonoBehaviour
{
    public static TIDInputManager Self;

    public TIDInputUI mUI;

    void Awake()
    {
        Self = this;
    }
}
