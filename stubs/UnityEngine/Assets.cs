// Stand-in for the Unity engine: assets. Resources reads text and bytes from 004_Cipher/Resources; a prefab is a blank
// object; art and sound are blank; an AssetBundle is a folder of files; WWW does real HTTP (and file://).
using System;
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
	}
	public class Texture2D : Texture {
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }
		public void ReadPixels(Rect source, int destX, int destY) { }
		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }
		public void Apply() { }
		public void Apply(bool updateMipmaps) { }
	}
	public class RenderTexture : Texture {
		public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
		public static RenderTexture active { get; set; }
		public bool Create() => true;
		public void Release() { }
	}
	public class Shader : Object {
		public static Shader Find(string name) => new Shader { name = name };
	}
	public class Material : Object {
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) { shader = source.shader; color = source.color; mainTexture = source.mainTexture; }
		public Shader shader { get; set; }
		public Color color { get; set; } = Color.white;
		public Texture mainTexture { get; set; }
		readonly System.Collections.Generic.Dictionary<string, object> m_props = new System.Collections.Generic.Dictionary<string, object>();
		public void SetColor(string name, Color c) { if (name == "_Color") color = c; else m_props[name] = c; }
		public Color GetColor(string name) => name == "_Color" ? color : m_props.TryGetValue(name, out object v) ? (Color)v : Color.clear;
		public void SetFloat(string name, float v) => m_props[name] = v;
		public float GetFloat(string name) => m_props.TryGetValue(name, out object v) ? (float)v : 0f;
		public void SetTexture(string name, Texture t) { if (name == "_MainTex") mainTexture = t; else m_props[name] = t; }
		public void CopyPropertiesFromMaterial(Material m) {
			shader = m.shader; color = m.color; mainTexture = m.mainTexture;
			foreach (var kv in m.m_props) m_props[kv.Key] = kv.Value;
		}
	}
	public class Mesh : Object {
		public int[] triangles { get; set; } = new int[0];
		public void CombineMeshes(CombineInstance[] combine) { }
		public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices) { }
	}
	public struct CombineInstance {
		public Mesh mesh { get; set; }
		public Matrix4x4 transform { get; set; }
	}
	public class AudioClip : Object {
		public float length => 0f;
	}
	public class AnimationClip : Object {
		public float length { get; set; }
	}

	public sealed class Resources {
		internal static readonly string[] s_textExt = { ".txt", ".bytes", ".json", ".xml", ".csv", ".tsv", ".html", ".htm", ".yaml" };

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
			return Blank(Path.GetFileName(path), type);
		}
		// An asset whose data is not here: a blank prefab, texture, sound...
		internal static Object Blank(string name, Type type) {
			if (type == typeof(Object) || type == typeof(GameObject)) return new GameObject(name, true) { m_blank = true };
			if (typeof(Component).IsAssignableFrom(type)) return new GameObject(name, true) { m_blank = true }.GetComponent(type);
			if (type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null) return null;
			var o = (Object)Activator.CreateInstance(type);
			o.name = name;
			return o;
		}
		public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation { isDone = true };
	}

	// An asset bundle: a folder of files, here or on the asset server; an asset is the file of its name (the extension left off).
	public sealed class AssetBundle : Object {
		internal string m_folder, m_url;
		public Object Load(string name) => Load(name, typeof(Object));
		public Object Load(string name, Type type) {
			string baseName = Path.GetFileName(name);
			byte[] data = null;
			if (m_folder != null) {
				string f = Directory.GetFiles(m_folder).OrderBy(x => x).FirstOrDefault(x => Path.GetFileNameWithoutExtension(x) == Path.GetFileNameWithoutExtension(baseName));
				if (f != null) data = System.IO.File.ReadAllBytes(f);
			} else {
				foreach (string ext in new[] { "" }.Concat(Resources.s_textExt)) {
					HttpResponseMessage r = WWW.s_http.GetAsync(m_url + "/" + Uri.EscapeDataString(baseName) + ext).Result;
					if (r.IsSuccessStatusCode) { data = r.Content.ReadAsByteArrayAsync().Result; break; }
				}
			}
			if (data == null) return null;
			return type.IsAssignableFrom(typeof(TextAsset)) ? new TextAsset { name = baseName, m_bytes = data } : Resources.Blank(baseName, type);
		}
		public void Unload(bool unloadAllLoadedObjects) { m_destroyed = true; }
	}

	// A download over real HTTP or from a file:// address; done when the bytes have arrived.
	public class WWW : IDisposable {
		internal static readonly HttpClient s_http = new HttpClient();
		readonly Task<byte[]> m_task;
		readonly string m_url;
		readonly bool m_bundle;
		public WWW(string url) : this(url, false) { }
		WWW(string url, bool bundle) {
			m_url = url;
			m_bundle = bundle;
			m_task = Fetch(url, bundle);
		}
		// A bundle is a folder: on the asset server it only has to answer (its files are fetched by AssetBundle.Load).
		static async Task<byte[]> Fetch(string url, bool bundle) {
			if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase)) {
				string path = new Uri(url).LocalPath;
				if (bundle && !Directory.Exists(path)) throw new DirectoryNotFoundException(path);
				return bundle ? new byte[0] : await System.IO.File.ReadAllBytesAsync(path);
			}
			HttpResponseMessage r = await s_http.GetAsync(url);
			if (bundle) return new byte[0];
			r.EnsureSuccessStatusCode();
			return await r.Content.ReadAsByteArrayAsync();
		}
		public static WWW LoadFromCacheOrDownload(string url, int version) {
			Caching.s_cached.Add(url + "#" + version);
			return new WWW(url, true);
		}
		public string url => m_url;
		public bool isDone => m_task.IsCompleted;
		public float progress => isDone ? 1f : 0f;
		public string error => m_task.IsFaulted ? (m_task.Exception.InnerException ?? m_task.Exception).Message : null;
		public byte[] bytes => m_task.IsCompletedSuccessfully ? m_task.Result : new byte[0];
		public string text => Encoding.UTF8.GetString(bytes);
		public Texture2D texture => new Texture2D(2, 2);
		public AssetBundle assetBundle =>
			!m_bundle || !m_task.IsCompletedSuccessfully ? null
			: url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? new AssetBundle { m_folder = new Uri(url).LocalPath, name = url }
			: new AssetBundle { m_url = url.TrimEnd('/'), name = url };
		public void Dispose() { }
	}

}
