// Stands in for UnityEngine.LayerMask: a 32-bit layer mask and the project's layer names ("Default" = 0, … "LayerN" = N).
using System;

namespace UnityEngine
{
    [Serializable]
    public struct LayerMask
    {
        [SerializeField] int m_Mask;

        static readonly string[] s_Builtin = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI" };

        public int value { get { return m_Mask; } set { m_Mask = value; } }

        public static implicit operator LayerMask(int v) { return new LayerMask { m_Mask = v }; }

        public static string LayerToName(int layer)
        {
            if (layer < 0 || layer > 31) return "";
            // A layer with no built-in name comes back as "Layer" plus its number here, so 8 gives
            // "Layer8"; Unity returns an empty string for a layer the project does not name, so
            // NameToLayer and GetMask accept these names only in this stub.
            return layer < s_Builtin.Length && s_Builtin[layer] != null ? s_Builtin[layer] : "Layer" + layer;
        }

        public static int NameToLayer(string name)
        {
            for (int i = 0; i < 32; i++)
                if (LayerToName(i) == name) return i;
            return -1;
        }

        public static int GetMask(params string[] names)
        {
            int m = 0;
            foreach (string n in names)
            {
                int l = NameToLayer(n);
                if (l != -1) m |= 1 << l;
            }
            return m;
        }
    }
}
