/*
 * One pooled reward icon with two kinds of flight. OnSpawn places it at a random spot above pos1
 * with a random scale, drops it to y = -700 at 400 units per second, then returns it to
 * RedPageMgr. OnSpawn2 starts the same way but flies the icon to the local origin and then asks
 * RedPageMgr to show the collected count. SetBg picks the sprite by item name, and OnDespawned,
 * which PoolManager sends on despawn, stops any tweens still running.
 */
using Spine.Unity;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using PathologicalGames;

public class RedPageBehaviour : MonoBehaviour {

	public Image bg;
	public Text countTxt;
	public GameObject Multiple;

	[HideInInspector]
	public Vector3 pos = Vector3.zero;

	Tween tween1;
	Tween tween2;
	Tween tween3;

	Sequence sequence;

	// Use this for initialization
	void Start () {
		// Gives sequence a value before any OnSpawn2 call, so the Kill in OnDespawned always has a
		// sequence to act on.
		sequence = DOTween.Sequence();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void OnSpawn(Vector3 pos1, string typeName, bool isMultiple)
    {
		SetBg(typeName);
		// The offset is random, x within ±600 and y from 0 to 400 above pos1. RedPageMgr passes
		// (0, 450, 0), so its icons start between y 450 and 850.
		float pan = UnityEngine.Random.Range(0.0f, 400.0f);
		pos = pos1 + new Vector3(UnityEngine.Random.Range(-600f, 600f), pan, 0);
		transform.localPosition = pos;
		float scale = UnityEngine.Random.Range(0.5f, 1.0f);
		transform.localScale = new Vector3(scale, scale, scale);
		// The duration scales with height so the speed stays constant. For example, starting at y
		// = 650 gives a distance of 1350, which at 400 per second takes 3.375 s.
		float distance = pos.y - -700.0f;
		float speed = 400.0f;
		// tween3 is kept so OnDespawned can stop it if the pool takes the icon back before it
		// lands.
		tween3 = transform.DOLocalMoveY(-700, distance / speed).OnComplete(()=>{
			RedPageMgr.Get().Despawn(this);
		});
		// The multiplier badge follows isMultiple; the drop in RedPageMgr always passes false.
		if (isMultiple){
			Multiple.SetActive(true);
		} else{
			Multiple.SetActive(false);
		}
	}

	public void OnSpawn2(Vector3 pos1, string typeName)
	{
		SetBg(typeName);
		float pan = UnityEngine.Random.Range(0.0f, 400.0f);
		pos = pos1 + new Vector3(UnityEngine.Random.Range(-600f, 600f), pan, 0);
		transform.localPosition = pos;
		float scale = UnityEngine.Random.Range(0.5f, 1.0f);
		transform.localScale = new Vector3(scale, scale, scale);
		// Appending both tweens to the sequence runs them one after another. y moves for 1 s, then
		// x moves to 0 over 0.5 s with InQuart easing, which starts slow and ends fast.
		tween1 = transform.DOLocalMoveY(0, 1.0f);
		// On arrival the icon is returned to the pool, and ShowGet advances RedPageMgr's shared
		// counter by one step.
		tween2 = transform.DOLocalMoveX(0, 0.5f).SetEase(Ease.InQuart).OnComplete(()=>{
			RedPageMgr.Get().Despawn(this);
			RedPageMgr.Get().ShowGet(typeName);
		});
		// Each flight gets its own sequence, since the one made earlier has already completed.
		sequence = DOTween.Sequence();
		sequence.Append(tween1);
		sequence.Append(tween2);
	}

	public void SetBg(string typeName)
	{
		// An unmatched name leaves the previous sprite in place, which a reused pool instance may
		// still be carrying.
		switch (typeName)
		{
			case "item_diamond_1"://钻石
				bg.sprite = NorvaBex.GameClient.Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/icon_hall_zs.png", false);
				break;
			case "ico_gold_1"://金币
				bg.sprite = NorvaBex.GameClient.Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/icon_hall_jb.png", false);
				break;
			case "item_color_ticket_1"://比赛券
				bg.sprite = NorvaBex.GameClient.Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/icon_currency_voucher_00.png", false);
				break;
			case "item_skill_bind_bomb":
				bg.sprite = NorvaBex.GameClient.Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/ico_BombDebris_01.png", false);
				break;
			case "item_debris_normal_bomb":
				bg.sprite = NorvaBex.GameClient.Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/ico_BombDebris_02.png", false);
				break;
			case "item_debris_missile":
				bg.sprite = NorvaBex.GameClient.Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/ico_BombDebris_03.png", false);
				break;
			case "item_debris_nbomb":
				bg.sprite = NorvaBex.GameClient.Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/ico_BombDebris_04.png", false);
				break;
			case "item_debris_hbomb":
				bg.sprite = NorvaBex.GameClient.Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/ico_BombDebris_05.png", false);
				break;

			case "item_pkg_spirit_stone":
				print("屏蔽了 error!!!!");
				bg.sprite = NorvaBex.GameClient.Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/ico_huolingshi_00.png", false);
				break;
			case "item_debris_ChuXi":
				bg.sprite = NorvaBex.GameClient.Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/ico_chuxipaotai_01.png", false);
				break;
			case "item_YellowWafer":
				bg.sprite = NorvaBex.GameClient.Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/ico_yuanjing_yellow.png", false);
				break;
			case "item_RedWafer":
				bg.sprite = NorvaBex.GameClient.Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/ico_yuanjing_red.png", false);
				break;
			case "item_PurpleWafer":
				bg.sprite = NorvaBex.GameClient.Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/ico_yuanjing_violet.png", false);
				break;
		
			case "item_skill_normal_bomb":
				bg.sprite = NorvaBex.GameClient.Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/ico_bomb_03.png", false);
				break;
			case "item_skill_missile":
				bg.sprite = NorvaBex.GameClient.Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/ico_bomb_04.png", false);
				break;
			case "item_skill_nbomb":
				bg.sprite = NorvaBex.GameClient.Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/ico_bomb_05.png", false);
				break;
			case "item_skill_hbomb":
				bg.sprite = NorvaBex.GameClient.Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/ico_bomb_06.png", false);
				break;
		}
	}

	void OnDespawned()
	{
		// Kill(false) stops the tweens without completing them, so their OnComplete callbacks
		// (despawn, ShowGet) do not run for a reclaimed icon.
		tween1.Kill(false);
		tween2.Kill(false);
		tween3.Kill(false);
		sequence.Kill(false);
	}
}
