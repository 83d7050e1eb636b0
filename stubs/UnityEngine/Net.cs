// Stand-in for the game engine's WWW and Android bridge (AndroidJavaClass/AndroidJavaObject): only members the game calls, written from its callers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
namespace UnityEngine {
// A real HTTP GET, done when made (the host's clock is not real time), given up after 3 s.
public class WWW : IDisposable {
	public readonly string url;
	public string text { get; private set; } = "";
	public string error { get; private set; }
	public bool isDone => true;
	public WWW(string url) {
		this.url = url;
		try {
			var r = (HttpWebRequest)WebRequest.Create(url); r.Timeout = r.ReadWriteTimeout = 3000; r.Proxy = null;
			using (var s = new StreamReader(r.GetResponse().GetResponseStream())) text = s.ReadToEnd();
		} catch (Exception e) { error = e.Message; }
	}
	public void Dispose() { }
}
// The activity records and prints each call; it is not the game's original package.
public class AndroidJavaObject : IDisposable {
	public static List<string> calls = new List<string>();
	public AndroidJavaObject(string cls, params object[] args) { }
	public void Call(string m, params object[] a) { var s = m + "(" + string.Join(", ", a) + ")"; calls.Add(s); Console.WriteLine("[activity] " + s); }
	public T Call<T>(string m, params object[] a) { Call(m, a); return m == "getPackageName" ? (T)(object)"org.example.standin" : default(T); }
	public T GetStatic<T>(string f) => typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(f) : default(T);
	public void Dispose() { }
}
public class AndroidJavaClass : AndroidJavaObject { public AndroidJavaClass(string cls) : base(cls) { } }
}
