/*
 * Per-level bomb-mode counts: bombs from 1 to 3, and gangsters as level plus one within 2 to 5.
 */
using UnityEngine;

public class NumericalBreakBombModeManager {
	public static int getNeedBreakBombCount(int level){
		return Mathf.Clamp(level, 1, 3);
	}
	public static int getGangstersCount(int level){
		return Mathf.Clamp(level+1, 2, 5);
	}
}
