// Stand-in for the Unity engine, which is not here: only the members that the scripts, the
// example and the tests call. Frames run on a game clock that the host advances (Host below);
// nothing is drawn, and the devices (cameras, gallery, Java) are played by plain stand-ins.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using StbImageSharp;
using StbImageWriteSharp;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		// Copies the object with its children and components; references inside the copy point
		// into the copy. The copy is active.
		public static Object Instantiate(Object original){
			Dictionary<object, object> map = new Dictionary<object, object>();
			GameObject copy = ((GameObject)original).Copy(map, null);
			foreach(KeyValuePair<object, object> pair in map){
				if(pair.Key is GameObject || pair.Key is Transform) continue;
				for(Type t = pair.Key.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType){
					foreach(FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)){
						object value = f.GetValue(pair.Key);
						if(value != null && map.ContainsKey(value)) value = map[value];
						else if(value is Array) value = ((Array)value).Clone();
						f.SetValue(pair.Value, value);
					}
				}
			}
			copy.name = original.name + "(Clone)";
			copy.SetActive(true);
			return copy;
		}
		/// <summary>
		/// Only GameObjects are destroyed here, and at once; Unity also destroys components and
		/// delays destruction until the current frame's updates are done.
		/// </summary>
		public static void Destroy(Object obj){
			if(obj is GameObject) ((GameObject)obj).Kill();
		}
		public static void DestroyImmediate(Object obj){
			Destroy(obj);
		}
		/// <summary>
		/// A component fails the cast here, unlike Unity, which keeps that component's game object.
		/// </summary>
		public static void DontDestroyOnLoad(Object obj){
			((GameObject)obj).kept = true;
		}
	}

	public class GameObject : Object {
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool active = true, kept;

		public GameObject(string name){
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Host.objects.Add(this);
		}
		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public static GameObject Find(string name){
			return Host.objects.Find(o => o.name == name && o.activeInHierarchy);
		}
		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			Attach(component);
			Wake();
			return component;
		}
		public void SetActive(bool value){
			active = value;
			Wake();
		}
		public void SetActiveRecursively(bool value){
			active = value;
			foreach(Transform child in transform.children) child.gameObject.SetActiveRecursively(value);
			Wake();
		}
		// Calls the method on each component that has it, passing value where it takes one.
		public void SendMessage(string methodName, object value = null){
			foreach(Component c in components.ToArray()) Host.Call(c, methodName, value);
		}
		internal void Attach(Component component){
			component.gameObject = this;
			components.Add(component);
		}
		// Awake, once, for each component of an active object and its active children.
		void Wake(){
			if(!activeInHierarchy) return;
			foreach(MonoBehaviour m in components.OfType<MonoBehaviour>().ToArray()){
				if(!m.awoken){
					m.awoken = true;
					Host.Call(m, "Awake");
				}
			}
			foreach(Transform child in transform.children.ToArray()) child.gameObject.Wake();
		}
		internal GameObject Copy(Dictionary<object, object> map, Transform parent){
			GameObject copy = new GameObject(name);
			copy.active = active;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.rotation = transform.rotation;
			map[this] = copy;
			foreach(Component c in components){
				Component made = c is Transform ? copy.transform : (Component)Activator.CreateInstance(c.GetType());
				if(!(c is Transform)) copy.Attach(made);
				map[c] = made;
			}
			foreach(Transform child in transform.children) child.gameObject.Copy(map, copy.transform);
			return copy;
		}
		internal void Kill(){
			destroyed = true;
			foreach(MonoBehaviour m in components.OfType<MonoBehaviour>()) if(m.awoken) Host.Call(m, "OnDestroy");
			Host.objects.Remove(this);
			foreach(Transform child in transform.children.ToArray()) child.gameObject.Kill();
			transform.parent = null;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		internal bool awoken, started;
		public Coroutine StartCoroutine(IEnumerator routine){
			return Host.Start(this, routine);
		}
		public static void print(object message){
			Console.WriteLine(message);
		}
	}

	public class Transform : Component {
		public Vector3 localPosition, localScale = new Vector3(1, 1, 1);
		public Quaternion rotation;
		internal List<Transform> children = new List<Transform>();
		Transform parent_transform;

		public Transform parent {
			get { return parent_transform; }
			set {
				if(parent_transform != null) parent_transform.children.Remove(this);
				parent_transform = value;
				if(value != null) value.children.Add(this);
			}
		}
		public Transform GetChild(int index){
			return children[index];
		}
		/// <summary>
		/// Matches only direct children by exact name; Unity's Transform.Find also accepts paths
		/// such as a/b.
		/// </summary>
		public Transform Find(string name){
			return children.Find(c => c.gameObject.name == name);
		}
	}

	public class Material {
		public Texture mainTexture;
	}
	public class Renderer : Component {
		public Material material = new Material();
	}
	public class BoxCollider : Component {
		public bool enabled = true;
	}
	// Draws nothing: no renderer here, so a target texture keeps its pixels.
	public class Camera : Component {
		public RenderTexture targetTexture;
		public void Render(){
		}
	}

	public enum TextureFormat { RGB24 }

	// Pixels in rows, row 0 at the bottom.
	public class Texture : Object {
		public int width, height;
		internal Color[] pixels;
		internal Texture(int width, int height){
			Resize(width, height);
		}
		internal void Resize(int width, int height){
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}
	}
	public class Texture2D : Texture {
		public Texture2D(int width, int height) : base(width, height){
		}
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : base(width, height){
		}
		/// <summary>
		/// Coordinates aren't clamped or repeated as in Unity: an x past the row end reads from the
		/// next row, and an index outside the array throws.
		/// </summary>
		public Color GetPixel(int x, int y){
			return pixels[y * width + x];
		}
		public void SetPixel(int x, int y, Color color){
			pixels[y * width + x] = color;
		}
		/// <summary>
		/// With no active RenderTexture this throws, where Unity reads from the screen.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps){
			RenderTexture from = RenderTexture.active;
			for(int y = 0; y < (int)source.height; y++){
				for(int x = 0; x < (int)source.width; x++){
					SetPixel(destX + x, destY + y, from.pixels[((int)source.y + y) * from.width + (int)source.x + x]);
				}
			}
		}
		/// <summary>
		/// Empty here, so pixels that are set can be read back at once; Unity needs Apply to upload
		/// them.
		/// </summary>
		public void Apply(){
		}
		// Decodes PNG or JPEG bytes and takes the picture's size.
		public bool LoadImage(byte[] data){
			ImageResult image = ImageResult.FromMemory(data, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
			Resize(image.Width, image.Height);
			for(int i = 0; i < pixels.Length; i++){
				int o = ((height - 1 - i / width) * width + i % width) * 4;
				pixels[i] = new Color(image.Data[o] / 255f, image.Data[o + 1] / 255f, image.Data[o + 2] / 255f, image.Data[o + 3] / 255f);
			}
			return true;
		}
		public byte[] EncodeToPNG(){
			byte[] data = new byte[pixels.Length * 4];
			for(int i = 0; i < pixels.Length; i++){
				Color c = pixels[(height - 1 - i / width) * width + i % width];
				data[i * 4] = (byte)(c.r * 255);
				data[i * 4 + 1] = (byte)(c.g * 255);
				data[i * 4 + 2] = (byte)(c.b * 255);
				data[i * 4 + 3] = (byte)(c.a * 255);
			}
			MemoryStream stream = new MemoryStream();
			new ImageWriter().WritePng(data, width, height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, stream);
			return stream.ToArray();
		}
	}
	public class RenderTexture : Texture {
		public static RenderTexture active;
		public RenderTexture(int width, int height, int depth) : base(width, height){
		}
	}

	// The phone's cameras: a back one and a front one.
	public struct WebCamDevice {
		public string name;
		public bool isFrontFacing;
	}
	public class WebCamTexture : Texture {
		public static WebCamDevice[] devices = { new WebCamDevice { name = "back" }, new WebCamDevice { name = "front", isFrontFacing = true } };
		public string deviceName;
		public bool isPlaying;
		public int videoRotationAngle;
		/// <summary>
		/// Fixed at 640 by 480 with blank pixels and a rotation angle that stays 0; Play, Pause and
		/// Stop only set isPlaying.
		/// </summary>
		public WebCamTexture(string deviceName) : base(640, 480){
			this.deviceName = deviceName;
		}
		public void Play(){
			isPlaying = true;
		}
		public void Pause(){
			isPlaying = false;
		}
		public void Stop(){
			isPlaying = false;
		}
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a){
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
		public static Color black = new Color(0, 0, 0, 1);
	}
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public override string ToString(){
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}
	// Kept as its Euler angles, each in 0 to 360.
	public struct Quaternion {
		public Vector3 eulerAngles;
		public static Quaternion Euler(float x, float y, float z){
			Func<float, float> turn = a => (a % 360 + 360) % 360;
			return new Quaternion { eulerAngles = new Vector3(turn(x), turn(y), turn(z)) };
		}
	}
	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height){
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	// A phone held upright, unless the host sets another size, that dims as its setting says.
	public static class Screen {
		public static int width = 720, height = 1280, sleepTimeout = SleepTimeout.SystemSetting;
	}
	public static class SleepTimeout {
		public const int NeverSleep = -1, SystemSetting = -2;
	}

	public enum SystemLanguage { English, Korean }

	public static class Application {
		public static string loadedLevelName;
		public static string persistentDataPath {
			get {
				string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH") ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "goal_board");
				Directory.CreateDirectory(path);
				return Path.GetFullPath(path);
			}
		}
		// The device's language, from the environment's LANG.
		public static SystemLanguage systemLanguage {
			get { return (Environment.GetEnvironmentVariable("LANG") ?? "").StartsWith("ko") ? SystemLanguage.Korean : SystemLanguage.English; }
		}
		// Takes effect at the end of the frame.
		public static void LoadLevel(string name){
			Host.next_level = name;
		}
		public static void Quit(){
			Host.quit = true;
		}
	}

	public static class Resources {
		/// <summary>
		/// Returns nothing here, where Unity's returns an AsyncOperation.
		/// </summary>
		public static void UnloadUnusedAssets(){
		}
	}

	// Saved in a file under persistentDataPath.
	public static class PlayerPrefs {
		static string path;
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> Load(){
			string file = Application.persistentDataPath + "/PlayerPrefs.json";
			if(file != path){
				path = file;
				prefs = File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>();
			}
			return prefs;
		}
		public static string GetString(string key, string defaultValue = ""){
			string value;
			return Load().TryGetValue(key, out value) ? value : defaultValue;
		}
		public static int GetInt(string key, int defaultValue = 0){
			return int.Parse(GetString(key, defaultValue.ToString()));
		}
		/// <summary>
		/// Each set rewrites the whole file at once, whereas Unity writes to disk on Save or quit.
		/// </summary>
		public static void SetString(string key, string value){
			Load()[key] = value;
			File.WriteAllText(path, JsonSerializer.Serialize(prefs));
		}
		public static void SetInt(string key, int value){
			SetString(key, value.ToString());
		}
	}

	// Reads file:/// URLs; a file that can't be read or decoded gives no texture.
	public class WWW : IDisposable {
		public Texture2D texture;
		/// <summary>
		/// Loads at once while constructing, where Unity's WWW loads in the background and is
		/// waited on with yield.
		/// </summary>
		public WWW(string url){
			try{
				texture = new Texture2D(2, 2);
				texture.LoadImage(File.ReadAllBytes(url.Substring(7)));
			}catch(Exception){
				texture = null;
			}
		}
		public void Dispose(){
		}
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds){
			this.seconds = seconds;
		}
	}
	public class Coroutine {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object waiting;
		internal float wake;
		internal bool done;
	}

	public static class Random {
		static System.Random random = new System.Random();
		/// <summary>
		/// max itself is never returned here, while Unity's float Range includes it.
		/// </summary>
		public static float Range(float min, float max){
			return min + (float)random.NextDouble() * (max - min);
		}
	}

	// There is no Java VM here.
	public class AndroidJavaClass {
		public AndroidJavaClass(string className){
			throw new Exception("AndroidJavaClass: no Java VM here (" + className + ")");
		}
		public void CallStatic(string methodName, params object[] args){
		}
	}

	// Not part of Unity: the host's side of the engine, the game clock, frames, coroutines and
	// scene loading. build_scene makes the objects of the scene that LoadLevel names.
	public static class Host {
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static Action<string> build_scene;
		public static float time, frame_time = 1 / 30f;
		public static bool quit;
		internal static string next_level;
		static List<Coroutine> routines = new List<Coroutine>();

		// Ends everything, kept objects too.
		public static void Reset(){
			foreach(GameObject o in objects.ToArray()) o.Kill();
			routines.Clear();
			LeanTween.tweens.Clear();
			time = 0;
			quit = false;
			next_level = null;
		}
		/// <summary>
		/// No Update or LateUpdate is ever called on a frame here, unlike Unity.
		/// </summary>
		public static void Frame(){
			foreach(GameObject o in objects.ToArray()){
				foreach(MonoBehaviour m in o.components.OfType<MonoBehaviour>().ToArray()){
					if(o.activeInHierarchy && !o.destroyed && !m.started){
						m.started = true;
						Call(m, "Start");
					}
				}
			}
			LeanTween.Update(frame_time);
			foreach(Coroutine c in routines.ToArray()) Step(c);
			time += frame_time;
			if(next_level != null){
				string level = next_level;
				next_level = null;
				foreach(GameObject o in objects.ToArray()) if(!o.kept && o.transform.parent == null) o.Kill();
				Application.loadedLevelName = level;
				build_scene(level);
			}
		}
		public static void Run(float seconds){
			for(float end = time + seconds - frame_time / 2; time < end && !quit;) Frame();
		}
		// An exception is printed, as Unity logs it, and ends only that call.
		internal static void Call(Component target, string method, object arg = null){
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(m == null) return;
			try{
				IEnumerator routine = m.Invoke(target, m.GetParameters().Length == 0 ? null : new object[] { arg }) as IEnumerator;
				if(routine != null) Start((MonoBehaviour)target, routine);
			}catch(TargetInvocationException e){
				Console.WriteLine(e.InnerException);
			}
		}
		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine){
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			routines.Add(c);
			Step(c);
			return c;
		}
		static void Step(Coroutine c){
			if(c.waiting is WaitForSeconds && time < c.wake) return;
			if(c.waiting is Coroutine && !((Coroutine)c.waiting).done) return;
			bool more = false;
			try{
				more = !c.owner.gameObject.destroyed && c.routine.MoveNext();
			}catch(Exception e){
				Console.WriteLine(e);
			}
			if(!more){
				c.done = true;
				routines.Remove(c);
				return;
			}
			c.waiting = c.routine.Current;
			if(c.waiting is WaitForSeconds) c.wake = time + ((WaitForSeconds)c.waiting).seconds;
		}
	}
}
