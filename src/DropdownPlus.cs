// 下拉框组件, 列在AppRootGenList中供Lua使用
namespace UnityEngine.UI
{
    /// <summary>
    /// An empty MonoBehaviour that only supplies the DropdownPlus component type.
    /// </summary>
    public class DropdownPlus : MonoBehaviour
    {
    }
}
