// Stands in for the engine's Camera (an orthographic projection over the screen or its target texture) and Canvas (sorting only).
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        [SerializeField]
        float m_OrthographicSize = 5f;
        [SerializeField]
        RenderTexture m_TargetTexture;

        public float orthographicSize
        {
            get { return m_OrthographicSize; }
            set { m_OrthographicSize = value; }
        }

        public RenderTexture targetTexture
        {
            get { return m_TargetTexture; }
            set { m_TargetTexture = value; }
        }

        // The first enabled camera tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (Camera camera in FindObjectsOfType<Camera>())
                {
                    if (camera.enabled && camera.gameObject.CompareTag("MainCamera"))
                        return camera;
                }
                return null;
            }
        }

        // Pixels from the bottom-left of the screen (or target texture); z is the distance in front of the camera.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            float w = m_TargetTexture != null ? m_TargetTexture.width : Screen.width;
            float h = m_TargetTexture != null ? m_TargetTexture.height : Screen.height;
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float halfHeight = m_OrthographicSize;
            float halfWidth = halfHeight * w / h;
            return new Vector3((local.x / halfWidth + 1f) * 0.5f * w, (local.y / halfHeight + 1f) * 0.5f * h, local.z);
        }
    }

    public class Canvas : Behaviour
    {
        [SerializeField]
        int m_SortingOrder;

        public int sortingOrder
        {
            get { return m_SortingOrder; }
            set { m_SortingOrder = value; }
        }
    }
}
