/*
 * Shows an item drop as a grid of pooled icons that fade in one after another, fly together to the
 * seat's gun position or to a fixed point, light an end effect, and then pop a rising text tip.
 * Awake must run before InitView, because it looks up the child transforms, the "RedPagePool"
 * spawn pool and its two prefabs. InitView starts the icon tweens and a coroutine, DelayPopTip,
 * whose start time is set to match the end of the icon flight. When the tip finishes, the effect
 * is hidden and the tip and this panel are despawned back into the same pool.
 */
using NorvaBex.GameClient;
using DG.Tweening;
using PathologicalGames;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class DropAwardPanel : MonoBehaviour
{
    private GridLayoutGroup m_grid;
    private SpawnPool RedPagePool;
    private Transform dropAwardPrefab;
    private Transform dropTipPrefab;
    private Transform effectTf;
    private Transform otherTf;
    private int maxNum;

    private int width = 10;
    private int height = 4;

    void Awake()
    {
        m_grid = transform.Find("Grid").GetComponent<GridLayoutGroup>();
        effectTf = transform.Find("EndEffect");
        otherTf = transform.Find("OthenGrid");

        RedPagePool = PoolManager.Pools["RedPagePool"];
        dropAwardPrefab = RedPagePool.prefabs["DropAwardItem"];
        dropTipPrefab = RedPagePool.prefabs["DropAwardTip"];

        // Caps the icons shown at 10 * 4 = 40, whatever count is passed.
        maxNum = width * height;
    }

    public void InitView(int count, string typeName, int seatId)
    {
        int showNum = Mathf.Min(maxNum, count);
        // The limit here is height * height = 16. Above it the constraint count is ceil(showNum /
        // 4), so 20 items give 5. At or below it the count is ceil(sqrt(showNum)), so 9 items give
        // 3 and 10 give 4.
        if (showNum > height * height)
        {
            m_grid.constraintCount = (int)Mathf.Ceil(showNum * 1.0f / height);
        }
        else
        {
            m_grid.constraintCount = (int)Mathf.Ceil(Mathf.Sqrt(showNum));
        }
        Utilss.SetActive(effectTf, false);

        // Stays at the origin only if no branch below sets it. Every branch assigns it, either a
        // fixed point or the seat's gun position.
        Vector3 endPos = new Vector3(0, 0, 0);

        //首次进入还没有玩一次就不触发
        if (NetObjMgr.Instance.GetMainRole().GetInt("RookieActLeftTime") != 0)
        {
            if ((NetObjMgr.Instance.GetDesk().GetInt("Type") == 0 ||
                    NetObjMgr.Instance.GetDesk().GetInt("Type") == 1 ||
                    NetObjMgr.Instance.GetDesk().GetInt("Type") == 2 ||
                    NetObjMgr.Instance.GetDesk().GetInt("Type") == 3 ||
                    NetObjMgr.Instance.GetDesk().GetInt("Type") == 9 ||
                    NetObjMgr.Instance.GetDesk().GetInt("Type") == 10 ||
                    NetObjMgr.Instance.GetDesk().GetInt("Type") == 11 ||
                    NetObjMgr.Instance.GetDesk().GetInt("Type") == 16) && typeName == "item_color_ticket_1")
            {
                // Only when RookieActLeftTime is non-zero, the desk Type is one of the listed
                // values and the item is item_color_ticket_1 do icons fly to this fixed point
                // instead of the gun.
                endPos = new Vector3(0, 2.35f, 0);
            }
            else
            {
                endPos = GunMgr.Get().panelGunList[seatId].gunObj.transform.position;
            }
        }
        else
        {
            endPos = GunMgr.Get().panelGunList[seatId].gunObj.transform.position;
        }
        for (int i = 0; i < showNum; i++)
        {
            // Each icon is a pooled instance parented under the grid, and its frame stays hidden
            // until its fade ends.
            Transform inst = RedPagePool.Spawn(dropAwardPrefab, m_grid.transform);
            Transform instUIFrame = inst.Find("UIFrame");
            Utilss.SetActive(instUIFrame, false);

            var bg = inst.Find("UIFrame/icon").GetComponent<Image>();

            if (i == 0)
            {
               // Plays the display sound once per drop, not once per icon.
               GlobalCSharpCallLua.Get().PlayAudio("propdisplay");
            }
            SetBg(typeName, bg);

            // Fade length grows with the index, so frames appear in sequence: the icon with index
            // 3 shows its frame after 0.3 s.
            bg.DOFade(1, i * 0.1f).OnComplete(() =>
            {
                Utilss.SetActive(instUIFrame, true);
            });

            Vector3 pos = inst.position;
            Vector3 targetPos = new Vector3(pos.x, pos.y + 2, 0);

            // Copies the loop variable so each completion callback sees its own index rather than
            // the shared final value.
            int index = i;
            // Every icon starts moving at the same moment. With showNum = 5 they start after 0.5 +
            // 0.4 + 2 = 2.9 s and arrive 0.8 s later.
            inst.DOMove(endPos, 0.8f).SetEase(Ease.Linear).SetDelay(showNum * 0.1f + 0.4f + 2).OnComplete(() =>
            {
                Utilss.SetActive(instUIFrame, false);
                // Takes the icon out of the grid before it returns to the pool.
                inst.SetParent(otherTf);
                RedPagePool.Despawn(inst);

                // Only the last icon's callback moves the end effect to the target and shows it.
                // With showNum = 0 the loop never runs, so the effect stays hidden.
                if (index == showNum - 1)
                {
                    effectTf.position = endPos;
                    Utilss.SetActive(effectTf, true);
                }
            });
        }
        // Equals the flight start plus the 0.8 s flight, 3.7 s for five icons, so the tip appears
        // as the icons land.
        float delayTime = showNum * 0.1f + 1.2f + 2;
        StartCoroutine(DelayPopTip(count, typeName, seatId, delayTime));
    }


    /// <summary>
    /// Waits the given time, then spawns a tip at the seat's lucky disk. The tip reads as the
    /// configured item name, "*", and the full count, not the capped number shown. It rises 1.5
    /// units over 0.5 s after a further 2 s.
    /// </summary>
    public IEnumerator DelayPopTip(int count, string typeName, int seatId, float time)
    {
        yield return new WaitForSeconds(time);
        Transform root = RedPagePool.transform;
        Transform dropTipItem = RedPagePool.Spawn(dropTipPrefab, root);
        Vector3 startPos = GunMgr.Get().panelGunList[seatId].luckyDisk.transform.position;
        Vector3 endPos = new Vector3(startPos.x, startPos.y + 1.5f, 0);
        dropTipItem.position = startPos;

        string tip = GlobalCSharpCallLua.Get().getItemConfig(typeName, "itemName") + "*" + count;
        dropTipItem.Find("Text").GetComponent<Text>().text = tip;

        dropTipItem.DOMove(endPos, 0.5f).SetEase(Ease.Linear).SetDelay(2).OnComplete(() =>
        {
            Utilss.SetActive(effectTf, false);
            RedPagePool.Despawn(dropTipItem);
            // Returns this panel itself to the pool, so InitView can run again on a later spawn.
            RedPagePool.Despawn(transform);
        });
    }

    /// <summary>
    /// Picks the icon sprite by exact type name. A name not listed leaves the sprite unchanged,
    /// which on a reused pooled icon is whatever it showed before.
    /// </summary>
    public void SetBg(string typeName, Image bg)
    {
        if (typeName == "item_diamond_1")
        {
            bg.sprite = Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/icon_hall_zs.png");
        }
        else if (typeName == "ico_gold_1")
        {
            bg.sprite = Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/icon_hall_jb.png");
        }
        else if (typeName == "item_color_ticket_1")
        {
            bg.sprite = Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/icon_currency_voucher_00.png");
        }
        else if (typeName == "item_skill_bind_bomb")
        {
            bg.sprite = Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/ico_BombDebris_01.png");
        }
        else if (typeName == "item_debris_normal_bomb")
        {
            bg.sprite = Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/ico_BombDebris_02.png");
        }
        else if (typeName == "item_debris_missile") //碎片导弹
        {
            bg.sprite = Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/ico_BombDebris_03.png");
        }
        else if (typeName == "item_debris_nbomb")
        {
            bg.sprite = Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/ico_BombDebris_04.png");
        }
        else if (typeName == "item_debris_hbomb")
        {
            bg.sprite = Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/ico_BombDebris_05.png");
        }
        else if (typeName == "item_pkg_spirit_stone")
        {
            print("屏蔽了 error!!!!");
            bg.sprite = Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/ico_huolingshi_00.png");
        }
        else if (typeName == "item_debris_ChuXi")
        {
            bg.sprite = Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/ico_chuxipaotai_01.png");
        }
        else if (typeName == "item_YellowWafer") //晶石 or 元晶石
        {
            bg.sprite = Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/ico_yuanjing_yellow.png");
        }
        else if (typeName == "item_RedWafer")
        {
            bg.sprite = Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/ico_yuanjing_red.png");
        }
        else if (typeName == "item_PurpleWafer")
        {
            bg.sprite = Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/ico_yuanjing_violet.png");
        }
        else if (typeName == "item_skill_normal_bomb")
        {
            bg.sprite = Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/ico_bomb_03.png");
        }
        else if (typeName == "item_skill_missile")
        {
            bg.sprite = Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/ico_bomb_04.png");
        }
        else if (typeName == "item_skill_nbomb")
        {
            bg.sprite = Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/ico_bomb_05.png");
        }
        else if (typeName == "item_skill_hbomb")
        {
            bg.sprite = Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/icon/ico_bomb_06.png");
        }
    }
}
