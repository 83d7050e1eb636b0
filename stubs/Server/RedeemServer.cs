// Stand-in for the game's redeem-code server: on localhost, /exchange?code=C&type=T answers "0 good_id" for a code listed in codes.txt (once each) and "1" for any other.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

public class RedeemServer {
	HttpListener listener;
	Dictionary<string, string> codes = new Dictionary<string, string>();
	HashSet<string> used = new HashSet<string>();

	// prefix: the address of Server.txt, e.g. http://127.0.0.1:8719/
	public void Start(string prefix) {
		foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "codes.txt"))) {
			string[] p = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (p.Length == 2) codes[p[0]] = p[1];
		}
		listener = new HttpListener();
		listener.Prefixes.Add(prefix);
		listener.Start();
		new Thread(Serve) { IsBackground = true }.Start();
	}

	void Serve() {
		while (true) {
			HttpListenerContext c;
			try { c = listener.GetContext(); } catch (Exception) { return; }
			string code = c.Request.QueryString["code"] ?? "", answer = "1";
			if (!c.Request.Url.AbsolutePath.EndsWith("/exchange")) { c.Response.StatusCode = 404; answer = ""; }
			else lock (used) if (codes.ContainsKey(code) && used.Add(code)) answer = "0 " + codes[code];
			byte[] b = Encoding.UTF8.GetBytes(answer);
			c.Response.OutputStream.Write(b, 0, b.Length);
			c.Response.Close();
		}
	}

	public void Stop() { listener.Close(); }
}
