// Stand-in for the Unity engine (UnityEngine.Material, Shader): a material is a store of named shader properties; nothing is drawn.
using System.Collections.Generic;
using System.Collections.Immutable;

namespace UnityEngine
{
    public class Shader : Object
    {
        private static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        private static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();

        // Every name finds a shader here (the same object each time): no shader is ever compiled.
        public static Shader Find(string name)
        {
            lock (shaders)
            {
                if (!shaders.TryGetValue(name, out Shader s))
                {
                    s = new Shader { name = name };
                    shaders[name] = s;
                }
                return s;
            }
        }

        public static int PropertyToID(string name)
        {
            lock (ids)
            {
                if (!ids.TryGetValue(name, out int id))
                {
                    id = ids.Count + 1;
                    ids[name] = id;
                }
                return id;
            }
        }
    }

    // Properties live in immutable collections, so a copy made by cloning the object never shares later changes.
    // Ints are stored as floats and colours as vectors, as the engine does (SetInt then GetFloat reads it back).
    public class Material : Object
    {
        private ImmutableDictionary<int, object> props = ImmutableDictionary<int, object>.Empty;
        private ImmutableHashSet<string> keywords = ImmutableHashSet<string>.Empty;

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Material(Material source)
        {
            shader = source.shader;
            props = source.props;
            keywords = source.keywords;
            name = source.name;
        }

        public Shader shader { get; set; }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        private void Set(int id, object value) => props = props.SetItem(id, value);
        private T Get<T>(int id) => props.TryGetValue(id, out object v) && v is T t ? t : default;

        public void SetFloat(int nameID, float value) => Set(nameID, value);
        public void SetFloat(string name, float value) => Set(Shader.PropertyToID(name), value);
        public float GetFloat(int nameID) => Get<float>(nameID);

        public void SetInt(int nameID, int value) => Set(nameID, (float)value);
        public void SetInt(string name, int value) => SetInt(Shader.PropertyToID(name), value);

        public void SetVector(int nameID, Vector4 value) => Set(nameID, value);
        public void SetVector(string name, Vector4 value) => Set(Shader.PropertyToID(name), value);

        public void SetColor(int nameID, Color value) => Set(nameID, (Vector4)value);
        public void SetColor(string name, Color value) => SetColor(Shader.PropertyToID(name), value);
        public Color GetColor(int nameID) => Get<Vector4>(nameID);
        public Color GetColor(string name) => GetColor(Shader.PropertyToID(name));

        public void SetTexture(string name, Texture value) => Set(Shader.PropertyToID(name), value);

        public void SetBuffer(int nameID, ComputeBuffer value) => Set(nameID, value);
        public void SetBuffer(string name, ComputeBuffer value) => Set(Shader.PropertyToID(name), value);

        public void SetVectorArray(string name, Vector4[] values) => Set(Shader.PropertyToID(name), values.Clone());

        public void EnableKeyword(string keyword) => keywords = keywords.Add(keyword);
        public void DisableKeyword(string keyword) => keywords = keywords.Remove(keyword);
    }
}
