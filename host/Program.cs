using System;
using System.Globalization;
using System.Text;
using UnityEngine;

// Typed commands, one a line; each returns what it prints. Game time passes only through commands:
// 0.1 s of frames after each action, or `wait S`.
public static class Commands {
	const string Usage = "commands: click NAME | press NAME | release NAME | key Escape | type NAME TEXT | wait SECONDS\n" +
		"  | shoot NAME [head] | use NAME | show | quit\n";
	public static RedeemServer server;

	public static void Start() {
		EngineHost.RegisterScene(0, "menu", MenuScene.Build);
		for (int i = 1; i <= 3; i++) EngineHost.RegisterScene(i, "map" + i, MapScene.Build);
		if (server == null) {
			server = new RedeemServer();
			try { server.Start((Resources.Load("Server") as TextAsset).text.Trim()); }
			catch (Exception e) { Console.WriteLine("[server] not started: " + e.Message); }
		}
		EngineHost.LoadScene(0);
	}

	public static string Run(string line) {
		string[] w = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
		string a = w.Length > 1 ? w[1] : "", rest = w.Length > 2 ? w[2] : "";
		switch (w.Length > 0 ? w[0] : "") {
		case "click": return Click(a);
		case "press": return Press(a);
		case "release": return Release(a);
		case "key": return Key(a);
		case "type": return Type(a, rest);
		case "wait": return Wait(float.Parse(a, CultureInfo.InvariantCulture));
		case "shoot": return Shoot(a, rest == "head");
		case "use": return Use(a);
		case "show": return Show();
		case "quit": return "";
		}
		return Usage;
	}

	static T[] All<T>() where T : Component {
		return UnityEngine.Object.FindObjectsOfType(typeof(T)) as T[];
	}

	// The active scene object of that name; the last created wins. As in NGUI, a faded-out panel takes no touch.
	public static GameObject Find(string name) {
		GameObject found = null;
		foreach (Transform t in All<Transform>()) if (t.name == name && !FadedOut(t)) found = t.gameObject;
		return found;
	}

	static bool FadedOut(Transform t) {
		for (; t != null; t = t.parent) {
			UIPanel panel = t.GetComponent<UIPanel>();
			if (panel != null && panel.alpha <= 0) return true;
		}
		return false;
	}

	static string Settle() {
		EngineHost.Run(0.1f);
		return "";
	}

	// As NGUI does it: UIButton.current is the button while OnClick goes to its object and its receivers.
	public static string Click(string name) {
		GameObject go = Find(name);
		if (go == null) return "no active " + name + "\n";
		UIButton button = go.GetComponent<UIButton>();
		UIButton.current = button;
		go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		if (button != null) EventDelegate.Execute(button.onClick);
		UIButton.current = null;
		return Settle();
	}

	public static string Press(string name) { return Pressed(name, true); }
	public static string Release(string name) { return Pressed(name, false); }

	static string Pressed(string name, bool down) {
		GameObject go = Find(name);
		if (go == null) return "no active " + name + "\n";
		go.SendMessage("OnPress", down, SendMessageOptions.DontRequireReceiver);
		return Settle();
	}

	public static string Key(string key) {
		EngineHost.KeyUp((KeyCode)Enum.Parse(typeof(KeyCode), key, true));
		EngineHost.Frame();
		return Settle();
	}

	public static string Type(string name, string text) {
		GameObject go = Find(name);
		UILabel label = go == null ? null : go.GetComponent<UILabel>();
		if (label == null) return "no active label " + name + "\n";
		label.text = text;
		return Settle();
	}

	public static string Wait(float seconds) {
		EngineHost.Run(seconds);
		return "";
	}

	// What the controller does when it fires: the gun in hand's mesh plays the shot, then the raycast
	// hits the enemy's body or head collider: damage to the enemy, the impact effect there.
	public static string Shoot(string name, bool head) {
		GameObject go = Find(name);
		RoleI role = go == null ? null : go.GetComponent<RoleI>();
		if (role == null) return "no active enemy " + name + "\n";
		foreach (PlayerWeapons pw in All<PlayerWeapons>()) {
			pw.weaponOrder[pw.currentWeapon].GetComponent<WeaponBehavior>().weaponMesh.SendMessage("shoot1", SendMessageOptions.DontRequireReceiver);
		}
		role.ApplyDamage(head);
		WeaponEffects[] effects = All<WeaponEffects>();
		Transform part = head ? role.headObj : go.transform.FindChild("Body");
		Collider collider = part == null ? null : part.GetComponent<Collider>();
		if (effects.Length > 0 && collider != null) {
			RaycastHit hit = new RaycastHit { collider = collider, point = part.position, normal = Vector3.up };
			effects[0].ImpactEffects(hit);
		}
		return Settle();
	}

	// The controller's use action: a hostage is rescued, a bomb defused.
	public static string Use(string name) {
		GameObject go = Find(name);
		if (go == null) return "no active " + name + "\n";
		Hostage hostage = go.GetComponent<Hostage>();
		BreakBomb bomb = go.GetComponent<BreakBomb>();
		if (hostage != null) hostage.Rescued();
		if (bomb != null) bomb.Breaked();
		return Settle();
	}

	public static string Show() {
		StringBuilder s = new StringBuilder();
		s.Append("scene: " + Application.loadedLevelName + "  state: " + GameR.gameState + "\npanels:");
		foreach (Transform t in All<Transform>())
		{
			// A faded-out panel counts as closed.
			UIPanel panel = t.GetComponent<UIPanel>();
			if (panel != null ? panel.alpha > 0 : t.name.EndsWith("Panel")) s.Append(" " + t.name);
		}
		s.Append("\n");
		foreach (UILabel label in All<UILabel>()) s.Append("  " + label.name + ": " + label.text + "\n");
		s.Append("coins: " + PlayerRManager.player.coins + "  blood: " + PlayerRManager.player.blood + "\n");
		return s.ToString();
	}
}

public static class Program {
	static void Main() {
		Commands.Start();
		Commands.Wait(0.1f);
		Console.Write(Commands.Show());
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit") {
			try { Console.Write(Commands.Run(line)); }
			catch (Exception e) { Console.WriteLine("error: " + e.Message); }
		}
	}
}
