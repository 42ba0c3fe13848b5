/*
 * Drives a skill cannon that fires after a visible five-second countdown rather than at once. Init
 * enables and initialises the bullet behaviour, InitUI plays its rotate effect, and Fire starts
 * the DelayFire coroutine. DelayFire updates the counter text and the behaviour's preparing flag,
 * then hands the shot to the behaviour. Only the local player's cannon reports the shot to the
 * server, and the counter is hidden on Awake and OnDisable.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TBSkillCannon : BaseFunctionCannon
{
	[SerializeField]
	TBBullentBehaviour _cannonBehaviour;
	[SerializeField]
	GameObject m_goCounter;
	[SerializeField]
	Text m_textCounter;

	float _currentCounterTime;

	protected override void Awake ()
	{
		base.Awake ();
		m_textCounter.SetActive (false);
	}

	public override void Init (int type, GunBehaviour gun, int seatId, Vector3 pos, Vector3 angle)
	{
		base.Init (type, gun, seatId, pos, angle);

		_cannonBehaviour.SetActive (true);
		_cannonBehaviour.Init ();
	}

	/// <summary>
	/// 炮台出现。
	/// </summary>
	public override void InitUI ()
	{
		base.InitUI ();
		_cannonBehaviour.ShowRotateEffect ();
	}

	/// <summary>
	/// 发射子弹
	/// </summary>
	/// <param name="angle">角度</param>
	/// <param name="isBackRow">是否是后面的那一排炮台</param>
	public override void Fire (float angle, bool isBackRow, bool isOpenOrRefresh, bool isGunLive)
	{
		base.Fire (angle, isBackRow, isOpenOrRefresh, isGunLive);

		// Stops any running countdown first, so firing again restarts the five seconds instead of
		// queuing a second shot.
		StopAllCoroutines ();
		StartCoroutine (DelayFire (angle, isBackRow));

		if (isPlayer) {
			SendToServeinit (angle, isBackRow, isOpenOrRefresh, true);
		}
	}

	/// <summary>
	/// The countdown shows 5, 4, 3, 2, 1, holding each value for one second, so the shot lands
	/// about five seconds after Fire.
	/// </summary>
	IEnumerator DelayFire (float angle, bool isBackRow)
	{
		// Only the player's own cannon shows the countdown text, but every cannon still waits out
		// the delay.
		m_textCounter.SetActive (isPlayer);
		_cannonBehaviour.ShowPrepareFireEffect ();

		_currentCounterTime = 5f;
		// The flag stays true for the whole countdown and is cleared just before the shot is
		// fired.
		_cannonBehaviour.isPrepareFiring = true;

		while (_currentCounterTime > 0) {
			m_textCounter.text = _currentCounterTime.ToString ();
			yield return new WaitForSeconds (1f);
			_currentCounterTime--;
		}

		_cannonBehaviour.isPrepareFiring = false;
		m_textCounter.SetActive (false);
		_cannonBehaviour.Fire (angle, isBackRow);
		_cannonBehaviour.ShowFiringEffect ();
	}

	protected override void OnDisable ()
	{
		base.OnDisable ();
		m_textCounter.SetActive (false);
	}
}
