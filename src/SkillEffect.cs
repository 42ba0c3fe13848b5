/*
 * Positions a UI effect from world or scaled screen coordinates and destroys it 4 seconds after
 * Start.
 */
using UnityEngine;


public class SkillEffect : MonoBehaviour
{
    RectTransform rt;
    void Awake()
    {
        rt = this.transform.GetComponent<RectTransform>();
    }
    void Start()
    {
        Invoke("DelayDestroy", 4);
    }

    public void SetPos(Vector3 pos)
    {
        var screenPos = Camera.main.WorldToScreenPoint(pos);
        rt.anchoredPosition = new Vector2(screenPos.x, screenPos.y);

    }
    public void SetUIPos(Vector3 pos)
    {
        // Example: canvas height 1080 on a 540-pixel screen gives 2, so (100, 50) becomes (200,
        // 100).
        float proportion = ResolutionMgr.Get().canvasHeight / Screen.height;
        pos.x = pos.x * proportion;
        pos.y = pos.y * proportion;
        rt.anchoredPosition = new Vector2(pos.x, pos.y);
    }
    void DelayDestroy()
    {
        Destroy(this.gameObject);
    }
}
