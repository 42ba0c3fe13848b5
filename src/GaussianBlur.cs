using UnityEngine;

/// <summary>
/// 对话框背后的高斯模糊, 启用时模糊UI相机的画面(画面由引擎绘制)
/// </summary>
public class GaussianBlur : MonoBehaviour
{
}
