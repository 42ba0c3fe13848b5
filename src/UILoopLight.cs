/*
 * Blinks the child Image components in two alternating groups. Even-indexed images show while the
 * odd ones hide, then the reverse, switching every 0.4 seconds.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class UILoopLight : MonoBehaviour {

    Image[] m_uiSprite;
    void Awake()
    {
        // Collected once; GetComponentsInChildren includes this object's own Image and skips
        // children that are inactive at this point.
        m_uiSprite = transform.GetComponentsInChildren<Image>();
    }

    void OnEnable()
    {
        // A new loop is started on every enable.
        StartCoroutine(LoopLight());
    }

    IEnumerator LoopLight()
    {
        while (true)
        {
            Utilss.ForEach(m_uiSprite.Length, s =>
            {
                Utilss.SetActive(m_uiSprite[s], s % 2 == 0);
            });
            yield return new WaitForSeconds(0.4f);
            Utilss.ForEach(m_uiSprite.Length, s =>
            {
                Utilss.SetActive(m_uiSprite[s], s % 2 == 1);
            });
            yield return new WaitForSeconds(0.4f);
        }
    }
}
