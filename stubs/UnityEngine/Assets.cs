// Stand-in for the Unity engine: assets. Resources reads text and bytes from 004_Cipher/Resources; a prefab is a blank
// object; art and sound are blank; an AssetBundle is a folder of files (zipped over HTTP); WWW does real HTTP (and file://).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine {
	public class TextAsset : Object {
		internal byte[] m_bytes = new byte[0];
		public TextAsset() { }
		public TextAsset(string text) { m_bytes = Encoding.UTF8.GetBytes(text ?? ""); }
		public string text {
			get {
				int skip = m_bytes.Length >= 3 && m_bytes[0] == 0xEF && m_bytes[1] == 0xBB && m_bytes[2] == 0xBF ? 3 : 0;
				return Encoding.UTF8.GetString(m_bytes, skip, m_bytes.Length - skip);
			}
		}
		public byte[] bytes => m_bytes;
		public override string ToString() => text;
	}

	public class Texture : Object {
		public int width { get; set; }
		public int height { get; set; }
		public FilterMode filterMode { get; set; }
		public TextureWrapMode wrapMode { get; set; }
	}
	public class Texture2D : Texture {
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }
		/// <summary>
		/// Reports success for any non-empty data without decoding it, so size and pixels stay as
		/// they were; Unity decodes PNG or JPG data and resizes the texture.
		/// </summary>
		public bool LoadImage(byte[] data) => data != null && data.Length > 0;
		public void ReadPixels(Rect source, int destX, int destY) { }
		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }
		public void Apply() { }
		public void Apply(bool updateMipmaps) { }
		/// <summary>
		/// Gives an empty array, where Unity returns the texture's pixels encoded as PNG.
		/// </summary>
		public byte[] EncodeToPNG() => new byte[0];
		public void SetPixel(int x, int y, Color c) { }
		/// <summary>
		/// Always clear because SetPixel stores nothing; Unity returns the pixel set or loaded
		/// there.
		/// </summary>
		public Color GetPixel(int x, int y) => Color.clear;
	}
	public class RenderTexture : Texture {
		public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth) { }
		public static RenderTexture active { get; set; }
		public bool Create() => true;
		public void Release() { }
		public static RenderTexture GetTemporary(int width, int height, int depth = 0) => new RenderTexture(width, height, depth);
		public static void ReleaseTemporary(RenderTexture t) { }
	}
	public class Shader : Object {
		/// <summary>
		/// Never null here, as any name gives a new shader; Unity returns null for a shader it
		/// cannot find.
		/// </summary>
		public static Shader Find(string name) => new Shader { name = name };
	}
	public class Material : Object {
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) { name = source.name; CopyPropertiesFromMaterial(source); }
		public Shader shader { get; set; }
		public Color color { get; set; } = Color.white;
		public Texture mainTexture { get; set; }
		public Vector2 mainTextureOffset { get; set; }
		public Vector2 mainTextureScale { get; set; } = Vector2.one;
		public int renderQueue { get; set; }
		readonly System.Collections.Generic.Dictionary<string, object> m_props = new System.Collections.Generic.Dictionary<string, object>();
		public void SetColor(string name, Color c) { if (name == "_Color") color = c; else m_props[name] = c; }
		public Color GetColor(string name) => name == "_Color" ? color : m_props.TryGetValue(name, out object v) ? (Color)v : Color.clear;
		public void SetFloat(string name, float v) => m_props[name] = v;
		public float GetFloat(string name) => m_props.TryGetValue(name, out object v) ? (float)v : 0f;
		public void SetTexture(string name, Texture t) { if (name == "_MainTex") mainTexture = t; else m_props[name] = t; }
		public Texture GetTexture(string name) => name == "_MainTex" ? mainTexture : m_props.TryGetValue(name, out object v) ? (Texture)v : null;
		public bool HasProperty(string name) => name == "_Color" || name == "_MainTex" || m_props.ContainsKey(name);
		public void CopyPropertiesFromMaterial(Material m) {
			shader = m.shader; color = m.color; mainTexture = m.mainTexture;
			foreach (var kv in m.m_props) m_props[kv.Key] = kv.Value;
		}
	}
	public class Mesh : Object {
		public Vector3[] vertices { get; set; } = new Vector3[0];
		public int[] triangles { get; set; } = new int[0];
		public Vector2[] uv { get; set; } = new Vector2[0];
		public Color[] colors { get; set; } = new Color[0];
		public void CombineMeshes(CombineInstance[] combine) => CombineMeshes(combine, true, true);
		// Vertices of each part are moved by its transform when useMatrices; triangles and uv are joined.
		public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices) {
			// Colors are not joined and keep their old value, and mergeSubMeshes is ignored; Unity
			// also joins colors and can keep sub-meshes apart.
			var v = new System.Collections.Generic.List<Vector3>(); var t = new System.Collections.Generic.List<int>(); var u = new System.Collections.Generic.List<Vector2>();
			foreach (CombineInstance c in combine) {
				if (c.mesh == null) continue;
				int start = v.Count;
				foreach (Vector3 p in c.mesh.vertices) v.Add(useMatrices ? c.transform.MultiplyPoint3x4(p) : p);
				foreach (int i in c.mesh.triangles) t.Add(start + i);
				u.AddRange(c.mesh.uv);
			}
			vertices = v.ToArray(); triangles = t.ToArray(); uv = u.ToArray();
		}
		public void RecalculateBounds() { }
		public void RecalculateNormals() { }
		public void Clear() { }
	}
	public struct CombineInstance {
		public Mesh mesh { get; set; }
		public Matrix4x4 transform { get; set; }
		public int subMeshIndex { get; set; }
	}
	public class AudioClip : Object {
		/// <summary>
		/// Always 0 here; Unity gives the clip's length in seconds.
		/// </summary>
		public float length => 0f;
	}
	public class AnimationClip : Object {
		public float length { get; set; }
		public WrapMode wrapMode { get; set; }
	}

	public sealed class Resources {
		static readonly string[] s_textExt = { ".txt", ".bytes", ".json", ".xml", ".csv", ".tsv", ".html", ".htm", ".yaml" };

		static string FindFile(string path) {
			string dir = Path.GetDirectoryName(Path.Combine(Engine.ResourcesPath, path));
			string baseName = Path.GetFileName(path);
			return Directory.Exists(dir) ? Directory.GetFiles(dir).Where(f => Path.GetFileNameWithoutExtension(f) == baseName).OrderBy(f => f).FirstOrDefault() : null;
		}

		public static Object Load(string path) => Load(path, typeof(Object));
		public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
		public static Object Load(string path, Type type) {
			string file = FindFile(path);
			string ext = file == null ? null : Path.GetExtension(file).ToLowerInvariant();
			if (file != null && s_textExt.Contains(ext) && type.IsAssignableFrom(typeof(TextAsset)))
				return new TextAsset { name = Path.GetFileName(path), m_bytes = File.ReadAllBytes(file) };
			if (type == typeof(TextAsset)) return null;
			// An asset not found still yields a blank object of the asked type, or null where none
			// can be made; Unity returns null.
			return Held(path, type) ?? Blank(Path.GetFileName(path), type);
		}
		// What the start says the asset at a path holds (a component asked for: the prefab's).
		static Object Held(string path, Type type) {
			Object held = Engine.Assets(path);
			if (held is GameObject g && typeof(Component).IsAssignableFrom(type)) held = g.GetComponent(type);
			return held != null && type.IsInstanceOfType(held) ? held : null;
		}
		// An asset whose data is not here: a blank prefab, texture, sound...
		internal static Object Blank(string name, Type type) {
			if (type == typeof(Object) || type == typeof(GameObject)) return new GameObject(name, true) { m_blank = true };
			if (typeof(Component).IsAssignableFrom(type)) return new GameObject(name, true) { m_blank = true }.GetComponent(type);
			if (type == typeof(Material)) return new Material((Shader)null) { name = name };
			if (type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null) return null;
			var o = (Object)Activator.CreateInstance(type);
			o.name = name;
			return o;
		}
		public static Object[] LoadAll(string path) => LoadAll(path, typeof(Object));
		public static Object[] LoadAll(string path, Type type) {
			string dir = Path.Combine(Engine.ResourcesPath, path);
			return Directory.Exists(dir)
				? Directory.GetFiles(dir).OrderBy(f => f).Select(f => Load(Path.Combine(path, Path.GetFileNameWithoutExtension(f)), type)).Where(o => o != null).ToArray()
				: new Object[0];
		}
		public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation { isDone = true };
		public static void UnloadAsset(Object asset) { }
	}

	// An asset bundle: a folder of files (or, unpacked in memory, its files' bytes by their paths in the folder), loaded like Resources.
	public sealed class AssetBundle : Object {
		internal string m_folder;
		internal Dictionary<string, byte[]> m_files;
		public static AssetBundle CreateFromFile(string path) => Directory.Exists(path) ? new AssetBundle { m_folder = path, name = Path.GetFileName(path) } : null;
		public Object mainAsset => null;
		public bool Contains(string name) => File(name) != null;
		IEnumerable<string> Files() => m_files != null ? m_files.Keys : Directory.GetFiles(m_folder, "*", SearchOption.AllDirectories);
		string File(string name) =>
			Files().OrderBy(f => f)
				.FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == Path.GetFileNameWithoutExtension(name));
		public Object Load(string name) => Load(name, typeof(Object));
		public Object Load(string name, Type type) {
			string f = File(name);
			if (f == null) return null;
			if (type.IsAssignableFrom(typeof(TextAsset))) return new TextAsset { name = name, m_bytes = m_files != null ? m_files[f] : System.IO.File.ReadAllBytes(f) };
			return Resources.Blank(name, type);
		}
		public Object[] LoadAll() => Files().OrderBy(f => f).Select(f => Load(Path.GetFileName(f))).ToArray();
		/// <summary>
		/// Only marks the bundle destroyed; with true, Unity also destroys the objects loaded from
		/// it.
		/// </summary>
		public void Unload(bool unloadAllLoadedObjects) {
			m_destroyed = true;
		}
	}

	// A download over real HTTP or from a file:// address; done when the bytes have arrived.
	public class WWW : IDisposable {
		static readonly HttpClient s_http = new HttpClient();
		readonly Task<byte[]> m_task;
		readonly string m_url;
		public WWW(string url) : this(url, (byte[])null) { }
		public WWW(string url, WWWForm form) : this(url, form?.data) { }
		public WWW(string url, byte[] postData) {
			m_url = url;
			m_task = Fetch(url, postData);
		}
		static async Task<byte[]> Fetch(string url, byte[] postData) {
			if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase)) {
				string path = new Uri(url).LocalPath;
				return Directory.Exists(path) ? new byte[0] : await System.IO.File.ReadAllBytesAsync(path);
			}
			HttpResponseMessage r = postData == null ? await s_http.GetAsync(url) : await s_http.PostAsync(url, new ByteArrayContent(postData));
			r.EnsureSuccessStatusCode();
			return await r.Content.ReadAsByteArrayAsync();
		}
		public static WWW LoadFromCacheOrDownload(string url, int version) {
			// The version is only recorded and the address is fetched again each time; Unity
			// reuses a cached copy.
			var w = new WWW(url);
			Caching.s_cached.Add(url + "#" + version);
			return w;
		}
		public string url => m_url;
		public bool isDone => m_task.IsCompleted;
		/// <summary>
		/// Only 0 or 1; Unity reports fractional progress as data arrives.
		/// </summary>
		public float progress => isDone ? 1f : 0f;
		public string error => m_task.IsFaulted ? (m_task.Exception.InnerException ?? m_task.Exception).Message : null;
		public byte[] bytes => m_task.IsCompletedSuccessfully ? m_task.Result : new byte[0];
		public string text => Encoding.UTF8.GetString(bytes);
		/// <summary>
		/// Stays a blank 2x2 texture whatever the bytes hold; Unity decodes the downloaded image.
		/// </summary>
		public Texture2D texture { get { var t = new Texture2D(2, 2); t.LoadImage(bytes); return t; } }
		public AudioClip audioClip => new AudioClip();
		// A bundle fetched from a file:// folder address is that folder; one fetched over HTTP arrives zipped
		// and is unpacked in memory, its files by the paths they would have in a folder of the address's last part.
		AssetBundle m_bundle;
		public AssetBundle assetBundle {
			get {
				if (m_bundle != null) return m_bundle;
				if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase)) return m_bundle = AssetBundle.CreateFromFile(new Uri(url).LocalPath);
				byte[] b = bytes;
				if (b.Length < 4 || b[0] != 'P' || b[1] != 'K') return null;
				string folder = new Uri(url).Segments.Last().Trim('/');
				var files = new Dictionary<string, byte[]>();
				using (var zip = new System.IO.Compression.ZipArchive(new MemoryStream(b)))
					foreach (var entry in zip.Entries.Where(e => e.Name.Length > 0))
						using (Stream s = entry.Open()) { var m = new MemoryStream(); s.CopyTo(m); files.Add(Path.Combine(folder, entry.FullName), m.ToArray()); }
				return m_bundle = new AssetBundle { m_files = files, name = folder };
			}
		}
		public static string EscapeURL(string s) => Uri.EscapeDataString(s);
		public static string UnEscapeURL(string s) => Uri.UnescapeDataString(s);
		public void Dispose() { }
	}

	public sealed class WWWForm {
		readonly StringBuilder m_body = new StringBuilder();
		public void AddField(string name, string value) {
			if (m_body.Length > 0) m_body.Append('&');
			m_body.Append(Uri.EscapeDataString(name)).Append('=').Append(Uri.EscapeDataString(value ?? ""));
		}
		public void AddField(string name, int value) => AddField(name, value.ToString());
		public byte[] data => Encoding.UTF8.GetBytes(m_body.ToString());
	}
}
