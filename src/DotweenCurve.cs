// 缓动曲线组件, 列在AppRootGenList中供Lua使用
public class DotweenCurve : UnityEngine.MonoBehaviour
{
}
