// 自动滚动组件, 列在AppRootGenList中供Lua使用
public class AutoScro : UnityEngine.MonoBehaviour
{
}
