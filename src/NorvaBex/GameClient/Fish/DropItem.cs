/*
 * Flies one pooled drop item (a coin, or another item with an optional count) from where it
 * appears to a seat's gun position, then hands it back to DropItemMgr. SetInfo plays the appear
 * sound, loads the icon from itemPathes and, for non-coins, the count digits. It then picks the
 * target from a gun-position table indexed by the seat's slot and calls Play. Play builds one
 * DOTween Sequence; each tween added through AddTween is also kept in tweenList so OnDespawned can
 * kill them. The static sorting counter is shared by all instances, so each new numbered drop
 * draws above older ones.
 */
using DG.Tweening;
using Global;
using NorvaBex.GameClient.Fish;
using Google.Protobuf;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace NorvaBex.GameClient.Fish
{
/// <summary>
///欢乐捕鱼掉落物体，金币和钻石
/// </summary>
public class DropItem : MonoBehaviour
{
    public SpriteRenderer iconSprite;
    public Animator ani;
    public AnimatorControllerParameter[] controllers;
    public GameObject nums;
    public GameObject num1;
    public GameObject num2;
    public GameObject num3;
    public GameObject num4;
    public GameObject bgLight;
    public GameObject chenghao;

    /// <summary>
    /// 炮台坐标 座位1
    /// </summary>
    public Vector3[] gunPoses1 = new Vector3[] { new Vector3(-3.9f, -3f, 0), new Vector3(3.9f, -3f, 0), new Vector3(3.9f, 3f, 0), new Vector3(-3.9f, 3f, 0) };
    public Vector3[] gunPoses2 = new Vector3[] { new Vector3(3.9f, 3f, 0), new Vector3(-3.9f, 3f, 0), new Vector3(-3.9f, -3f, 0), new Vector3(3.9f, -3f, 0) };
    /// <summary>
    /// Targets for non-coin items; the same four slots as gunPoses1, but with x at ±2.5 instead of
    /// ±3.9.
    /// </summary>
    public Vector3[] gunPoses3 = new Vector3[] { new Vector3(-2.5f, -3f, 0), new Vector3(2.5f, -3f, 0), new Vector3(2.5f, 3f, 0), new Vector3(-2.5f, 3f, 0) };
    /// <summary>
    /// 总位移距离
    /// </summary>
    private float moveDistance;
    /// <summary>
    /// SetInfo sets both this field and itemType to the same value; only GetDropItemOrder reads
    /// this one.
    /// </summary>
    private int ItemType;
    /// <summary>
    /// 数字位置
    /// </summary>
    private Vector3[] numsPos = { new Vector3(0.27f, 0f, 0f), new Vector3(0.07f, 0f, 0f), new Vector3(-0.17f, 0f, 0f), new Vector3(-0.37f, 0f, 0f) };

    /// <summary>
    /// Counter for sorting layers shared by all drop items; GetDropItemOrder keeps it between 10000
    /// and 11000 so newer drops draw above older ones.
    /// </summary>
    private static int order = 10000;
    private int itemType = 1;

    /// <summary>
    /// Holds every tween passed through AddTween, so OnDespawned can kill them when the item goes
    /// back to the pool.
    /// </summary>
    private ArrayList tweenList;
    /// <summary>
    /// Rebuilt on each Play call; AddTween appends to whichever sequence is current.
    /// </summary>
    private Sequence sequence;


    /// <summary>
    /// Indexed by itemType - 1, and ".png" is appended when loading, so itemType must run from 1 to
    /// the length of this array.
    /// </summary>
    private static string[] itemPathes = new string[] {  "Assets/Art/ZZTextures/icon/icon_hall_zs",
                                                         "Assets/Art/ZZTextures/icon/icon_hall_zs",
                                                         "Assets/Art/ZZTextures/icon/icon_currency_voucher_00",
                                                         "Assets/Art/ZZTextures/icon/ico_skill_02",
                                                         "Assets/Art/ZZTextures/icon/ico_skill_03",
                                                         "Assets/Art/ZZTextures/icon/ico_bomb_02",
                                                         "Assets/Art/ZZTextures/icon/ico_BombDebris_02",
                                                         "Assets/Art/ZZTextures/icon/ico_BombDebris_03",
                                                         "Assets/Art/ZZTextures/icon/ico_BombDebris_04",
                                                         "Assets/Art/ZZTextures/icon/ico_BombDebris_05",
                                                         "",
                                                         "Assets/Art/ZZTextures/icon/item12",
                                                         "Assets/Art/ZZTextures/icon/ico_gemstone_02",
                                                         "Assets/Art/ZZTextures/icon/ico_gemstone_03",
                                                         "Assets/Art/ZZTextures/icon/ico_skill_05",
                                                         "Assets/Art/ZZTextures/icon/ico_gemstone_01",
                                                         "Assets/Art/ZZTextures/Mahjong/ico_mahjong_01",
                                                         "Assets/Art/ZZTextures/Mahjong/ico_mahjong_02",
                                                         "Assets/Art/ZZTextures/Mahjong/ico_mahjong_03",
                                                         "Assets/Art/ZZTextures/Mahjong/ico_mahjong_04",
                                                         "Assets/Art/ZZTextures/Mahjong/ico_mahjong_05",
                                                         "Assets/Art/ZZTextures/Mahjong/ico_mahjong_06",
                                                         "Assets/Art/ZZTextures/Mahjong/ico_mahjong_07",
                                                         "Assets/Art/ZZTextures/icon/ico_huolingshi_02",
                                                         "Assets/Art/ZZTextures/icon/ico_artillery_10_fragment",
                                                         "Assets/Art/ZZTextures/icon/ico_fish_ankangyu_fragment",
                                                         "Assets/Art/ZZTextures/icon/ico_fish_haimajiangjun_fragment",
                                                         "Assets/Art/ZZTextures/icon/ico_fish_zhuque_fragment",
                                                         "Assets/Art/ZZTextures/icon/ico_fish_chuanzhang_fragment",
                                                         "Assets/Art/ZZTextures/icon/ico_artillery_04_fragment",
                                                         "Assets/Art/ZZTextures/icon/ico_bomb_06",
                                                         "Assets/Art/ZZTextures/icon/ico_yuanjing_violet",
                                                         "Assets/Art/ZZTextures/icon/ico_yuanjing_red",
                                                         "Assets/Art/ZZTextures/icon/ico_yuanjing_yellow",
                                                         "Assets/Art/ZZTextures/icon/ico_bomb_03",
                                                         "Assets/Art/ZZTextures/icon/ico_bomb_04",
                                                         "Assets/Art/ZZTextures/icon/ico_bomb_05",
                                                         "Assets/Art/ZZTextures/icon/ico_bomb_06",
                                                         "Assets/Art/ZZTextures/icon/ico_dantoubi_2",
                                                         "Assets/Art/ZZTextures/icon/ico_skill_01",
                                                         "Assets/Art/ZZTextures/icon/ico_skill_04",
                                                         "Assets/Art/ZZTextures/icon/ico_skill_06"};

    /// <summary>
    /// Start runs once per instance, not on each reuse from the pool, so the tween list carries
    /// over between drops.
    /// </summary>
    void Start()
    {
        if (tweenList == null)
        {
            tweenList = new ArrayList();
        }
    }

    /// <summary>
    /// seatId selects both the target slot, through GunMgr's indexList, and the coin animation.
    /// yieldTime only adds a pause for coins; other items ignore it.
    /// </summary>
    public void SetInfo(int seatId, Vector3 beginPos, int itemType, int count = 0, float yieldTime = 0)
    {
        if (itemType == 1)
        {
            GlobalCSharpCallLua.Get().playAudio("goldicon_appear");
        }
        else
        {
            GlobalCSharpCallLua.Get().playAudio("diamondicon_appear");
        }
        ItemType = itemType;
        // The animator stays off for every item type except coins, which Play switches it back on
        // for; reused instances then start without stale animation.
        ani.enabled = false;
        this.itemType = itemType;
        // All four digits are hidden first, because SetCountTxt returns early for a zero count and
        // then leaves them untouched.
        num1.gameObject.SetActive(false);
        num2.gameObject.SetActive(false);
        num3.gameObject.SetActive(false);
        num4.gameObject.SetActive(false);
        // itemType 1 reads itemPathes[0]; an itemType of 0 or past the table's end throws here.
        iconSprite.sprite = Context.Game.Loader.LoadAsset<Sprite>(itemPathes[itemType - 1] + ".png", false);
        if (itemType != 1)
        {
            SetCountTxt(count, iconSprite);
        }
        else
        {
            chenghao.SetActive(false);
        }
        Vector3 gunPose = Vector3.zero;
        if (itemType == 1)
        {
            // indexList values are 1-based slots, and the tables have four entries, so a value of
            // 2 sends a coin to (3.9, -3, 0).
            gunPose = gunPoses1[GunMgr.Get().indexList[seatId] - 1];
        }
        else
        {
            gunPose = gunPoses3[GunMgr.Get().indexList[seatId] - 1];
        }
        // The target is passed in world terms; Play sets transform.position to beginPos before any
        // tween starts.
        Play(seatId, beginPos, gunPose, yieldTime);
    }


    /// <summary>
    /// Splits count into up to four decimal digits, drawn most significant first from num1. The
    /// nums group is shifted so the number lines up with the icon. For example, 305 gives hundreds=3,
    /// tens=0, ones=5, and shows "3","0","5" at numsPos[2].
    /// </summary>
    private void SetCountTxt(int count, SpriteRenderer iconSprite)
    {
        if (count == 0)
        {
            return;
        }
        int thousands, hundreds, tens, ones;
        // Values of 10000 or more make thousands larger than 9, and the sprite path is then built
        // from a multi-digit number.
        thousands = count / 1000;
        hundreds = (count % 1000) / 100;
        tens = (count % 100) / 10;
        ones = (count % 10);

        // The icon gets a fresh order, and the digits take order + 1 to + 4. Since the counter
        // steps by 5, the next drop's icon still draws above all four digits.
        iconSprite.sortingOrder = GetDropItemOrder();
        chenghao.SetActive(true);
        chenghao.GetComponent<SpriteRenderer>().sortingOrder = iconSprite.sortingOrder + 1;

        // The branch follows the highest non-zero digit, so count 50 gives tens=5 and shows
        // "5","0" through num1 and num2, with the group at numsPos[1].
        if (thousands > 0)
        {
            // Four digits use the leftmost offset (x = -0.37) and one digit the rightmost (x =
            // 0.27), so wider numbers begin further left.
            nums.transform.localPosition = numsPos[3];
            num1.gameObject.SetActive(true);
            num1.GetComponent<SpriteRenderer>().sortingOrder = iconSprite.sortingOrder + 1;
            num1.GetComponent<SpriteRenderer>().sprite = Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/DropItem/text_VIP_" + thousands + ".png", false);

            num2.gameObject.SetActive(true);
            num2.GetComponent<SpriteRenderer>().sortingOrder = iconSprite.sortingOrder + 2;
            num2.GetComponent<SpriteRenderer>().sprite = Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/DropItem/text_VIP_" + hundreds + ".png", false);

            num3.gameObject.SetActive(true);
            num3.GetComponent<SpriteRenderer>().sortingOrder = iconSprite.sortingOrder + 3;
            num3.GetComponent<SpriteRenderer>().sprite = Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/DropItem/text_VIP_" + tens + ".png", false);

            num4.gameObject.SetActive(true);
            num4.GetComponent<SpriteRenderer>().sortingOrder = iconSprite.sortingOrder + 4;
            num4.GetComponent<SpriteRenderer>().sprite = Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/DropItem/text_VIP_" + ones + ".png", false);
        }
        else if (hundreds > 0)
        {
            nums.transform.localPosition = numsPos[2];

            num1.gameObject.SetActive(true);
            num1.GetComponent<SpriteRenderer>().sortingOrder = iconSprite.sortingOrder + 1;
            num1.GetComponent<SpriteRenderer>().sprite = Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/DropItem/text_VIP_" + hundreds + ".png", false);

            num2.gameObject.SetActive(true);
            num2.GetComponent<SpriteRenderer>().sortingOrder = iconSprite.sortingOrder + 2;
            num2.GetComponent<SpriteRenderer>().sprite = Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/DropItem/text_VIP_" + tens + ".png", false);

            num3.gameObject.SetActive(true);
            num3.GetComponent<SpriteRenderer>().sortingOrder = iconSprite.sortingOrder + 3;
            num3.GetComponent<SpriteRenderer>().sprite = Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/DropItem/text_VIP_" + ones + ".png", false);

            num4.gameObject.SetActive(false);
        }
        else if (tens > 0)
        {
            nums.transform.localPosition = numsPos[1];

            num1.gameObject.SetActive(true);
            num1.GetComponent<SpriteRenderer>().sortingOrder = iconSprite.sortingOrder + 1;
            num1.GetComponent<SpriteRenderer>().sprite = Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/DropItem/text_VIP_" + tens + ".png", false);

            num2.gameObject.SetActive(true);
            num2.GetComponent<SpriteRenderer>().sortingOrder = iconSprite.sortingOrder + 2;
            num2.GetComponent<SpriteRenderer>().sprite = Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/DropItem/text_VIP_" + ones + ".png", false);

            num3.gameObject.SetActive(false);

            num4.gameObject.SetActive(false);
        }
        else if (ones > 0)
        {
            nums.transform.localPosition = numsPos[0];

            num1.gameObject.SetActive(true);
            num1.GetComponent<SpriteRenderer>().sortingOrder = iconSprite.sortingOrder + 1;
            num1.GetComponent<SpriteRenderer>().sprite = Context.Game.Loader.LoadAsset<Sprite>("Assets/Art/ZZTextures/DropItem/text_VIP_" + ones + ".png", false);

            num2.gameObject.SetActive(false);

            num3.gameObject.SetActive(false);

            num4.gameObject.SetActive(false);
        }
    }


    private void Play(int seatId, Vector3 begin, Vector3 over, float yieldTime = 0)
    {
        if (itemType == 1)
        {//金币
            // Compares against the local player's "SeatID" property, read with a default of 0.
            if (seatId == NetObjMgr.Instance.GetMainRole().GetShort("SeatID", 0))
            {//是自己
                // The coin_2 trigger is cleared for the local seat and set for other seats, so the
                // animator can take a different path for each.
                ani.ResetTrigger("coin_2");
            }
            else
            {
                ani.SetTrigger("coin_2");
            }
            ani.enabled = true;
            // Coins are drawn at 0.6 scale and turned -90° on z. Their digits are 0.4, a scale
            // reset on every reuse because an earlier drop may have left another.
            transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
            transform.Find("Nums/num1").transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
            transform.Find("Nums/num2").transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
            transform.Find("Nums/num3").transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
            transform.Find("Nums/num4").transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
            transform.localEulerAngles = new Vector3(0, 0, -90);
            if (bgLight.activeInHierarchy)
            {
                bgLight.SetActive(false);
            }
        }
        else if (itemType == 2 || itemType == 3)
        {//钻石或券
            // Types 2 and 3 use a smaller root (0.5) and smaller digits (0.3), and turn bgLight
            // on. Every other branch turns bgLight off, so a reused item never keeps it.
            transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
            transform.Find("Nums/num1").transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
            transform.Find("Nums/num2").transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
            transform.Find("Nums/num3").transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
            transform.Find("Nums/num4").transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
            transform.localEulerAngles = Vector3.zero;
            if (!bgLight.activeInHierarchy)
            {
                bgLight.SetActive(true);
            }
        }
        else
        {//其他

            transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
            transform.Find("Nums/num1").transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
            transform.Find("Nums/num2").transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
            transform.Find("Nums/num3").transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
            transform.Find("Nums/num4").transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
            transform.localEulerAngles = Vector3.zero;
            if (bgLight.activeInHierarchy)
            {
                bgLight.SetActive(false);
            }
        }
        transform.position = begin;
        Vector3 vDis = begin - over;
        int upOrDown = 0;

        // upOrDown makes the coin's bounce head toward the target: begin y=1 and target y=-3 give
        // vDis.y=4 > 0, so upOrDown=-1 and the first bob goes 0.8 down.
        if (vDis.y > 0)
        {
            upOrDown = -1;
        }
        else
        {
            upOrDown = 1;
        }

        // Kept in a field because PlayScale, which runs later as a callback, also sizes its
        // duration from it.
        moveDistance = Vector3.Distance(begin, over);

        Tween tween;
        sequence = DOTween.Sequence();

        if (itemType != 1)
        {
            // Non-coins grow to full size (0.75 for type 2) over 0.4 s, then hold still for 1 s by
            // moving to their own position. The hold's OnComplete starts PlayScale.
            float scale = 1;
            if (itemType == 2)
            {
                scale = 0.75f;
            }
            sequence.Append(transform.DOScale(scale, 0.4f));
            // These two tweens go into the sequence directly rather than through AddTween, so they
            // are not in tweenList.
            sequence.Append(transform.DOMove(begin, 1f).OnComplete(PlayScale));
        }
        else
        {
            // Random.Range with floats includes both ends, so the coin lands up to 2 units right
            // and up from where it spawned. This spreads coins that drop together.
            begin += new Vector3(UnityEngine.Random.Range(0, 2f), UnityEngine.Random.Range(0, 2f), 0);
            // Coin path: scatter in 0.5 s, bob 0.8 and return, bob 0.6 and return, and hold 0.3 s
            // (which ends in PlayScale). Then it waits yieldTime before the final flight.
            tween = transform.DOMove(begin, 0.5f);
            AddTween(tween);
            tween = transform.DOMove(begin + upOrDown * Vector3.up * 0.8f, 0.4f);
            AddTween(tween);
            tween = transform.DOMove(begin, 0.3f);
            AddTween(tween);
            tween = transform.DOMove(begin + upOrDown * Vector3.up * 0.6f, 0.2f);
            AddTween(tween);
            tween = transform.DOMove(begin, 0.2f);
            AddTween(tween);
            tween = transform.DOMove(begin, 0.3f).OnComplete(PlayScale);
            AddTween(tween);
            tween = transform.DOMove(begin, yieldTime);
            AddTween(tween);
        }
        // The linear ease keeps the speed constant, and the duration is 0.18 s per unit. From
        // (0,0) to (-3.9,-3) the distance is about 4.92, so the flight takes about 0.89 s and ends
        // in PlayOver.
        tween = transform.DOMove(over, 0.3f * moveDistance * 0.6f).SetEase(Ease.Linear).OnComplete(PlayOver);
        AddTween(tween);
    }

    private void AddTween(Tween tween)
    {
        // Created here as well, because SetInfo may run right after the object is instantiated,
        // before Unity has called Start.
        if (tweenList == null)
        {
            tweenList = new ArrayList();
        }
        tweenList.Add(tween);
        sequence.Append(tween);
    }

    private void PlayScale()
    {
        // Coins (1) and type 2 keep their size. Higher types shrink to 0.2 over 0.2 s per unit of
        // distance, so about 0.98 s for 4.92 units. This runs as a standalone tween while the
        // final flight plays.
        if (itemType > 2)
        {
            transform.DOScale(new Vector3(0.2f, 0.2f, 0.2f), 0.5f * moveDistance * 0.4f);
        }
    }

    private void PlayOver()
    {
        // Each type picks its sound here. Type 2 plays the "diamondicon_appear" clip, as SetInfo
        // does.
        if (itemType == 1)
        {
            GlobalCSharpCallLua.Get().playAudio("goldicon_disappear");
        }
        else
        {
            if (itemType == 2)
            {
                GlobalCSharpCallLua.Get().playAudio("diamondicon_appear");
            }
            else
            {
                GlobalCSharpCallLua.Get().playAudio("prop_disappear");
            }
        }
        // Runs as the last tween's callback, so the item returns to the manager only when it
        // reaches the gun.
        DropItemMgr.Get().DespawnDropItem(this);
    }

    private int GetDropItemOrder()
    {
        // Each call raises the shared counter by 5. Once it reaches 11000, the next call resets it
        // to 10000 for type 1 or 10001 otherwise, so 10995 → 11000 → 10001.
        if (order < 11000)
        {
            order += 5;
        }
        else
        {
            if (ItemType == 1)
            {
                order = 10000;
            }
            else
            {
                order = 10001;
            }
        }
        return order;
    }

    /// <summary>
    /// Kills each recorded tween and empties the list, so the next SetInfo starts without motion
    /// left over from the previous drop.
    /// </summary>
    void OnDespawned()
    {
        for (int i = 0; i < tweenList.Count; i++)
        {
            Tween tween = (Tween)tweenList[i];
            tween.Kill();
        }
        tweenList.Clear();
    }
}
}
