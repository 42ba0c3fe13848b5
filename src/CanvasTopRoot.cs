/*
 * Scene component holding the top canvas's layer nodes, camera and a raw image; AlertDialog finds
 * its dialog under TopUIRoot through Get().
 */
using NorvaBex.GameClient;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// UI根节点
/// </summary>
public class CanvasTopRoot : MB_Singleton<CanvasTopRoot>
{
    public CanvasNode UIRoot;
    public CanvasNode BGUIRoot;
    public CanvasNode BottomUIRoot;
    public CanvasNode PopUIRoot;
    public CanvasNode DialogUIRoot;
    public CanvasNode TopUIRoot;
    public Camera UICamera;
    public RawImage m_RawImage;
    private void Awake()
    {
        SetInstance(this);
    }
}
