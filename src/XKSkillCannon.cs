/*
 * Drives a skill cannon that shows a power bar and fires straight away. InitUI places the bar,
 * fills it to 100, and plays the behaviour's continuous and entrance effects. Fire passes angle
 * and flags directly to the bullet behaviour. SetPowerShow can be called at any time to resize the
 * bar, which is hidden again on Awake and OnDisable.
 */
using UnityEngine;

public class XKSkillCannon : BaseFunctionCannon
{
    [SerializeField]
    GameObject m_goPower;
    [SerializeField]
    RectTransform m_imgPower;
    [SerializeField]
    XKBullentBehaviour _cannonBehaviour;

    protected override void Awake ()
    {
        base.Awake ();

        m_goPower.SetActive (false);
    }

    public override void Init (int type, GunBehaviour gun, int seatId, Vector3 pos, Vector3 angle)
    {
        base.Init (type, gun, seatId, pos, angle);

        _cannonBehaviour.SetActive (true);
    }

    public override void InitUI ()
    {
        base.InitUI ();
        m_goPower.GetComponent<RectTransform> ().anchoredPosition = GetPowerPos (seatId);
        m_goPower.SetActive (true);

        // The bar starts full, at 100 out of 100.
        SetPowerShow (100);

        _cannonBehaviour.ShowContinuousEffect (true);

        _cannonBehaviour.PlayEffect (1);
        _cannonBehaviour.ShowchuchangEffect ();
    }

    /// <summary>
    /// Returns (0, 5) for every seat, since both branches give the same offset.
    /// </summary>
    Vector2 GetPowerPos (int seatId)
    {
        if (seatId == 0 || seatId == 2) {
            return new Vector2 (0, 5);
        } else {
            return new Vector2 (0, 5);
        }
    }

    public override void Fire (float angle, bool backRow, bool isOpenOrRefresh, bool isGunLive)
    {
        base.Fire (angle, backRow, isOpenOrRefresh, isGunLive);
        // All four flags go to the behaviour unchanged, so it decides how the shot is fired.
        _cannonBehaviour.StartFire (angle, backRow, isOpenOrRefresh, isGunLive);
    }

    /// <summary>
    /// 设置子弹充能量.
    /// </summary>
    /// <param name="num">Number.</param>
    public void SetPowerShow (int num)
    {
        // Maps 0–100 onto a width of 0–122, so 50 gives 61. The float divisor avoids integer
        // truncation, and values outside the range are not clamped.
        float width = num / 100F * 122F;
        m_imgPower.sizeDelta = new Vector2 (width, m_imgPower.sizeDelta.y);
    }

    protected override void OnDisable ()
    {
        base.OnDisable ();

        m_goPower.SetActive (false);
    }
}
