/*
 * Holds the aim object; AimCoolDownSuccess deactivates it, and nothing here activates it.
 */
using UnityEngine;

/// <summary>
/// 道具的状态: 瞄准器道具开着时显示瞄准镜
/// </summary>
public class PropMgr : MB_Singleton<PropMgr>
{
    public GameObject aim;

    void Awake()
    {
        SetInstance(this, false);
    }

    // 瞄准器用完或被别的玩法关掉
    public void AimCoolDownSuccess()
    {
        aim.SetActive(false);
    }
}
