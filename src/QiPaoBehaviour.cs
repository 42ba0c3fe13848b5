/*
 * Speech bubble attached to one fish. OnSpawn sets the text, sort order and currency icon, parks
 * the bubble off screen, and starts a repeat that toggles the background every 3 s. Update keeps
 * the bubble half a unit above the fish while the fish is alive, shown and on screen. Once a fish
 * that has been shown dies or leaves, Update returns the bubble to QiPaoMgr; RandomNumber does the
 * same if the fish reference is gone.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
using NorvaBex.GameClient.Fish;

public class QiPaoBehaviour : MonoBehaviour 
{
	[HideInInspector]
	public GameObject bg;
	[HideInInspector]
	public Text txt;
	[HideInInspector]
	public Image img;

	[HideInInspector]
	public FishBehaviour targetFish;

	void Awake()
    {
		bg = transform.Find("bg").gameObject;
		txt = transform.Find("bg/Text").GetComponent<Text>();
		img = transform.Find("bg/Image").GetComponent<Image>();
	}

	// Update is called once per frame
	void Update () {

		if (targetFish != null)
		{
			if (!targetFish.isDead && !targetFish.isDying && targetFish.hasShowed && !targetFish.isOutScreen)
			{
				transform.position = targetFish.transform.position + new Vector3(0, 0.5f, 0);
			}
			else
			{
				// While the fish has not yet been shown, the bubble waits instead of despawning.
				if (targetFish.hasShowed)
				{
					CancelInvoke("RandomNumber");
					QiPaoMgr.Get().Despawn(this);
					targetFish = null;
				}
			}
		}

	}

	public void OnSpawn(FishBehaviour fish, string weizi, int order)
    {
		targetFish = fish;
		txt.text = weizi;
		bg.transform.GetComponent<Canvas>().sortingOrder = order;
		// Gold-boss fish get no icon; all others get one of two icons chosen by the risk check.
		if (fish.belongType == (int)BelongType.GOLD_BOSS)
		{
			img.gameObject.SetActive(false);
		}
		else {
			img.gameObject.SetActive(true);
			if (RiskController.Get().TrueIfValid(RiskModule.PHONE_VOUCHER))
			{
				img.sprite = NorvaBex.GameClient.Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/Textures/Common/icon_currency_voucher_00.png", false);
			}
			else {
				img.sprite = NorvaBex.GameClient.Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/Textures/Common/icon_currency_fish_00.png", false);
			}
		}
		
		// Parks the bubble at x = -100 until Update first finds the fish visible.
		transform.position = new Vector3(-100f, 1, 0);
		// Cancels any repeat left on a reused instance so only one toggle runs. The first toggle
		// happens immediately.
		if (IsInvoking("RandomNumber")){
			CancelInvoke("RandomNumber");
		}
		InvokeRepeating("RandomNumber", 0, 3);

    }

	public void RandomNumber()
	{
		if (targetFish == null)
		{
			CancelInvoke("RandomNumber");
			QiPaoMgr.Get().Despawn(this);
			return;
		}
		bg.SetActive(!bg.activeSelf);
	}
}
