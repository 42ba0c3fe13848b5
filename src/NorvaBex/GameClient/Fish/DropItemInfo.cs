/*
 * Holds a dropped item's name and integer type, both set by the constructor.
 */
using JacksonDunstan.NativeCollections;

namespace NorvaBex.GameClient.Fish
{
    //掉落数据
    public class DropItemInfo
    {
        public string name;
        public int type;
        public DropItemInfo(string name, int type)
        {
            this.name = name;
            this.type = type;
        }
    }
}
