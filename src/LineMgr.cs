/*
 * Draws the lock line for one screen position: it rotates a sprite set at the cannon mouth and
 * stretches it to the target.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 锁鱼时从炮口指向被锁的鱼的线, 屏幕位置1..4各一条
/// </summary>
public class LineMgr : MB_Singleton<LineMgr>
{
    // 按屏幕位置排; 每条线放在炮口, 图沿y轴长1个单位
    public List<SpriteRenderer> lines = new List<SpriteRenderer>();

    void Awake()
    {
        SetInstance(this, false);
    }

    public void SetLine(int index, Vector3 target, float angle, bool show, int fishOrder)
    {
        // index is 1-based (screen position 1..4), so lines needs four entries in that order.
        SpriteRenderer line = lines[index - 1];
        line.gameObject.SetActive(show);
        if (!show)
        {
            return;
        }
        Vector3 from = line.transform.position;
        line.transform.localEulerAngles = new Vector3(0, 0, angle);
        // Since the sprite is one unit long, a y scale of 3.5 reaches a target 3.5 units away.
        line.transform.localScale = new Vector3(1, Vector2.Distance(from, target), 1);
        // 画在被锁的鱼上面
        line.sortingOrder = fishOrder + 1;
    }
}
