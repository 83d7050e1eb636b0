/*
 * Fades a UI panel's alpha at a fixed rate worked out in Start from from, to and time. Each Play
 * method sets a starting alpha and a direction flag, and Update then moves alpha by that rate each
 * frame.
 */
using UnityEngine;

public class AlphaTween : MonoBehaviour {
	public UIPanel panel;
	public float from;
	public float to;
	public float time;

	bool bForward = false;
	bool bBack = false;
	float alphaPerSecond;
	
	float startTime;
	// Use this for initialization
	void Start () {
		// Rate per second. For example, from 0, to 1 and time 0.5 give 2 per second.
		alphaPerSecond = (to-from)/time;
	}
	
	// Update is called once per frame
	void Update () {
		if(bForward && startTime<=Time.time){
			panel.alpha += alphaPerSecond*Time.deltaTime;
		}
		if(bBack){
			panel.alpha -= alphaPerSecond*Time.deltaTime;
		}
	}
	public void PlayForwardNow(){
		startTime = Time.time;
		panel.alpha = from;
		bForward = true;
		bBack = false;
	}
	public void PlayForward(){
		// This delays the fade by time seconds through startTime, which Update checks;
		// PlayForwardNow starts the fade this frame.
		startTime = Time.time + time;
		panel.alpha = from;
		bForward = true;
		bBack = false;
	}
	public void PlayBack(){
		panel.alpha = to;
		bForward = false;
		bBack = true;
	}
	public void PlayHide(){
		bBack = bForward =  false;
		panel.alpha = 0f;
	}
}
