/*
 * Shows a prize banner. SetInfo plays a sound, shows one title, resets layout and starts
 * ShowScore. ShowScore counts the shown score up to the target in random steps, hides the text,
 * then hands the banner back to PrizeFontMgr. OnDisable stops the count if the object is turned
 * off early.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace NorvaBex.GameClient.Fish
{
    public class PrizeFont : MonoBehaviour
    {
        public List<GameObject> titles = new List<GameObject>();

        public RectTransform rectTransform;
        public Text scoreText;
        private long targetScore;
        private long curScore;

        private Coroutine showScoreIE;

        public void SetInfo(int bet, bool hasBoss, long score)
        {
            GlobalCSharpCallLua.Get().playAudio("prizeFont");
            for (int i = 0; i < titles.Count; i++)
            {
                titles[i].SetActive(false);
            }
            // The titles list needs at least three entries. Boss takes priority, then a bet above
            // 200, then title 0.
            if (hasBoss)
            {
                titles[2].gameObject.SetActive(true);
            }
            else if (bet > 200)
            {
                titles[1].gameObject.SetActive(true);
            }
            else
            {
                titles[0].gameObject.SetActive(true);
            }
            gameObject.SetActive(true);
            rectTransform.anchoredPosition = new Vector2(0, 0);
            transform.localScale = new Vector3(0.7f, 0.7f, 1);
            targetScore = score;
            // The count starts at a random 20 to 30 percent of the target: a score of 1000 starts
            // between 200 and 300. A score of 0 starts at 0, so the loop below is skipped.
            curScore = (long)Random.Range(Mathf.Ceil(targetScore * 0.2f), Mathf.Ceil(targetScore * 0.3f));
            scoreText.gameObject.SetActive(true);
            scoreText.text = curScore.ToString();
            showScoreIE = StartCoroutine(ShowScore());
        }

        private IEnumerator ShowScore()
        {
            // Each 0.3 s step adds another 20 to 30 percent, clamped to the target. For 1000, the
            // count finishes in about three or four steps.
            while (curScore < targetScore)
            {
                yield return new WaitForSeconds(0.3f);
                long addNum = (long)Random.Range(Mathf.Ceil(targetScore * 0.2f), Mathf.Ceil(targetScore * 0.3f));
                curScore += addNum;
                if(curScore > targetScore)
                {
                    curScore = targetScore;
                }
                scoreText.text = curScore.ToString();
            }
            // The hide runs beside the 3 s wait, so the number vanishes 2.5 s after counting ends
            // and the banner despawns half a second later.
            StartCoroutine(HideScoreText());
            yield return new WaitForSeconds(3);
            PrizeFontMgr.Get().DespawnPrizeFont(this);
            yield return null;
        }

        private IEnumerator HideScoreText()
        {
            yield return new WaitForSeconds(2.5f);
            scoreText.gameObject.SetActive(false);
        }

        private void OnDisable()
        {
            if (showScoreIE != null)
            {
                StopCoroutine(showScoreIE);
                showScoreIE = null;
            }
        }
    }
}
