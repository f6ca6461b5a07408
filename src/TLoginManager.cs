/*
 * Sets static Self on Awake; mUI is assigned from outside.
 */
using UnityEngine;

/// <summary> 登入畫面 </summary>
public class TLoginManager : MonoBehaviour
{
    public static TLoginManager Self;

    public TLoginUI mUI;

    void Awake()
    {
        Self = this;
    }
}
