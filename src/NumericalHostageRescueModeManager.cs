/*
 * Per-level hostage counts from 1 to 3, and gangsters as level plus one within 2 to 5.
 */
using UnityEngine;

public class NumericalHostageRescueModeManager {
	public static int getNeedRescueHostageCount(int level){
		return Mathf.Clamp(level, 1, 3);
	}
	public static int getGangstersCount(int level){
		return Mathf.Clamp(level+1, 2, 5);
	}
}
