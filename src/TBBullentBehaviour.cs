/*
 * Drives a spinning projectile launched from a cannon. Init shows the launch animation and
 * particle set, and two seconds later switches to the looping idle animation, with looping sound
 * for the local player's cannon. Fire sets the flying state and a velocity along the object's
 * rotated up axis. Each frame Update moves the object and bounces it off the screen bounds; after
 * four seconds of flight it slows along a curve for three more, then shows the bomb effect and
 * calls the parent's OnSkillEnd. Fish-layer triggers during flight are reported to the parent, and
 * OnDisable resets the timers so the next shot starts fresh.
 */
using System.Collections;
using Spine.Unity;
using UnityEngine;
using NorvaBex.GameClient.Audio;
using NorvaBex.GameClient.Fish;
using NorvaBex.NetWork;
using NorvaBex.GameClient;

// 特斯拉炮
public class TBBullentBehaviour : MonoBehaviour
{
    //* isRotate 在prepareFiring前置true
    private float _startSpeed = 12;

    private float _normalRotateSpeed = 1;

    //特斯拉炮
    [SerializeField]
    private SkeletonGraphic m_spineAni;

    /// <summary>
    /// Set by Fire and cleared once the zhakai animation is set, so that animation starts once per
    /// shot.
    /// </summary>
    private bool isDestorying = false; // 爆炸中

    public bool isRotate { get; set; }

    /// <summary>
    /// Any assignment, true or false, also turns isRotate on.
    /// </summary>
    public bool isPrepareFiring
    {
        get
        {
            return _isPreparedFiring;
        }
        set
        {
            isRotate = true;
            _isPreparedFiring = value;
        }
    }
    /// <summary>
    /// Bounce bounds, kept 0.8 units inside the resolution limits; the Y bound is further scaled by
    /// _adaptionScaleY in MoveLogic.
    /// </summary>
    private float _limitX;
    private float _limitY;

    private float _adaptionScaleY;

    private Vector3 _speed;
    private float _speedValue;
    private bool _isFlying;
    [SerializeField]
    private AnimationCurve _curve;
    private float _currentTime;
    [SerializeField]
    private TBSkillCannon _CannonParent;
    [SerializeField]
    private Transform[] m_goParticleList;

    private float _currentRoatateSpeed;
    [SerializeField]
    private AnimationCurve _rotateCurve;
    private bool _isPreparedFiring;
    private float currentTimeForPrepareFiring;

    void Start()
    {
        _limitX = ResolutionMgr.Get().curLimitX - 0.8f;
        _limitY = ResolutionMgr.Get().limitY - 0.8f;

        _adaptionScaleY = ResolutionMgr.Get().adaptionScaleY;
    }

    //init
    public void Init()
    {
        m_isPlayHuoyan = false;
        m_spineAni.gameObject.SetActive(true);
        // Invoke looks DelayPayDaiji up by its string name, so renaming that method silently stops
        // the switch to idle.
        m_spineAni.AnimationState.SetAnimation(0, at_jiaSu, false);
        Invoke("DelayPayDaiji", 2);

        // Every slot from 0 to 5 is indexed, so the list needs at least six entries; slot 1 is
        // left to ShowRotateEffect and ShowBombEffect.
        PlayEffect(m_goParticleList[0], true);
        PlayEffect(m_goParticleList[2], false);
        PlayEffect(m_goParticleList[3], false);
        PlayEffect(m_goParticleList[4], false);
        PlayEffect(m_goParticleList[5], false);
    }

    void Update()
    {
        // Before the first Fire, _speed is zero, so the object stays put.
        MoveLogic();
        ControlSpeed();
    }
    /// <summary>
    /// 已经 frame中算过
    /// </summary>
    /// <param name="angle"></param>
    /// <param name="backRow"></param>
    public void Fire(float angle, bool backRow)
    {
        // A second Fire during a flight is ignored.
        if (_isFlying)
        {
            return;
        }
        _isFlying = true;
        isDestorying = true;
        float currentAngle = angle;
        if (PanDuanStatus(_CannonParent.seatId))
        {
            currentAngle += 180;
        }
        GlobalCSharpCallLua.Get().PlayAudio("fapao");
        angle = backRow ? angle + 180 : angle;
        Vector3 pos = transform.position;
        pos = new Vector3(pos.x, pos.y, 0);
        _speedValue = _startSpeed;
        // Example: angle 30 with backRow gives rotation 210 and velocity 12·(0.5, −0.866), which
        // is the rotated object's local up, as in the front-row case.
        _speed = GetSpeedVec(_speedValue, angle, backRow);
        transform.position = pos;
        transform.localEulerAngles = new Vector3(0, 0, angle);
        gameObject.SetActive(true);

        PlayEffect(m_goParticleList[4], true);
    }

