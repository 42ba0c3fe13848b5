/*
 * Exposes the node's transform as a RectTransform, or null otherwise.
 */
using UnityEngine;

/// <summary>
/// UI层的根节点
/// </summary>
public class CanvasNode : MonoBehaviour
{
    public RectTransform rectTransform
    {
        get { return transform as RectTransform; }
    }
}
