// Plain stand-in for the game engine, written for this project (draws nothing): assets. There is no
// art: a prefab is a blank placeholder GameObject holding the requested component, whose null
// serialized fields of engine-object types are filled with blank placeholders (recursively, to a
// depth bound); sprites, textures, materials and sounds are blank. Data assets (ScriptableObjects)
// and text assets come from plain files (JSON / text) where the project ships them: Resources looks in
// the folders named by $UNITY_STANDIN_RESOURCES, Resources.SearchPaths, ./Resources and the
// Resources folders under 001_Assets; an asset bundle is a zip archive whose entries are such files.
// A data asset file is a JSON object naming its class in "m_Script" with its serialized fields; a
// string in a field of an asset type names another asset of the same bundle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] m_bytes;

        public TextAsset() : this("") { }
        public TextAsset(string text) { RegisterOther(); m_bytes = Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(byte[] bytes, string name) { RegisterOther(); m_bytes = bytes ?? new byte[0]; m_name = name; }

        public string text
        {
            get
            {
                int skip = m_bytes.Length >= 3 && m_bytes[0] == 0xEF && m_bytes[1] == 0xBB && m_bytes[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_bytes, skip, m_bytes.Length - skip);
            }
        }

        public byte[] bytes { get { return m_bytes; } }
        public long dataSize { get { return m_bytes.Length; } }
        public override string ToString() { return text; }
    }

    /// <summary>Stand-in only: blank placeholder prefabs and assets (used by Resources, asset bundles and the start program).</summary>
    public static class Placeholders
    {
        /// <summary>How deep placeholder objects are made for the fields of placeholder objects.</summary>
        public static int MaxDepth = 4;

        static readonly Assembly s_engine = typeof(Object).Assembly;

        /// <summary>A prefab (not in the scene) named <paramref name="name"/> holding a component of the given type
        /// (or none for GameObject), its serialized fields filled with placeholders.</summary>
        /// <summary>At most this many placeholder objects are made for one prefab (beyond it fields stay null).</summary>
        public static int MaxObjectsPerPrefab = 400;

        [ThreadStatic] static int s_budget;
        [ThreadStatic] static int s_prefabDepth;

        public static GameObject Prefab(Type componentType, string name)
        {
            GameObject.s_buildingAsset++;
            if (s_prefabDepth++ == 0) s_budget = MaxObjectsPerPrefab;
            try
            {
                var go = new GameObject(name, typeof(RectTransform));
                go.m_placeholder = true;
                if (componentType != null && typeof(Component).IsAssignableFrom(componentType) && componentType != typeof(GameObject)
                    && !typeof(Transform).IsAssignableFrom(componentType))
                {
                    var c = AddFilled(go, componentType, 0);
                }
                return go;
            }
            finally { GameObject.s_buildingAsset--; s_prefabDepth--; }
        }

        /// <summary>Creates a scene object from a placeholder prefab (Awake/OnEnable run) and returns its component.</summary>
        public static T Spawn<T>(string name) where T : Component
        {
            var go = (GameObject)Object.Instantiate(Prefab(typeof(T), name));
            go.name = name;
            return go.GetComponent<T>();
        }

        /// <summary>Creates a scene object holding a placeholder of the given component type.</summary>
        public static GameObject Spawn(Type componentType, string name)
        {
            var go = (GameObject)Object.Instantiate(Prefab(componentType, name));
            go.name = name;
            return go;
        }

        /// <summary>What the game's prefabs hold in every component of a type (field values, the elements of its
        /// arrays), as the host registers it: run on each placeholder of the type once its fields are filled.</summary>
        public static readonly Dictionary<Type, Action<Component>> PrefabContents = new Dictionary<Type, Action<Component>>();

        /// <summary>A blank child of a placeholder component holding a filled placeholder of the given type.</summary>
        public static Component AddChild(Component owner, Type type, string name) { return (Component)MakeFor(type, name, owner, 1); }

        internal static Component AddFilled(GameObject go, Type type, int depth)
        {
            var concrete = Concrete(type);
            if (concrete == null) return null;
            var c = go.AddComponent(concrete);
            if (c != null) Fill(c, depth);
            if (c != null && PrefabContents.TryGetValue(concrete, out var contents)) contents(c);
            // The components its RequireComponent added are part of the prefab too.
            foreach (RequireComponent req in concrete.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var rt in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                    if (rt != null && !typeof(Transform).IsAssignableFrom(rt) && go.GetComponent(rt) is Component r && r != c) Fill(r, depth);
            return c;
        }

        /// <summary>A concrete type to stand for an abstract engine-object type (first non-abstract subclass found).</summary>
        static readonly Dictionary<Type, Type> s_concrete = new Dictionary<Type, Type>();

        internal static Type Concrete(Type type)
        {
            if (!type.IsAbstract && !type.IsInterface) return type;
            lock (s_concrete)
            {
                if (!s_concrete.TryGetValue(type, out var c)) s_concrete[type] = c = FindConcrete(type);
                return c;
            }
        }

        static Type FindConcrete(Type type)
        {
            if (type == typeof(Component) || type == typeof(Behaviour) || type == typeof(MonoBehaviour)) return null;
            foreach (var asm in new[] { s_engine, type.Assembly }.Concat(AppDomain.CurrentDomain.GetAssemblies()).Distinct())
            {
                Type[] types;
                try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(t => t != null).ToArray(); }
                var t = types.Where(x => type.IsAssignableFrom(x) && !x.IsAbstract && !x.IsInterface && !x.ContainsGenericParameters
                    && x.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                    .OrderBy(x => x.Name.Length).FirstOrDefault();
                if (t != null) return t;
            }
            return null;
        }

        static string FieldLabel(FieldInfo f)
        {
            var n = f.Name;
            if (n.StartsWith("<")) n = n.Substring(1, n.IndexOf('>') - 1);
            if (n.StartsWith("m_")) n = n.Substring(2);
            return n.TrimStart('_');
        }

        /// <summary>Fills the null serialized fields of a component, ScriptableObject or serializable object.</summary>
        internal static void Fill(object target, int depth, Component holder = null)
        {
            if (target == null) return;
            // A serializable object's references are made inside the component that holds it.
            var owner = target as Component ?? holder;
            bool engineType = target.GetType().Assembly == s_engine;
            foreach (var f in Cloner.SerializedFields(target.GetType()))
            {
                // The engine's own components: only their inspector fields, not their caches.
                if (f.DeclaringType.Assembly == s_engine && !f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
                var ft = f.FieldType;
                object cur = f.GetValue(target);
                if (cur is Object uo && !Object.IsNull(uo)) continue;
                if (cur != null && !(cur is Object))
                {
                    // Already made by the constructor: fill the inside of serializable objects.
                    if (!ft.IsValueType && !(cur is string) && !(cur is IEnumerable) && ft.IsDefined(typeof(SerializableAttribute), false) && depth < MaxDepth)
                        Fill(cur, depth + 1, owner);
                    continue;
                }
                object v = null;
                if (ft == typeof(string)) v = engineType ? null : "";
                else if (ft.IsArray) v = Array.CreateInstance(ft.GetElementType(), 0);
                else if (ft == typeof(List<GameObject>) && owner != null && !engineType && depth < MaxDepth)
                {
                    // A component's list of objects holds its template (the first) in a prefab: one blank child.
                    var first = MakeFor(typeof(GameObject), FieldLabel(f), owner, depth + 1);
                    v = first == null ? new List<GameObject>() : new List<GameObject> { (GameObject)first };
                }
                else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) v = Activator.CreateInstance(ft);
                else if (typeof(Object).IsAssignableFrom(ft))
                {
                    if (depth >= MaxDepth) continue;
                    if (engineType && !(typeof(Component).IsAssignableFrom(ft) || ft == typeof(GameObject))) continue;
                    // A toggle has no group unless its prefab gives it one.
                    if (f.DeclaringType.Assembly == s_engine && ft == typeof(UI.ToggleGroup)) continue;
                    v = MakeFor(ft, FieldLabel(f), owner, depth + 1);
                }
                else if (!ft.IsValueType && !ft.IsAbstract && !ft.IsInterface && !typeof(Delegate).IsAssignableFrom(ft)
                    && (ft.IsDefined(typeof(SerializableAttribute), false) || ft.Namespace == "UnityEngine.Events") && depth < MaxDepth)
                {
                    try { v = Activator.CreateInstance(ft, true); } catch { v = null; }
                    if (v != null && ft.Namespace != "UnityEngine.Events") Fill(v, depth + 1, owner);
                }
                if (v != null) f.SetValue(target, v);
            }
        }

        static Object MakeFor(Type ft, string label, Component owner, int depth)
        {
            if (s_prefabDepth > 0 && s_budget-- <= 0) return null;
            if (ft == typeof(GameObject) || typeof(Component).IsAssignableFrom(ft))
            {
                if (owner == null)
                {
                    // A reference from a data asset: a prefab of its own.
                    var pf = Prefab(ft == typeof(GameObject) ? null : ft, label);
                    return ft == typeof(GameObject) ? (Object)pf : pf.GetComponent(ft);
                }
                var child = new GameObject(label, typeof(RectTransform));
                child.m_placeholder = true;
                child.m_transform.SetParent(owner.transform, false);
                if (ft == typeof(GameObject)) return child;
                if (typeof(Transform).IsAssignableFrom(ft)) return child.m_transform;
                return AddFilled(child, ft, depth);
            }
            return Asset(ft, label, depth);
        }

        /// <summary>A blank asset of the given type (sprite, texture, material, sound, data asset...).</summary>
        public static Object Asset(Type t, string name) { return Asset(t, name, 0); }

        internal static Object Asset(Type t, string name, int depth)
        {
            if (t == typeof(Sprite)) return Sprite.Blank(name);
            if (t == typeof(Texture) || t == typeof(Texture2D)) return new Texture2D(2, 2) { name = name };
            if (t == typeof(Material)) return new Material(Shader.Find("Standard")) { name = name };
            if (t == typeof(Shader)) return Shader.Find(name);
            if (t == typeof(TextAsset)) return new TextAsset("") { name = name };
            if (t == typeof(Font)) return new Font(name);
            if (typeof(ScriptableObject).IsAssignableFrom(t))
            {
                var ct = Concrete(t);
                if (ct == null) return null;
                var so = ScriptableObject.CreateBlank(ct);
                so.m_name = name;
                if (depth < MaxDepth) Fill(so, depth);
                so.RunCreated();
                return so;
            }
            var concrete = Concrete(t);
            if (concrete == null || typeof(Component).IsAssignableFrom(concrete) || concrete == typeof(GameObject)) return null;
            try
            {
                var o = (Object)Activator.CreateInstance(concrete, true);
                o.m_name = name;
                return o;
            }
            catch { return null; }
        }

        /// <summary>Makes an asset of type t named name, from a file's bytes when there is one; link loads the
        /// asset that a string in a field of an asset type names (null: such fields are left as they are).</summary>
        internal static Object FromBytes(Type t, string name, byte[] data, Func<string, Type, Object> link = null)
        {
            if (t == typeof(Object)) t = LooksLikeText(data) ? typeof(TextAsset) : typeof(TextAsset);
            if (t == typeof(TextAsset)) return new TextAsset(data, name);
            if (typeof(ScriptableObject).IsAssignableFrom(t))
            {
                var ct = Concrete(t);
                if (ct == null) return null;
                var so = ScriptableObject.CreateBlank(ct);
                so.m_name = name;
                var outer = Json.Link;
                Json.Link = link;
                var json = Encoding.UTF8.GetString(data).TrimStart('\uFEFF');
                try { Json.Populate(json, so); }
                finally { Json.Link = outer; }
                Fill(so, 0);
                // A reference the file gives as null is null in the asset: no placeholder for it.
                foreach (var f in Cloner.SerializedFields(ct))
                    if (typeof(Object).IsAssignableFrom(f.FieldType) && Regex.IsMatch(json, "\"" + f.Name + "\"\\s*:\\s*null")) f.SetValue(so, null);
                (so as ISerializationCallbackReceiver)?.OnAfterDeserialize();
                so.RunCreated();
                return so;
            }
            if (t == typeof(Texture2D) || t == typeof(Texture))
            {
                var tex = new Texture2D(2, 2) { name = name };
                tex.LoadImage(data);
                return tex;
            }
            if (t == typeof(Sprite))
            {
                var tex = new Texture2D(2, 2) { name = name };
                tex.LoadImage(data);
                var s = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
                s.name = name;
                return s;
            }
            return Asset(t, name);
        }

        static bool LooksLikeText(byte[] data) { return true; }
    }

    /// <summary>Reads JSON into the serialized fields (public or [SerializeField]) of an object, as the engine's serializer would.</summary>
    internal static class Json
    {
        sealed class FieldResolver : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                var list = new List<MemberInfo>();
                for (var t = objectType; t != null && t != typeof(object) && t != typeof(Object) && t != typeof(ScriptableObject) && t.Assembly != typeof(object).Assembly; t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.IsInitOnly || f.IsNotSerialized || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                        if (!(f.IsPublic || f.IsDefined(typeof(SerializeField), false) || f.IsDefined(typeof(SerializeReference), false)
                              || objectType.Assembly == typeof(Object).Assembly && objectType.IsValueType)) continue;
                        list.Add(f);
                    }
                return list;
            }

            static bool IsEngineObject(Type t)
            {
                if (typeof(Object).IsAssignableFrom(t)) return true;
                if (t.IsArray) return IsEngineObject(t.GetElementType());
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsEngineObject(t.GetGenericArguments()[0]);
                return false;
            }

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                var p = base.CreateProperty(member, memberSerialization);
                p.Readable = true;
                p.Writable = true;
                if (IsEngineObject(p.PropertyType))
                {
                    // A reference to another asset: read from its name (a link), never written.
                    p.ShouldSerialize = _ => false;
                    if (typeof(Object).IsAssignableFrom(p.PropertyType)) p.Converter = LinkConverter.Instance; else p.ItemConverter = LinkConverter.Instance;
                }
                return p;
            }

            // A [Serializable] class deriving from Dictionary is, for the engine's serializer, an object with its fields.
            protected override JsonContract CreateContract(Type objectType)
            {
                for (var t = objectType.BaseType; t != null; t = t.BaseType)
                    if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Dictionary<,>))
                        return objectType.Assembly != typeof(object).Assembly ? CreateObjectContract(objectType) : base.CreateContract(objectType);
                return base.CreateContract(objectType);
            }

            protected override JsonObjectContract CreateObjectContract(Type objectType)
            {
                var c = base.CreateObjectContract(objectType);
                // Nested serializable objects get the engine's callbacks (data assets get theirs when made).
                if (typeof(ISerializationCallbackReceiver).IsAssignableFrom(objectType) && !typeof(Object).IsAssignableFrom(objectType))
                {
                    c.OnSerializingCallbacks.Add((o, _) => ((ISerializationCallbackReceiver)o).OnBeforeSerialize());
                    c.OnDeserializedCallbacks.Add((o, _) => { Placeholders.Fill(o, 0); ((ISerializationCallbackReceiver)o).OnAfterDeserialize(); });
                }
                if (c.DefaultCreator == null && !objectType.IsAbstract && !objectType.IsInterface)
                    c.DefaultCreator = () => System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(objectType);
                return c;
            }
        }

        /// <summary>Loads the asset a link names (the bundle being read), or null.</summary>
        [ThreadStatic] internal static Func<string, Type, Object> Link;

        // A field of an asset type holds the name of the asset (same bundle); anything else leaves the field as it is.
        sealed class LinkConverter : JsonConverter
        {
            internal static readonly LinkConverter Instance = new LinkConverter();
            public override bool CanConvert(Type objectType) { return typeof(Object).IsAssignableFrom(objectType); }
            public override bool CanWrite { get { return false; } }
            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) { throw new NotSupportedException(); }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                if (reader.TokenType == JsonToken.String && Link != null) return Link((string)reader.Value, objectType) ?? existingValue;
                reader.Skip();
                return existingValue;
            }
        }

        internal static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            ContractResolver = new FieldResolver(),
            ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor,
            ObjectCreationHandling = ObjectCreationHandling.Replace,
            MissingMemberHandling = MissingMemberHandling.Ignore,
            Error = (s, e) => { Debug.LogWarning("JSON: " + e.ErrorContext.Error.Message); e.ErrorContext.Handled = true; }
        };

        internal static void Populate(string json, object target)
        {
            if (string.IsNullOrWhiteSpace(json)) return;
            try { JsonConvert.PopulateObject(json, target, Settings); }
            catch (JsonException ex) { Debug.LogWarning("JSON (" + target.GetType().Name + "): " + ex.Message); }
        }

        internal static string Write(object value) { return JsonConvert.SerializeObject(value, Formatting.Indented, Settings); }

        internal static object Read(string json, Type type) { return JsonConvert.DeserializeObject(json, type, Settings); }
    }

    public static class Resources
    {
        /// <summary>Stand-in only: extra folders searched like the project's Resources folders.</summary>
        public static readonly List<string> SearchPaths = new List<string>();

        static readonly Dictionary<(string, Type), Object> s_cache = new Dictionary<(string, Type), Object>();
        static List<string> s_roots;

        static Resources()
        {
            EngineLoop.Resetting += () => { lock (s_cache) s_cache.Clear(); s_roots = null; };
        }

        static readonly string[] s_exts = { "", ".json", ".asset", ".txt", ".bytes", ".xml", ".csv", ".png", ".jpg" };

        internal static List<string> Roots
        {
            get
            {
                if (s_roots != null && s_roots.Count > 0) return s_roots.Concat(SearchPaths).Distinct().ToList();
                var roots = new List<string>();
                var env = Environment.GetEnvironmentVariable("UNITY_STANDIN_RESOURCES");
                if (!string.IsNullOrEmpty(env)) roots.AddRange(env.Split(Path.PathSeparator).Where(p => p.Length > 0));
                roots.Add(Path.Combine(Directory.GetCurrentDirectory(), "Resources"));
                roots.Add(Path.Combine(AppContext.BaseDirectory, "Resources"));
                foreach (var start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
                {
                    for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
                    {
                        var a = Path.Combine(d.FullName, "001_Assets");
                        if (!Directory.Exists(a)) continue;
                        try
                        {
                            roots.AddRange(Directory.EnumerateDirectories(a, "Resources", SearchOption.AllDirectories)
                                .Where(p => !p.Contains(Path.DirectorySeparatorChar + "obj" + Path.DirectorySeparatorChar)
                                         && !p.Contains(Path.DirectorySeparatorChar + "bin" + Path.DirectorySeparatorChar)));
                        }
                        catch { }
                        break;
                    }
                }
                s_roots = roots.Where(Directory.Exists).Select(Path.GetFullPath).Distinct().ToList();
                return s_roots.Concat(SearchPaths).Distinct().ToList();
            }
        }

        internal static string FindFile(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            path = path.Replace('\\', '/').TrimStart('/');
            foreach (var root in Roots)
                foreach (var ext in s_exts)
                {
                    var p = Path.Combine(root, path + ext);
                    if (File.Exists(p)) return p;
                }
            return null;
        }

        static string LastSegment(string path)
        {
            path = (path ?? "").Replace('\\', '/');
            int i = path.LastIndexOf('/');
            return i >= 0 ? path.Substring(i + 1) : path;
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        public static Object Load(string path, Type systemTypeInstance)
        {
            var key = (path ?? "", systemTypeInstance);
            lock (s_cache)
                if (s_cache.TryGetValue(key, out var cached) && !Object.IsNull(cached)) return cached;
            var asset = LoadNew(path, systemTypeInstance);
            if (asset != null) lock (s_cache) s_cache[key] = asset;
            return asset;
        }

        static Object LoadNew(string path, Type t)
        {
            var name = LastSegment(path);
            var file = FindFile(path);
            if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))
            {
                // A GameObject or component always comes back as a new blank prefab, whether or
                // not a file exists at the path; Unity loads the saved prefab and gives null when
                // the path has none.
                var go = Placeholders.Prefab(t == typeof(GameObject) ? null : t, name);
                return t == typeof(GameObject) ? (Object)go : go.GetComponent(t);
            }
            if (file != null) return Placeholders.FromBytes(t, name, File.ReadAllBytes(file));
            // With no file found, this stub still returns a blank asset of the asked type (a blank
            // prefab for a plain Object); Unity's Resources.Load gives null for a missing path,
            // which here only TextAsset keeps.
            if (t == typeof(TextAsset)) return null;
            if (t == typeof(Object)) return Placeholders.Prefab(null, name);
            return Placeholders.Asset(t, name);
        }

        /// <summary>
        /// Loads at once through Load, so the request already holds its asset when returned; Unity
        /// loads in the background.
        /// </summary>
        public static ResourceRequest LoadAsync(string path) { return new ResourceRequest(Load(path)); }
        public static ResourceRequest LoadAsync(string path, Type type) { return new ResourceRequest(Load(path, type)); }
        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return new ResourceRequest(Load<T>(path)); }

        public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }
        public static T[] LoadAll<T>(string path) where T : Object { return LoadAll(path, typeof(T)).Cast<T>().ToArray(); }

        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            var result = new List<Object>();
            var rel = (path ?? "").Replace('\\', '/').Trim('/');
            foreach (var root in Roots)
            {
                var dir = Path.Combine(root, rel);
                if (!Directory.Exists(dir)) continue;
                foreach (var f in Directory.EnumerateFiles(dir, "*", SearchOption.AllDirectories).OrderBy(x => x, StringComparer.Ordinal))
                {
                    if (f.EndsWith(".meta")) continue;
                    var r = Path.GetRelativePath(root, f).Replace('\\', '/');
                    var noExt = r.Substring(0, r.Length - Path.GetExtension(r).Length);
                    var o = Load(noExt, systemTypeInstance);
                    if (o != null && systemTypeInstance.IsInstanceOfType(o)) result.Add(o);
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Gives a blank asset named by the path, not one of Unity's built-in resources.
        /// </summary>
        public static T GetBuiltinResource<T>(string path) where T : Object { return (T)Placeholders.Asset(typeof(T), path); }
        public static Object GetBuiltinResource(Type type, string path) { return Placeholders.Asset(type, path); }

        public static Object[] FindObjectsOfTypeAll(Type type) { return Object.FindObjects(type, true).ToArray(); }
        public static T[] FindObjectsOfTypeAll<T>() where T : Object { return Object.FindObjects(typeof(T), true).Cast<T>().ToArray(); }

        /// <summary>
        /// Only forces a .NET garbage collection; assets held in the Resources cache stay loaded,
        /// whereas Unity unloads assets nothing references.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets()
        {
            GC.Collect();
            return new AsyncOperation();
        }
    }

    [Serializable]
    public struct Hash128 : IEquatable<Hash128>, IComparable<Hash128>
    {
        [SerializeField] ulong m_u64_0;
        [SerializeField] ulong m_u64_1;

        public Hash128(uint u32_0, uint u32_1, uint u32_2, uint u32_3)
        {
            m_u64_0 = ((ulong)u32_1 << 32) | u32_0;
            m_u64_1 = ((ulong)u32_3 << 32) | u32_2;
        }

        public Hash128(ulong u64_0, ulong u64_1) { m_u64_0 = u64_0; m_u64_1 = u64_1; }

        public bool isValid { get { return m_u64_0 != 0 || m_u64_1 != 0; } }

        public static Hash128 Parse(string hashString)
        {
            var s = (hashString ?? "").Trim();
            if (s.Length > 32) s = s.Substring(0, 32);
            s = s.PadRight(32, '0');
            var bytes = new byte[16];
            for (int i = 0; i < 16; i++)
            {
                if (!byte.TryParse(s.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber, null, out bytes[i])) return new Hash128();
            }
            return new Hash128(BitConverter.ToUInt64(bytes, 0), BitConverter.ToUInt64(bytes, 8));
        }

        public override string ToString()
        {
            var b = BitConverter.GetBytes(m_u64_0).Concat(BitConverter.GetBytes(m_u64_1));
            return string.Concat(b.Select(x => x.ToString("x2")));
        }

        /// <summary>
        /// Hashes with MD5 here, so the values differ from those of Unity's Hash128.Compute.
        /// </summary>
        public static Hash128 Compute(string data)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                var h = md5.ComputeHash(Encoding.UTF8.GetBytes(data ?? ""));
                return new Hash128(BitConverter.ToUInt64(h, 0), BitConverter.ToUInt64(h, 8));
            }
        }

        public static Hash128 Compute(byte[] data)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                var h = md5.ComputeHash(data ?? new byte[0]);
                return new Hash128(BitConverter.ToUInt64(h, 0), BitConverter.ToUInt64(h, 8));
            }
        }

        /// <summary>
        /// Rehashes the hex text of the current value joined to data, so the result differs from
        /// Unity's, which combines data into the running hash.
        /// </summary>
        public void Append(string data) { this = Compute(ToString() + data); }

        public static bool operator ==(Hash128 a, Hash128 b) { return a.m_u64_0 == b.m_u64_0 && a.m_u64_1 == b.m_u64_1; }
        public static bool operator !=(Hash128 a, Hash128 b) { return !(a == b); }
        public static bool operator <(Hash128 x, Hash128 y) { return x.CompareTo(y) < 0; }
        public static bool operator >(Hash128 x, Hash128 y) { return x.CompareTo(y) > 0; }
        public bool Equals(Hash128 obj) { return this == obj; }
        public override bool Equals(object obj) { return obj is Hash128 h && this == h; }
        public override int GetHashCode() { return m_u64_0.GetHashCode() ^ m_u64_1.GetHashCode(); }
        public int CompareTo(Hash128 rhs) { int c = m_u64_1.CompareTo(rhs.m_u64_1); return c != 0 ? c : m_u64_0.CompareTo(rhs.m_u64_0); }
    }

    /// <summary>An asset bundle: in the stand-in, a zip archive whose entries are the assets (JSON for data
    /// assets, text, images); assets it does not hold come back as blank placeholders of the asked type.</summary>
    public class AssetBundle : Object
    {
        static readonly List<AssetBundle> s_loaded = new List<AssetBundle>();
        readonly Dictionary<string, byte[]> m_entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<(string, Type), Object> m_loadedAssets = new Dictionary<(string, Type), Object>();

        internal AssetBundle() { RegisterOther(); }

        static AssetBundle()
        {
            EngineLoop.Resetting += () => { lock (s_loaded) s_loaded.Clear(); };
        }

        internal static AssetBundle FromBytes(byte[] data, string name)
        {
            if (data == null) return null;
            var b = new AssetBundle { m_name = name ?? "" };
            // Reads the bundle as a zip archive, not Unity's bundle format; bytes that are not an
            // archive give an empty bundle where Unity gives null, and a bundle is added to the
            // loaded list even when the same data is already loaded, which Unity refuses.
            try
            {
                using (var zip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
                    foreach (var e in zip.Entries)
                    {
                        if (e.FullName.EndsWith("/")) continue;
                        using (var s = e.Open())
                        using (var ms = new MemoryStream())
                        {
                            s.CopyTo(ms);
                            b.m_entries[e.FullName.Replace('\\', '/')] = ms.ToArray();
                        }
                    }
            }
            catch (InvalidDataException)
            {
                // Not an archive: a bundle with no entries (its assets come back as placeholders).
            }
            lock (s_loaded) s_loaded.Add(b);
            return b;
        }

        public static AssetBundle LoadFromFile(string path) { return LoadFromFile(path, 0, 0); }
        public static AssetBundle LoadFromFile(string path, uint crc) { return LoadFromFile(path, crc, 0); }

        /// <summary>
        /// The crc argument is ignored here, where Unity rejects a bundle whose CRC does not match;
        /// offset skips that many leading bytes of the file.
        /// </summary>
        public static AssetBundle LoadFromFile(string path, uint crc, ulong offset)
        {
            if (!File.Exists(path)) { Debug.LogError("Unable to open archive file: " + path); return null; }
            var data = File.ReadAllBytes(path);
            if (offset > 0) data = data.Skip((int)offset).ToArray();
            return FromBytes(data, Path.GetFileName(path));
        }

        /// <summary>
        /// The async loaders finish synchronously: the bundle is loaded before the request is made.
        /// </summary>
        public static AssetBundleCreateRequest LoadFromFileAsync(string path) { return new AssetBundleCreateRequest(LoadFromFile(path)); }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path, uint crc) { return new AssetBundleCreateRequest(LoadFromFile(path, crc)); }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path, uint crc, ulong offset) { return new AssetBundleCreateRequest(LoadFromFile(path, crc, offset)); }
        public static AssetBundle LoadFromMemory(byte[] binary) { return FromBytes(binary, ""); }
        /// <summary>
        /// crc is ignored, as in LoadFromFile.
        /// </summary>
        public static AssetBundle LoadFromMemory(byte[] binary, uint crc) { return FromBytes(binary, ""); }
        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary) { return new AssetBundleCreateRequest(LoadFromMemory(binary)); }
        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary, uint crc) { return new AssetBundleCreateRequest(LoadFromMemory(binary)); }

        static string Key(string n)
        {
            n = (n ?? "").Replace('\\', '/');
            int slash = n.LastIndexOf('/');
            if (slash >= 0) n = n.Substring(slash + 1);
            foreach (var ext in new[] { ".json", ".txt", ".bytes" }) if (n.EndsWith(ext, StringComparison.OrdinalIgnoreCase)) n = n.Substring(0, n.Length - ext.Length);
            foreach (var ext in new[] { ".asset", ".prefab", ".png", ".jpg", ".mat", ".anim", ".controller" }) if (n.EndsWith(ext, StringComparison.OrdinalIgnoreCase)) n = n.Substring(0, n.Length - ext.Length);
            return n.ToLowerInvariant();
        }

        byte[] Entry(string name, out string entryName)
        {
            entryName = null;
            if (string.IsNullOrEmpty(name)) return null;
            if (m_entries.TryGetValue(name, out var d)) { entryName = name; return d; }
            var k = Key(name);
            foreach (var e in m_entries)
                if (Key(e.Key) == k) { entryName = e.Key; return e.Value; }
            return null;
        }

        public bool Contains(string name) { return Entry(name, out _) != null; }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
        public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }

        public Object LoadAsset(string name, Type type)
        {
            if (m_destroyed) return null;
            if (type == null) type = typeof(Object);
            // A prefab asked for as a plain object is a GameObject.
            if (type == typeof(Object) && (name ?? "").EndsWith(".prefab", StringComparison.OrdinalIgnoreCase)) type = typeof(GameObject);
            var data = Entry(name, out var entryName);
            // A data asset is of the class its "m_Script" names: nothing when that is not the asked type.
            var script = entryName == null ? null : ScriptType(entryName);
            // A prefab entry names its root component: asked as a GameObject, the prefab holding it.
            var asked = type;
            if (script != null && !type.IsAssignableFrom(script) && !(type == typeof(GameObject) && typeof(Component).IsAssignableFrom(script))) return null;
            type = script ?? type;
            var key = (entryName ?? Key(name), type);
            if (m_loadedAssets.TryGetValue(key, out var o) && !IsNull(o)) return o;
            var label = Key(name);
            if (entryName != null) label = Path.GetFileNameWithoutExtension(Path.GetFileNameWithoutExtension(entryName));
            // An entry the bundle lacks still gives a blank asset of the asked type (except
            // TextAsset and plain Object), and a GameObject or component is always a new blank
            // prefab that ignores the entry's bytes; Unity returns null for a missing asset.
            if (type == typeof(AssetBundleManifest)) o = AssetBundleManifest.FromJson(data);
            else if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                var go = Placeholders.Prefab(type == typeof(GameObject) ? null : type, label);
                o = asked == typeof(GameObject) || type == typeof(GameObject) ? (Object)go : go.GetComponent(type);
            }
            else if (data != null) o = Placeholders.FromBytes(type, label, data, (n, t) => LoadAsset(n, t));
            else if (type == typeof(TextAsset) || type == typeof(Object)) o = null;
            else o = Placeholders.Asset(type, label);
            if (o != null) m_loadedAssets[key] = o;
            return o;
        }

        /// <summary>
        /// These requests are complete when returned, as LoadAsset runs at once.
        /// </summary>
        public AssetBundleRequest LoadAssetAsync(string name) { return new AssetBundleRequest(LoadAsset(name), null); }
        public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object { return new AssetBundleRequest(LoadAsset(name, typeof(T)), null); }
        public AssetBundleRequest LoadAssetAsync(string name, Type type) { return new AssetBundleRequest(LoadAsset(name, type), null); }

        /// <summary>
        /// Gives only the main asset; Unity also returns the sub-assets stored with it, such as the
        /// sprites of a texture.
        /// </summary>
        public Object[] LoadAssetWithSubAssets(string name) { var o = LoadAsset(name); return o == null ? new Object[0] : new[] { o }; }
        public T[] LoadAssetWithSubAssets<T>(string name) where T : Object { var o = LoadAsset<T>(name); return o == null ? new T[0] : new[] { o }; }
        public Object[] LoadAssetWithSubAssets(string name, Type type) { var o = LoadAsset(name, type); return o == null ? new Object[0] : new[] { o }; }

        public Object[] LoadAllAssets() { return LoadAllAssets(typeof(Object)); }
        public T[] LoadAllAssets<T>() where T : Object { return LoadAllAssets(typeof(T)).Cast<T>().ToArray(); }

        readonly Dictionary<string, Type> m_scripts = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

        // The class a data asset entry (a JSON object) names in "m_Script", or null.
        Type ScriptType(string entryName)
        {
            if (m_scripts.TryGetValue(entryName, out var t)) return t;
            var d = m_entries[entryName];
            if (IsJsonObject(d))
                try
                {
                    var script = Newtonsoft.Json.Linq.JObject.Parse(Encoding.UTF8.GetString(d).TrimStart('\uFEFF'))["m_Script"];
                    if (script != null && script.Type == Newtonsoft.Json.Linq.JTokenType.String) t = FindType((string)script);
                }
                catch (JsonException) { }
            return m_scripts[entryName] = t;
        }

        static readonly Dictionary<string, Type> s_typeByName = new Dictionary<string, Type>();

        static Type FindType(string name)
        {
            lock (s_typeByName)
            {
                if (s_typeByName.TryGetValue(name, out var t)) return t;
                foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] types;
                    try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(x => x != null).ToArray(); }
                    t = types.FirstOrDefault(x => (x.Name == name || x.FullName == name) && typeof(Object).IsAssignableFrom(x));
                    if (t != null) break;
                }
                s_typeByName[name] = t;
                return t;
            }
        }

        static bool IsJsonObject(byte[] d)
        {
            foreach (var b in d)
            {
                if (b == 0xEF || b == 0xBB || b == 0xBF || b == ' ' || b == '\t' || b == '\r' || b == '\n') continue;
                return b == '{';
            }
            return false;
        }

        public Object[] LoadAllAssets(Type type)
        {
            var list = new List<Object>();
            foreach (var name in m_entries.Keys.ToArray())
            {
                if (name.EndsWith(".manifest", StringComparison.OrdinalIgnoreCase)) continue;
                var tag = ScriptType(name);
                if (tag != null && !type.IsAssignableFrom(tag)) continue;
                // Data assets name their class in "m_Script": other entries are not of a data type.
                if (typeof(ScriptableObject).IsAssignableFrom(type) && tag == null) continue;
                var o = LoadAsset(name, tag ?? type);
                if (o != null && type.IsInstanceOfType(o)) list.Add(o);
            }
            return list.ToArray();
        }

        public AssetBundleRequest LoadAllAssetsAsync() { var all = LoadAllAssets(); return new AssetBundleRequest(all.FirstOrDefault(), all); }
        public AssetBundleRequest LoadAllAssetsAsync<T>() where T : Object { var all = LoadAllAssets(typeof(T)); return new AssetBundleRequest(all.FirstOrDefault(), all); }
        public AssetBundleRequest LoadAllAssetsAsync(Type type) { var all = LoadAllAssets(type); return new AssetBundleRequest(all.FirstOrDefault(), all); }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
                foreach (var o in m_loadedAssets.Values)
                    if (!IsNull(o))
                    {
                        if (o is Component c) DestroyImmediate(c.gameObject); else DestroyImmediate(o);
                    }
            m_loadedAssets.Clear();
            lock (s_loaded) s_loaded.Remove(this);
            m_destroyed = true;
        }
    }

    public class AssetBundleRequest : ResourceRequest
    {
        readonly Object[] m_all;
        internal AssetBundleRequest(Object asset, Object[] all) : base(asset) { m_all = all ?? (asset != null ? new[] { asset } : new Object[0]); }
        public new Object asset { get { return m_asset; } }
        public Object[] allAssets { get { return m_all; } }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        readonly AssetBundle m_bundle;
        internal AssetBundleCreateRequest(AssetBundle bundle) : base(() => true) { m_bundle = bundle; }
        public AssetBundle assetBundle { get { return m_bundle; } }
    }

    /// <summary>The bundle list. In the stand-in it is read from a JSON entry of the manifest bundle:
    /// {"bundles":[{"name":"...","hash":"32 hex digits","dependencies":["..."]}, ...]}.</summary>
    public class AssetBundleManifest : Object
    {
        sealed class Entry { public string name; public string hash; public string[] dependencies; }
        sealed class Doc { public List<Entry> bundles; }

        readonly List<Entry> m_bundles = new List<Entry>();

        internal AssetBundleManifest() { RegisterOther(); m_name = "AssetBundleManifest"; }

        /// <summary>
        /// Reads the bundle list from JSON, not from Unity's manifest format; a parse error logs
        /// and leaves the list empty.
        /// </summary>
        internal static AssetBundleManifest FromJson(byte[] data)
        {
            var m = new AssetBundleManifest();
            if (data == null) return m;
            try
            {
                var doc = JsonConvert.DeserializeObject<Doc>(Encoding.UTF8.GetString(data).TrimStart('\uFEFF'));
                if (doc?.bundles != null) m.m_bundles.AddRange(doc.bundles.Where(b => b?.name != null));
            }
            catch (JsonException ex) { Debug.LogError("AssetBundleManifest: " + ex.Message); }
            return m;
        }

        public string[] GetAllAssetBundles() { return m_bundles.Select(b => b.name).ToArray(); }

        public Hash128 GetAssetBundleHash(string assetBundleName)
        {
            var b = m_bundles.FirstOrDefault(x => x.name == assetBundleName);
            return b == null ? new Hash128() : Hash128.Parse(b.hash);
        }

        public string[] GetDirectDependencies(string assetBundleName)
        {
            return m_bundles.FirstOrDefault(x => x.name == assetBundleName)?.dependencies ?? new string[0];
        }

        public string[] GetAllDependencies(string assetBundleName)
        {
            var result = new List<string>();
            var stack = new Stack<string>(GetDirectDependencies(assetBundleName));
            while (stack.Count > 0)
            {
                var d = stack.Pop();
                if (result.Contains(d) || d == assetBundleName) continue;
                result.Add(d);
                foreach (var x in GetDirectDependencies(d)) stack.Push(x);
            }
            return result.ToArray();
        }
    }

    /// <summary>The download cache: a folder under Application.temporaryCachePath, one file per (bundle, hash).</summary>
    public static class Caching
    {
        public static bool enabled { get; set; } = true;
        /// <summary>
        /// ready is always true, and this class keeps expirationDelay and maximumAvailableDiskSpace
        /// without enforcing them: Store neither deletes old files nor refuses a write for lack of
        /// space.
        /// </summary>
        public static bool ready { get { return true; } }
        public static int expirationDelay { get; set; } = 150 * 24 * 3600;
        public static long maximumAvailableDiskSpace { get; set; } = long.MaxValue;
        public static long spaceFree { get { return maximumAvailableDiskSpace == long.MaxValue ? long.MaxValue : Math.Max(0, maximumAvailableDiskSpace - spaceOccupied); } }

        public static long spaceOccupied
        {
            get
            {
                var d = Folder;
                return Directory.Exists(d) ? Directory.EnumerateFiles(d, "*", SearchOption.AllDirectories).Sum(f => new FileInfo(f).Length) : 0;
            }
        }

        internal static string Folder { get { return Path.Combine(Application.temporaryCachePath, "bundles"); } }

        internal static string NameOf(string urlOrName)
        {
            var s = urlOrName ?? "";
            int q = s.IndexOf('?'); if (q >= 0) s = s.Substring(0, q);
            s = s.Replace('\\', '/').TrimEnd('/');
            int slash = s.LastIndexOf('/');
            var n = slash >= 0 ? s.Substring(slash + 1) : s;
            foreach (var c in Path.GetInvalidFileNameChars()) n = n.Replace(c, '_');
            return n;
        }

        internal static string PathOf(string urlOrName, Hash128 hash) { return Path.Combine(Folder, NameOf(urlOrName), hash.ToString()); }

        internal static void Store(string path, byte[] data)
        {
            if (!enabled) return;
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, data);
        }

        internal static byte[] Fetch(string path)
        {
            if (!enabled) return null;
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        public static bool IsVersionCached(string url, Hash128 hash) { return hash.isValid && File.Exists(PathOf(url, hash)); }
        /// <summary>
        /// Always false here; Unity checks the cache for that version number.
        /// </summary>
        public static bool IsVersionCached(string url, int version) { return false; }
        /// <summary>
        /// Only reports whether the file exists; Unity also updates the entry's last-used time.
        /// </summary>
        public static bool MarkAsUsed(string url, Hash128 hash) { return IsVersionCached(url, hash); }

        public static bool ClearCache()
        {
            try { if (Directory.Exists(Folder)) Directory.Delete(Folder, true); return true; }
            catch (IOException) { return false; }
        }

        /// <summary>
        /// The expiration is ignored and the whole cache folder is deleted; Unity removes only
        /// entries unused for longer than that.
        /// </summary>
        public static bool ClearCache(int expiration) { return ClearCache(); }
    }
}
