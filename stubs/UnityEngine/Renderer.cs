// Stand-in for UnityEngine.Renderer, MeshRenderer, MeshFilter, Mesh, Material and TextMesh: nothing
// is drawn; they hold what the game gives them. A renderer starts with a default material, and its
// `material` getter makes the renderer its own copy on first use, as Unity does.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material shared = new Material { name = "Default-Material" };
        [NonSerialized] bool ownCopy;

        public Material sharedMaterial { get { return shared; } }

        public Material material
        {
            get
            {
                if (!ownCopy && shared != null)
                {
                    shared = shared.Copy();
                    ownCopy = true;
                }
                return shared;
            }
            set
            {
                shared = value;
                ownCopy = false;
            }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public sealed class MeshFilter : Component
    {
        public Mesh mesh { get; set; }
    }

    public sealed class Mesh : Object
    {
    }

    public class Material : Object
    {
        Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public int renderQueue { get; set; }

        public Texture GetTexture(string propertyName)
        {
            Texture texture;
            return textures.TryGetValue(propertyName, out texture) ? texture : null;
        }

        public void SetTexture(string propertyName, Texture texture) { textures[propertyName] = texture; }
        public void SetColor(string propertyName, Color color) { colors[propertyName] = color; }

        internal Material Copy()
        {
            Material copy = new Material { name = name + " (Instance)", renderQueue = renderQueue };
            copy.textures = new Dictionary<string, Texture>(textures);
            copy.colors = new Dictionary<string, Color>(colors);
            return copy;
        }
    }

    public sealed class TextMesh : Component
    {
        public string text { get; set; }
    }
}
