/*
 * Moves a bomb effect in local space from startPos to endPos while it shrinks to half size over 1
 * s. On arrival it may shake the scene, despawns itself, spawns an explosion at its world position
 * and asks FishMgr to apply the bomb's kills.
 */
using UnityEngine;
using DG.Tweening;

namespace NorvaBex.GameClient.Fish
{
    public class HeDanEffect : Effect
    {
        public void InitAction(int seatid, Vector3 startPos, Vector3 endPos,float moveTime,OnUseBomb onUseBomb)
        {
            GetComponent<Transform>().localPosition = startPos;
            GetComponent<Transform>().localScale = new Vector3(1f, 1f, 1f);

            GetComponent<Transform>().DOScale(new Vector3(0.5f, 0.5f, 0.5f), 1);
            GetComponent<Transform>().DOLocalMove(endPos, moveTime).OnComplete(() =>
            {
                // This seatid is one higher than the main role's SeatID, so a role in seat 0
                // matches a seatid of 1.
                if (seatid == NetObjMgr.Instance.GetMainRole().GetShort("SeatID") + 1)
                {
                    GlobalCSharpCallLua.Get().ShakeScene("big");
                }
                EffectMgr.Get().DespawnEffect(transform);
                Vector3 pos = transform.position;
                EffectMgr.Get().CreateEffect(pos, EffectType.EFFECT_HEDAN_BOM);

                var mgr = FishMgr.Get();
                // The kill step is skipped when there is no callback or no fish manager.
                if (onUseBomb != null && mgr != null)
                {
                    mgr.FishDieByBomb(onUseBomb);
                }
            });
        }
    }
}
