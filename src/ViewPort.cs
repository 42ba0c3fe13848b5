// 视口, 列在NetworkGenList中供Lua使用
public class ViewPort
{
}