    /// <summary>
    /// For the back row, down rotated by angle+180 equals up rotated by angle, and negating it
    /// points along up rotated by angle+180.
    /// </summary>
    public Vector3 GetSpeedVec(float speed, float angle, bool isBackRow)
    {
        Vector3 direction = isBackRow == true ? Vector3.down : Vector3.up;
        Quaternion q = new Quaternion();
        q.eulerAngles = new Vector3(0, 0, angle);
        direction = q * direction;
        return isBackRow == true ? -speed * direction.normalized : speed * direction.normalized;
    }

    /// <summary>
    /// Returns true when index and the local seat (SeatID plus one) fall on opposite sides of the
    /// split between seats 1–2 and 3 and up. Example: SeatID 0 gives mainPos 1, so index 3 gives
    /// true and index 2 gives false; the local seat itself gives false.
    /// </summary>
    public bool PanDuanStatus(int index)
    {
        bool isPerverse = false;
        int mainPos = NetObjMgr.Instance.GetMainRole().GetShort("SeatID", 0) + 1;
        if (index != mainPos)
        {//不是自己
            if (mainPos <= 2)
            {
                if (index >= 3)
                {
                    isPerverse = true;
                }
            }
            else if (index <= 2)
            {
                isPerverse = true;
            }
        }
        return isPerverse;
    }

    public void MoveLogic()
    {
        // Lerp with t = 1 returns its second argument, so this is position += _speed *
        // smoothDeltaTime.
        transform.position = Vector3.Lerp(transform.position, transform.position + _speed * Time.smoothDeltaTime, 1.0f);
        float tPosX = transform.position.x, tPosY = transform.position.y;
        float tSpeedX = _speed.x, tSpeedY = _speed.y;
        // Flips only while outside and still moving outward, so an object that stays past the edge
        // for several frames does not reverse again. On a corner frame only Y flips and X flips on
        // a later frame.
        if (((tPosY > _limitY * _adaptionScaleY) && tSpeedY > 0) || ((tPosY < -_limitY * _adaptionScaleY) && tSpeedY < 0))
        {
            _speed.y = -1 * tSpeedY;
            ShowCrashEffect(transform.position);
        }
        else if (((tPosX > _limitX) && (tSpeedX > 0)) || ((tPosX < -_limitX) && (tSpeedX < 0)))
        {
            _speed.x = -1 * tSpeedX;
            ShowCrashEffect(transform.position);
        }
    }//end

    /// <summary>
    /// Example: at 5.5 s curveTimeLerp is 0.5 and speed is (1 − curve(0.5))·12; at 7 s it reaches 1
    /// and the flight ends. The _isFlying guard makes that happen once per flight.
    /// </summary>
    void ControlSpeed()
    {
        if (!_isFlying)
        {
            return;
        }
        _currentTime += Time.deltaTime;

        if (_currentTime >= 4)
        {
            // The effect swap runs once per flight; the flag is reset only by Init.
            if (!m_isPlayHuoyan)
            {
                m_isPlayHuoyan = true;

                PlayEffect(m_goParticleList[5], true);

                PlayEffect(m_goParticleList[1], false);

                PlayEffect(m_goParticleList[4], false);

                StartCoroutine(Delay(2.8f, () =>
                {
                    PlayEffect(m_goParticleList[5], false);
                }));
            }

            float curveTimeLerp = (_currentTime - 4) / 3;
            float currentCurveValue = _curve.Evaluate(curveTimeLerp);

            _speedValue = (1 - currentCurveValue) * _startSpeed;
            // Keeps the direction and replaces the magnitude; a zero vector stays zero, because
            // normalized returns zero.
            _speed = _speed.normalized * _speedValue;

            if (isDestorying)
            {
                m_spineAni.AnimationState.SetAnimation(0, at_zhakai, false);
                isDestorying = false;
            }

            if (curveTimeLerp >= 1)
            {
                ShowBombEffect();
                _isFlying = false;
                _CannonParent.OnSkillEnd();
            }
        }
    }
    /// <summary>
    /// Builds the rotation that carries up onto dir and keeps only its Z angle.
    /// </summary>
    public void SetRotation(Vector3 dir)
    {
        Quaternion qq = new Quaternion();
        qq.SetFromToRotation(Vector3.up, dir);
        transform.localEulerAngles = new Vector3(0, 0, qq.eulerAngles.z);
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (!_isFlying)
        {
            return;
        }

        // Shifts the layer index into a mask bit so it can be compared with GetMask. Damage is
        // reported only for the player's cannon, but the hit effect plays for every cannon.
        int fishLayerMask = 1 << other.gameObject.layer;
        if ((fishLayerMask & LayerMask.GetMask("Layer8")) > 0)
        {
            if (_CannonParent.isPlayer)
            {
                _CannonParent.BulletHitFish(transform.position, other.gameObject);
            }
            EffectMgr.Get().CreateEffect(transform.position, EffectType.EFFECT_TONGBAOGUI_HITFISH);
        }
    }

