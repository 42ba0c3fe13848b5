// Stands in for the engine's render assets (Texture, Texture2D, RenderTexture, Sprite, Material, Shader, Font): plain holders of their settings.
namespace UnityEngine
{
    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class RenderTexture : Texture
    {
        bool created;

        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
            this.depth = depth;
        }

        // Takes over the size and depth of the given texture.
        public RenderTexture(RenderTexture textureToCopy) : this(textureToCopy.width, textureToCopy.height, textureToCopy.depth)
        {
        }

        public int depth { get; set; }

        /// <summary>
        /// Only sets a flag and returns true; Unity also allocates the texture on the GPU.
        /// </summary>
        public bool Create()
        {
            created = true;
            return created;
        }

        public void Release()
        {
            created = false;
        }
    }

    public sealed class Sprite : Object
    {
        internal Sprite()
        {
        }
    }

    public class Shader : Object
    {
    }

    public class Material : Object
    {
        public Material(Shader shader)
        {
            this.shader = shader;
            color = Color.white;
        }

        /// <summary>
        /// Copies just the shader, color and name; Unity copies every property of the source.
        /// </summary>
        public Material(Material source)
        {
            shader = source.shader;
            color = source.color;
            name = source.name;
        }

        public Shader shader { get; set; }
        public Color color { get; set; }
    }

    public class Font : Object
    {
    }
}
