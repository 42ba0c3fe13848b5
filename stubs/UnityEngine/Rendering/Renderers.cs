// Stands in for the engine's renderers (Renderer, SpriteRenderer, MeshRenderer, SkinnedMeshRenderer, TrailRenderer): plain holders of what is set on them.
using System;

namespace UnityEngine
{
    public class Renderer : Component
    {
        [SerializeField]
        int m_SortingOrder;
        [SerializeField]
        Material m_Material;
        [NonSerialized]
        bool ownMaterial;

        public int sortingOrder
        {
            get { return m_SortingOrder; }
            set { m_SortingOrder = value; }
        }

        // The first access gives this renderer its own copy of the shared material, so changing it leaves other renderers alone.
        public Material material
        {
            get
            {
                if (!ownMaterial)
                {
                    m_Material = m_Material != null ? new Material(m_Material) : new Material((Shader)null);
                    ownMaterial = true;
                }
                return m_Material;
            }
        }
    }

    public class SpriteRenderer : Renderer
    {
        [SerializeField]
        Sprite m_Sprite;
        [SerializeField]
        Color m_Color = Color.white;

        public Sprite sprite
        {
            get { return m_Sprite; }
            set { m_Sprite = value; }
        }

        public Color color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public class TrailRenderer : Renderer
    {
        // No trail points are kept, so there is nothing to clear.
        public void Clear()
        {
        }
    }
}
