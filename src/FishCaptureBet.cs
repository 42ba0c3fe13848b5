/*
 * Plays a four-digit rolling counter that shows a bet value, then removes itself and runs a
 * callback. StartPlay resets each column's ten digit rows and splits the bet into thousands,
 * hundreds, tens and units. It sets each column's scroll length to its digit plus 10, 20, 30 or 40
 * rows, then raises the moving flag. Update scrolls the columns every frame until each has covered
 * its length. ShowScore then waits one second, despawns the object through FishActionMgr and
 * invokes the stored callback.
 */
using NorvaBex.GameClient;
using NorvaBex.GameClient.Fish;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FishCaptureBet : MonoBehaviour
{
    System.Action m_action;
    private Transform m_columns;
    private Transform[,] m_tfNumbers = new Transform[4, 10];
    private int[] m_number = new int[4];
    /// <summary>
    /// Pixel height of one digit row; ten rows span 1060 units, which is how far Update wraps a row
    /// back.
    /// </summary>
    private float m_rowHeight = 106;
    private float m_moveSpeed = 500f;
    private bool m_isMoveing;
    private bool allComplate = true;
    float moveTime = 0f;
    float[] delateMoves = new float[4];
    private int[] moveSteps = new int[4];//总移动步数
    private float[] moveDistances = new float[4];//总移动距离
    private float[] moveIntervalTimes = new float[4];//滚动间隔时间
    void Awake()
    {
        m_columns = transform.Find("UIFrame/BG_1/Group");
    }
    public void StartPlay(int bet, System.Action action = null)
    {
        m_action = action;
        for (int col = 0; col < m_columns.childCount; col++)
        {
            Transform column = m_columns.GetChild(col);
            for (int row = 0; row < column.childCount; row++)
            {
                Transform number = column.GetChild(row);
                // Row r starts at y = -r*106 and shows the text r, so the digit 0 sits at y = 0
                // before every roll.
                number.localPosition = new Vector3(0, -row * m_rowHeight);
                number.Find("Text").GetComponent<Text>().text = row.ToString();
            }
        }
        // Bets of 9999 or more show as 9999, since the display has only four digits.
        if (bet >= 9999)
        {
            for (int i = 0; i < m_number.Length; i++)
            {
                m_number[i] = 9;
            }
        }
        else
        {
            int tempBet = bet;
            m_number[0] = tempBet / 1000;
            tempBet -= m_number[0] * 1000;
            m_number[1] = tempBet / 100;
            tempBet -= m_number[1] * 100;
            m_number[2] = tempBet / 10;
            tempBet -= m_number[2] * 10;
            m_number[3] = tempBet;
        }
        // Example: bet 1234 gives steps 11, 22, 33 and 44. Column 0 moves 11*106 = 1166 units,
        // carrying the row labelled 1 from -106 up to 1060, which wraps to 0. The extra full turns
        // make the columns stop from left to right.
        moveSteps[0] = m_number[0] + 10;
        moveSteps[1] = m_number[1] + 20;
        moveSteps[2] = m_number[2] + 30;
        moveSteps[3] = m_number[3] + 40;
        for (int i = 0; i < 4; i++)
        {
            moveDistances[i] = 0.0f;
        }
        m_isMoveing = true;
    }
    private void Update()
    {
        if (m_isMoveing)
        {
            moveTime += Time.deltaTime;
            for (int ii = 0; ii < 4; ii++)
            {
                delateMoves[ii] = 0.0f;
            }
            allComplate = true;
            // Indexes the four-element arrays, so Group must hold at most four columns.
            for (int col = 0; col < m_columns.childCount; col++)
            {
                float allDistance = moveSteps[col] * m_rowHeight - moveDistances[col];
                if (allDistance > 50f)
                {
                    allComplate = false;
                    // At normal frame rates 106*500*deltaTime is far above 50 (about 883 at 60
                    // fps), so each column effectively moves a fixed 50 units per frame.
                    float delateMove = m_rowHeight * Time.deltaTime * m_moveSpeed;
                    delateMoves[col] = delateMove > 50f ? 50f : delateMove;
                }
                else
                {
                    // On its last frame a column moves exactly the remainder, so it stops on a
                    // whole row; after that it moves zero.
                    delateMoves[col] = allDistance;
                }
                if (moveTime > moveIntervalTimes[col])
                {
                    moveDistances[col] += delateMoves[col];
                    Transform column = m_columns.GetChild(col);
                    for (int row = 0; row < column.childCount; row++)
                    {
                        Transform number = column.GetChild(row);
                        number.localPosition += new Vector3(0, delateMoves[col], 0);
                        // A row pushed above the top slot drops ten rows down, so the column keeps
                        // looping through its digits.
                        if (number.localPosition.y >= m_rowHeight)
                        {
                            number.localPosition -= new Vector3(0, m_rowHeight * 10.0f, 0);
                        }
                    }
                }
            }
            // Reached only when every column had 50 units or less left this frame, which means the
            // final remainders were just applied.
            if (allComplate)
            {
                m_isMoveing = false;
                moveTime = 0f;
                for (int i = 0; i < 4; i++)
                {
                    moveDistances[i] = 0.0f;
                }
                StartCoroutine(ShowScore());
            }
        }
    }
    IEnumerator ShowScore()
    {
        yield return new WaitForSeconds(1.0f);
        FishActionMgr.Get().Despawn(this.transform);
        if (m_action != null)
        {
            m_action();
        }
    }
}
