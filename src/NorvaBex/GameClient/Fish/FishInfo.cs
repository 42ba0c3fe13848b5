/*
 * Plain data types for fish and their paths. FishInfo is filled in only through its constructor.
 * The serializable classes mirror path files: PathPointInfo maps a name to a PathPointData whose
 * PointInfo array traces one route. PathFormationInfo holds formations whose subs each carry their
 * own timing, fish list and PointInfo route. GroupInfo maps a key to a GroupData with an index, a
 * count and its own points.
 */
using System.Collections.Generic;
using UnityEngine;

namespace NorvaBex.GameClient.Fish
{
    public class FishInfo
    {
        public string name;//资源名称
        public FishType contactFishType;//组合鱼类型 (0=空，1=个体，2=海龟组合)
        public int groupIndex;//组合鱼id
        public int belongType;//鱼种类
        public int sortLayer;//鱼层级
        public int rate;//基础倍率
        private Vector2 scale;//缩放比
        public Vector2 limit;//统一大小规格(宽，高
        public float speed;//移动速度
        public string attackAudio;//攻击音效
        public string dieAudio;//死亡音效
        public string comePrefab;//来之前的贴图
        public float outScreenOffset;//超出屏幕自动消失的距离偏移（边界区域）

        /// <summary>
        /// The last four parameters are optional and default to empty audio and prefab names and a
        /// zero off-screen offset, so only name, type, group, kind, layer, rate, size limit and
        /// speed are required.
        /// </summary>
        public FishInfo(string name, FishType contactFishType, int groupIndex, int belongType, int sortLayer, int rate, Vector2 limit, float speed, string attackAudio = "", string dieAudio = "", string comePrefab = "", float outScreenOffset = 0)
        {
            this.name = name;
            this.contactFishType = contactFishType;
            this.groupIndex = groupIndex;
            this.belongType = belongType;
            this.sortLayer = sortLayer;
            this.rate = rate;
            this.limit = limit;
            this.speed = speed;
            this.attackAudio = attackAudio;
            this.dieAudio = dieAudio;
            this.comePrefab = comePrefab;
            this.outScreenOffset = outScreenOffset;
        }
    }

    /// <summary>
    /// Marked serializable so that path data loaded from a file can be turned into objects of this
    /// shape.
    /// </summary>
    [System.Serializable]
    public class PathPointInfo
    {
        public string file;//文件 
        public string description;//描述
        public string createDate;//创建时间
        public string modeXYZ;//坐标模式 (3d ? "XYZ" : "XY")
        public int count;//数量
        public Dictionary<string, PathPointData> data;//数据对象名称；点数据
    }

    [System.Serializable]
    public class PathPointData
    {
        public string name;//匹配id
        public int count;//点位数量
        public float length;//长度
        public float rotationZ;//旋转角度
        public PointInfo[] points;//路线数据
    }

    [System.Serializable]
    public class PointInfo
    {
        /// <summary>
        /// Which array a reader uses depends on type: a type 0 point fills point with up to three
        /// coordinates, and a type 1 point fills control instead.
        /// </summary>
        public int type;//位置点类型 (0=Vertex坐标点，1=Controller控制点)
        public float[] point;//点 (type为0时有该数据，[0]=x坐标，[1]=y坐标，[2]=z坐标)
        public float[][] control;//控制点 (type为1时有该数据，[0]=x左控制点，[1]=x右控制点，[2]=y左控制点，[3]=y右控制点，[4]=z左控制点，[5]=z右控制点)
    }

    /// <summary>
    /// 组合路线
    /// </summary>
    [System.Serializable]
    public class PathFormationInfo
    {
        public string file;//文件 
        public string description;//描述
        public string createData;//创建时间
        public int count;//数量
        public PathFormationData[] data;//数据对象名称；点数据
    }

    [System.Serializable]
    public class PathFormationData
    {
        public string id;//匹配id
        public string description;//描述
        /// <summary>
        /// randomList lists fish used for random spawns, while each sub's fishes array names the
        /// fish for that group.
        /// </summary>
        public int[] randomList;//创建随机鱼列表
        public int fishCount;//鱼总数量
        public int[] combines;//每个组对应的fish数量
        public float totalTime;//总耗时 
        public int subCount;//组数
        public PathFormationSub[] subs;//子路径
    }

    [System.Serializable]
    public class PathFormationSub
    {
        public float delay;//延迟渐入时间   
        public int fishCount;//该组鱼数量
        public float interval;//每一尾鱼间隔时间
        public int[] fishes;//鱼
        public float lifetime;//存在路径时间
        public float moveSpeed;//移动速度
        public float moveStartDelay;//开始移动延时
        public string description;//描述
        public float rotationZ;//旋转角度
        public PointInfo[] points;//路线节点数据
        /// <summary>
        /// Unlike the other fields of a sub, this is a running count that changes while the
        /// formation plays, not fixed path data.
        /// </summary>
        public int pastFishCount;//已经来了的鱼数量
    }

    [System.Serializable]
    public class GroupInfo
    {
        /// <summary>
        /// Each key maps to one GroupData that carries its own index, count and route points.
        /// </summary>
        public Dictionary<string, GroupData> data;
    }

    [System.Serializable]
    public class GroupData
    {
        public int index;
        public int count;
        public PointInfo[] points;
    }
}
