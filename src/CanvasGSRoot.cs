/*
 * Scene component holding layered canvas nodes, a UI camera and a blur effect; AlertDialog reaches
 * it through Get() to toggle gaussianBlur.
 */
using NorvaBex.GameClient;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// UI根节点
/// </summary>
public class CanvasGSRoot : MB_Singleton<CanvasGSRoot>
{
    public CanvasNode BGUIRoot;
    public CanvasNode BottomUIRoot;
    public CanvasNode PopUIRoot;
    public CanvasNode DialogUIRoot;
    public CanvasNode TopUIRoot;
    public Camera UICamera;
    public GaussianBlur gaussianBlur;
    private void Awake()
    {
        SetInstance(this);
    }
    private void Start()
    {
    }
}
