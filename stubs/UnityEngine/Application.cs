// Stand-in for the game engine's Time, Input, Screen, Application, Resources and rendering settings: only members the game calls, written from its callers.
using System;
using System.IO;
using System.Linq;
namespace UnityEngine {
public static class Time {
	public static float time => (float)EngineHost.now;
	public static float deltaTime { get; internal set; }
	public static float timeScale = 1;
	public static int frameCount => EngineHost.frame;
}
public enum KeyCode { None, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, UpArrow = 273, DownArrow, RightArrow, LeftArrow, Home = 278, Menu = 319 }
// A key given to EngineHost.KeyUp counts as pressed and released during the next frame.
public static class Input {
	/// <summary>
	/// GetKeyUp and GetKeyDown are true in the same frame here, while Unity reports them on
	/// separate frames.
	/// </summary>
	public static bool GetKeyUp(KeyCode k) => EngineHost.keys.Contains(k);
	public static bool GetKeyDown(KeyCode k) => EngineHost.keys.Contains(k);
	/// <summary>
	/// Held keys, axes, mouse buttons and touches always read as none here; Unity reports real
	/// input.
	/// </summary>
	public static bool GetKey(KeyCode k) => false;
	public static float GetAxis(string n) => 0;
	public static bool GetMouseButton(int b) => false;
	public static int touchCount => 0;
}
public static class Screen {
	public static int width = 854, height = 480;
	public static int sleepTimeout;
}
public enum RuntimePlatform { OSXEditor = 0, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }
public class AsyncOperation : YieldInstruction {
	internal int scene;
	public float progress { get; internal set; }
	public bool isDone { get; internal set; }
	public bool allowSceneActivation = true;
}
public static class Application {
	public static int loadedLevel { get; internal set; }
	public static string loadedLevelName { get; internal set; } = "";
	public static bool quitRequested;
	/// <summary>
	/// Always Android here, unlike Unity, which reports the platform actually running.
	/// </summary>
	public static RuntimePlatform platform => RuntimePlatform.Android;
	public static bool isEditor => false;
	public static void LoadLevel(int i) => EngineHost.LoadScene(i);
	public static void LoadLevel(string n) => EngineHost.LoadScene(n);
	// Progress rises to 0.9 over a few frames; the scene is switched on a frame after activation is allowed.
	public static AsyncOperation LoadLevelAsync(int i) => EngineHost.loading = new AsyncOperation { scene = i };
	public static AsyncOperation LoadLevelAsync(string n) => LoadLevelAsync(EngineHost.SceneIndex(n));
	public static void Quit() { quitRequested = true; Console.WriteLine("[application] Quit"); }
	public static void OpenURL(string url) => Console.WriteLine("[application] OpenURL " + url);
}
public class TextAsset : Object {
	public string text { get; internal set; }
	public byte[] bytes => System.Text.Encoding.UTF8.GetBytes(text);
	public override string ToString() => text;
}
// Reads <base dir>/Resources/NAME.* as a TextAsset; null when missing.
public static class Resources {
	public static Object Load(string n) {
		var d = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", Path.GetDirectoryName(n));
		var f = Directory.Exists(d) ? Directory.GetFiles(d, Path.GetFileName(n) + ".*").FirstOrDefault() : null;
		return f == null ? null : new TextAsset { name = Path.GetFileName(n), text = File.ReadAllText(f) };
	}
	/// <summary>
	/// The type is ignored here, unlike Unity, which returns only an asset of that type.
	/// </summary>
	public static Object Load(string n, Type t) => Load(n);
	public static T Load<T>(string n) where T : Object => Load(n) as T;
}
public class Texture : Object { public int width, height; }
public class Texture2D : Texture { }
/// <summary>
/// Never null here, unlike Unity, which gives null for an unknown shader.
/// </summary>
public class Shader : Object { public static Shader Find(string n) => new Shader { name = n }; }
public class Material : Object {
	public Color color = Color.white;
	public Texture mainTexture;
	public Material(Shader s) { name = s?.name; }
	public Material(Material m) { color = m.color; mainTexture = m.mainTexture; name = m.name; }
}
public static class RenderSettings { public static Material skybox; }
public class Renderer : Component { public bool enabled = true; public Material material, sharedMaterial; }
public class Camera : Behaviour {
	public float fieldOfView = 60, nearClipPlane = 0.3f, farClipPlane = 1000;
	public static Camera main => Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.CompareTag("MainCamera"));
}
public class GUIElement : Behaviour { }
public class GUITexture : GUIElement { public Rect pixelInset; public Texture texture; public Color color = Color.gray; }
public class GUIText : GUIElement { public string text = ""; public Material material = new Material((Shader)null); public Vector2 pixelOffset; public Color color = Color.white; }
public class Light : Behaviour { public float intensity = 1; public Color color = Color.white; }
}
namespace UnityEngine.UI {
public class Graphic : MonoBehaviour { public Color color = Color.white; }
[RequireComponent(typeof(RectTransform))]
public class Image : Graphic { public float fillAmount = 1; }
}
