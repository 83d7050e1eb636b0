/*
 * Plays gunfire and reload sounds for a gangster on one AudioSource, using clips taken from the
 * shared GameSoundResPlayR object. GangsterQ and GangsterSniperQ call these methods by
 * SendMessage. Multi-step reload sounds are chained with Invoke delays. The methods that play a
 * clip return without playing while GameR.bSound is false.
 */
using UnityEngine;

public class QGangsterSoundController : MonoBehaviour
{
    AudioSource gAudio;

    [HideInInspector]
    public AudioClip[] m4a1ShootClip;
    AudioClip m4a1ClipinClip;
    AudioClip m4a1ClipoutClip;

    int shootIndex;


    [HideInInspector]
    public AudioClip ak47ShootClip;
    AudioClip ak47ClipinClip;
    AudioClip ak47ClipoutClip;



	AudioClip awpShoot;
	AudioClip awpClipin;
	AudioClip awpClipout;	
	AudioClip awpBoltpullback;
	AudioClip awpBoltpullforward;

	
	AudioClip[] knifeShoot;
	int knifeShootIndex;

    int index;
	
	float steptime;
	int st = 1;


	void Start ()
	{
        GameSoundResPlayR gSrp = GamePlayR.gameSoundResPlay;


        // All sounds share this source, so starting any clip cuts off the one playing.
        gAudio = gameObject.AddComponent<AudioSource>();
        gAudio.loop = false;
        gAudio.playOnAwake = false;
        gAudio.volume = 1f;
        gAudio.rolloffMode = AudioRolloffMode.Logarithmic;


        m4a1ShootClip = gSrp.m4shoot;
        m4a1ClipinClip = gSrp.m4clipin;
        m4a1ClipoutClip = gSrp.m4clipout;
        // One M4 shot variant is picked per gangster and reused for every shot.
        shootIndex = Random.Range(0, m4a1ShootClip.Length);


        ak47ShootClip = gSrp.ak47Shoot;
        ak47ClipinClip = gSrp.ak47Clipin;
        ak47ClipoutClip = gSrp.ak47Clipout;

        awpShoot = gSrp.awpShoot;
        awpClipin = gSrp.awpClipin;
        awpClipout = gSrp.awpClipout;
        awpBoltpullback = gSrp.awpBoltpullback;
        awpBoltpullforward = gSrp.awpBoltpullforward;
        knifeShoot = gSrp.knifeShoot;
    }
	
	void Update () 
	{		

	}

#region Ak47No2

    public void M4a1ShootSound()
    {
        if (!GameR.bSound)
        {
            return;
        }
        gAudio.clip = m4a1ShootClip[shootIndex];
        gAudio.Play();
    }

    /// <summary>
    /// Has no bSound check of its own. Clip-out follows 0.5 s later and clip-in 1.3 s after that,
    /// 1.8 s in total.
    /// </summary>
    public void M4a1ClipSound()
    {
        Invoke("M4a1ClipOutSound", 0.5f);
    }

    public void M4a1ClipOutSound()
    {
        if (!GameR.bSound)
        {
            return;
        }
        gAudio.clip = m4a1ClipoutClip;
        gAudio.Play();
        Invoke("M4a1ClipInSound", 1.3f);
    }

    public void M4a1ClipInSound()
    {
        if (!GameR.bSound)
        {
            return;
        }
        gAudio.clip = m4a1ClipinClip;
        gAudio.Play();
    }


    public void AK47ShootSound()
    {
        if (!GameR.bSound)
        {
            return;
        }
        gAudio.clip = ak47ShootClip;
        gAudio.Play();
    }

    public void AK47ClipSound()
    {
        if (!GameR.bSound)
        {
            return;
        }
        gAudio.clip = ak47ClipoutClip;
        gAudio.Play();
        // Clip-out plays at once and clip-in follows 1.6 s later.
        Invoke("AK47ClipInSound", 1.6f);
    }

    public void AK47ClipInSound()
    {
        if (!GameR.bSound)
        {
            return;
        }
        gAudio.clip = ak47ClipinClip;
        gAudio.Play();
    }
#endregion

	public void JujiShootSound ()
	{
        if (!GameR.bSound)
        {
            return;
        }
        gAudio.clip = awpShoot;
		gAudio.Play();
	}
	
	/// <summary>
	/// Reload chain: clip out, clip in after 1 s, bolt back after 0.5 s more, then bolt forward
	/// after another 0.5 s, 2 s in all. A step skipped while sound is off schedules none of the
	/// later steps.
	/// </summary>
	public void JujiClipSound ()
	{
        if (!GameR.bSound)
        {
            return;
        }
        gAudio.clip = awpClipout;
		gAudio.Play();
		Invoke("JujiClipInSound",1f);
	}
	
	public void JujiClipInSound ()
	{
        if (!GameR.bSound)
        {
            return;
        }
        gAudio.clip = awpClipin;
		gAudio.Play();
		Invoke ("JujiBoltpullSound",0.5f);
	}
	
	public void JujiBoltpullSound ()
	{
        if (!GameR.bSound)
        {
            return;
        }
		gAudio.clip = awpBoltpullback;
		gAudio.Play();
		Invoke("JujiBoltpull2Sound",0.5f);
	}
	public void JujiBoltpull2Sound ()
	{
        if (!GameR.bSound)
        {
            return;
        }
        gAudio.clip = awpBoltpullforward;
		gAudio.Play();
	}

	public void KnifeShoot ()
	{
        if (!GameR.bSound)
        {
            return;
        }
        gAudio.clip = knifeShoot[knifeShootIndex];
		gAudio.Play();
	}
}