    // 播放待机
    public void DelayPayDaiji()
    {
        m_spineAni.AnimationState.SetAnimation(0, at_daiji, true);
        if (_CannonParent.isPlayer)
        {
            GlobalCSharpCallLua.Get().PlayAudio("tongbao06");
            StartCoroutine(LoopMusic());
        }
    }

    /// <summary>
    /// Replays every 1.8 s and ends its chain on the first check after Fire sets _isFlying.
    /// </summary>
    private System.Collections.IEnumerator LoopMusic()
    {
        yield return new WaitForSeconds(1.8f);
        if (!_isFlying)
        {
            GlobalCSharpCallLua.Get().PlayAudio("tongbao06");
            StartCoroutine(LoopMusic());
        }
    }

    // 炮旋转
    // 搬手开始 Move 中调用
    public void ShowRotateEffect()
    {
        PlayEffect(m_goParticleList[1], true);
    }

    // 闪电霹雳发闪电时
    public void ShowPrepareFireEffect()
    {
        ShowRotateEffect();

        PlayEffect(m_goParticleList[2], true);

        if (_CannonParent.isPlayer)
        {
            GlobalCSharpCallLua.Get().StopAudio("tongbao06");
            GlobalCSharpCallLua.Get().PlayAudio("tongbao01");
            GlobalCSharpCallLua.Get().PlayAudio("tongbao07");
        }
    }

    public void ShowFiringEffect()
    {
        PlayEffect(m_goParticleList[2], false);
    }

    /// <summary>
    /// Hides the Spine object and shows particle slot 3 in its place.
    /// </summary>
    private void ShowBombEffect()
    {
        PlayEffect(m_goParticleList[1], false);

        m_spineAni.gameObject.SetActive(false);
        PlayEffect(m_goParticleList[3], true);

        GlobalCSharpCallLua.Get().PlayAudio("tongbao03");
    }
    private void ShowCrashEffect(Vector3 pos)
    {
        GlobalCSharpCallLua.Get().ShakeScene("small");
        EffectMgr.Get().CreateEffect(pos, EffectType.EFFECT_TONGBAOGUI_PENGZHUANG);

        GlobalCSharpCallLua.Get().PlayAudio("tongbao04");
    }

    private bool m_isPlayHuoyan;
    private readonly string at_jiaSu = "jiasu";
    private readonly string at_daiji = "daiji";
    private readonly string at_zhakai = "zhakai";

    /// <summary>
    /// Each direct child must carry a ParticleSystem; otherwise GetComponent returns null and Play
    /// throws.
    /// </summary>
    private void PlayEffect(Transform tr, bool isPlay)
    {
        if (!isPlay)
        {
            Utilss.SetActive(tr, false);
            return;
        }

        Utilss.SetActive(tr, true);
        foreach (Transform item in tr)
        {
            item.GetComponent<ParticleSystem>().Play(true);
        }
    }

    private IEnumerator Delay(float delayTime, System.Action action)
    {
        yield return new WaitForSeconds(delayTime);
        if (action != null)
        {
            action();
        }
    }

    /// <summary>
    /// Picks a target spin. While preparing to fire it eases up over five seconds, for example to
    /// curve(0.5)·2 + 1 at 2.5 s, then drops to 0. In flight it is a third of the current speed;
    /// otherwise it is the normal speed.
    /// </summary>
    private void ControlIconRotate()
    {
        float currentSpeed = 0;

        if (isRotate)
        {
            if (isPrepareFiring)
            {
                currentTimeForPrepareFiring += Time.deltaTime;
                if (currentTimeForPrepareFiring <= 5)
                {
                    currentSpeed = _rotateCurve.Evaluate(currentTimeForPrepareFiring / 5) * 2;
                    currentSpeed += _normalRotateSpeed;
                }
            }
            else if (_isFlying)
            {
                currentSpeed = _speedValue / 3;
            }
            else
            {
                currentSpeed = _normalRotateSpeed;
            }
        }
        SetIconRotate(currentSpeed);
    }

    private void SetIconRotate(float speed)
    {
        // Moves the stored speed halfway toward the target on each call.
        _currentRoatateSpeed = Mathf.Lerp(_currentRoatateSpeed, speed, 0.5f);
        Vector3 delta = Vector3.forward * 10 * speed;
    }

    /// <summary>
    /// Resets the flight clock and rotation state so the next Fire replays the full timeline.
    /// </summary>
    private void OnDisable()
    {
        _currentTime = 0;
        _isFlying = false;
        m_spineAni.gameObject.SetActive(false);
        isRotate = false;
        currentTimeForPrepareFiring = 0;
    }
}//end class
