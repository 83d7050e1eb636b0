using UnityEngine;
using System.Collections;

public class GameManagerInterface {

	// 0 redeemed, another number refused, -1 when no answer came.
	public static int ret;
	public static string good_id = "";

	// Asks the game's server (address in Resources/Server) to redeem a code; it answers "ret good_id".
	public IEnumerator exchangeGood(string code, int type, GameObject obj, string method) {
		string address = (Resources.Load("Server") as TextAsset).text.Trim();
		WWW www = new WWW(address + "exchange?code=" + System.Uri.EscapeDataString(code) + "&type=" + type);
		while (!www.isDone) {
			yield return null;
		}
		ret = -1;
		good_id = "";
		if (string.IsNullOrEmpty(www.error) && !string.IsNullOrEmpty(www.text)) {
			string[] answer = www.text.Trim().Split(' ');
			ret = int.Parse(answer[0]);
			if (answer.Length > 1) {
				good_id = answer[1];
			}
		}
		obj.SendMessage(method);
	}
}
