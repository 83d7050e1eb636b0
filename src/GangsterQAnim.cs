/*
 * Plays the clips that GangsterQ requests through the callback set in Awake. Death and reload
 * clips play once and are latched so a repeat request is ignored. Looping clips are crossfaded
 * again each frame until playback starts.
 */
using UnityEngine;

public class GangsterQAnim : MonoBehaviour 
{
	private string preAnimName;
	bool bReload;
	bool bRetryCrossFade = false;
	public bool bDeath = false;
	AnimationState shoot;
	
	void Awake()
	{
		GetComponent<Animation>().Stop();
		GetComponent<Animation>().wrapMode = WrapMode.Loop;
		GetComponent<GangsterQ>().callback = playAnimByName;
	}

	void Update()
	{
		// A reload counts as finished once its play-once clip stops, and ReloadComplete then
		// refills the clip.
		if (bReload && !GetComponent<Animation> ().isPlaying) {
			SendMessage ("ReloadComplete", SendMessageOptions.DontRequireReceiver);
			bReload = false;
		}
		if (bRetryCrossFade) {
			if (!GetComponent<Animation> ().isPlaying) {
				GetComponent<Animation>().CrossFade (preAnimName);
			} else {
				bRetryCrossFade = false;
			}
		}
			
	}

	public void playAnimByName(string animName)
    {
		preAnimName = animName;
		if (animName.StartsWith ("death") || animName.Contains("reload")) {
			if (animName.Contains ("reload")) {
				if (!bReload) {
					GetComponent<Animation> () [animName].wrapMode = WrapMode.Once;
					GetComponent<Animation>().CrossFade (animName);
					bReload = true;
				}
			} else {
				// bDeath is never cleared here, so only the first death clip requested plays.
				if(!bDeath)
				{
					GetComponent<Animation> () [animName].wrapMode = WrapMode.Once;
					GetComponent<Animation>().CrossFade (animName);
					bDeath = true;
				}
			}
			bRetryCrossFade = false;
		} else {
			GetComponent<Animation>().wrapMode = WrapMode.Loop;
			GetComponent<Animation>().CrossFade (animName);
			bRetryCrossFade = true;
		}
	}
}
