// 网络记录, 列在NetworkGenList中供Lua使用
public class Record
{
}
