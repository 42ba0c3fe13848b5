/*
 * Shows a pooled score popup at a fish's position. SetInfo chooses the text by seat, resets
 * position and scale and starts Play. Play chains a grow tween and a rise tween. When the rise
 * ends, PlayOver schedules a return to FishScoreMgr. OnDespawned clears that pending state before
 * the object is reused.
 */
using DG.Tweening;
using PathologicalGames;
using UnityEngine;
using UnityEngine.UI;

namespace NorvaBex.GameClient.Fish
{
    /// <summary>
    /// Pooled score popup for a catch. It grows from half size to full size, then drifts up 30
    /// units and despawns itself.
    /// </summary>
    public class FishScore : MonoBehaviour
    {
        public Text scoreText;
        public Text scoreTextOther;
        public GameObject add;
        public GameObject baoji;
        public RectTransform rectTransform;
        public Font[] fonts;
        
        Tween tween1;
        Tween tween2;
        Sequence sequence;

        public void SetInfo(int seatId, Vector3 pos, long score, bool isBaoji)
        {
            // The local player's seat gets scoreText and the add marker, and every other seat gets
            // scoreTextOther without the marker.
            if (seatId == NetObjMgr.Instance.GetMainRole().GetShort("SeatID"))
            {
                scoreTextOther.gameObject.SetActive(false);
                scoreText.gameObject.SetActive(true);
                scoreText.text = score.ToString();
                add.SetActive(true);
            }
            else
            {
                scoreTextOther.gameObject.SetActive(true);
                scoreText.gameObject.SetActive(false);
                scoreTextOther.text = score.ToString();
                add.SetActive(false);
            }
            rectTransform.anchoredPosition = new Vector2(pos.x, pos.y);
            // Starting at half size gives tween1 room to grow the popup back to full size.
            rectTransform.localScale = new Vector3(1, 1, 1) * 0.5f;
            baoji.SetActive(isBaoji);
            Play(pos.y);
        }

        void Play(float beginPos)
        {
            tween1 = transform.DOScale(Vector3.one, 0.4f);
            // The rise is relative to the start: a popup placed at y 100 ends at y 130.
            tween2 = rectTransform.DOAnchorPosY(beginPos + 30, 1).OnComplete(PlayOver);

            // Both tweens go into one sequence, so the rise starts only after the 0.4 s grow. The
            // run lasts 1.4 s, and the popup despawns about 0.1 s later.
            sequence = DOTween.Sequence();
            sequence.Append(tween1);
            sequence.Append(tween2);
        }

        void PlayOver()
        {
            // The method is invoked by its string name, so renaming DespawnScore breaks this call.
            Invoke("DespawnScore", 0.1f);
        }

        public void DespawnScore()
        {
            FishScoreMgr.Get().DespawnFishScore(this);
        }

        void OnDespawned()
        {
            // When the pool despawns this object, the tweens are killed without completing, so
            // PlayOver cannot fire, and any queued DespawnScore is cancelled.
            tween1.Kill(false);
            tween2.Kill(false);
            CancelInvoke("DespawnScore");
        }

    }
}
