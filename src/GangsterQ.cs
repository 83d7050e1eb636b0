/*
 * Drives an enemy gunman on top of RoleImp. Start registers the animation names for the chosen
 * weapon and then calls AnimAddOk. LateUpdate runs the role only during gameplay, or after game
 * over as a random wanderer. The Play...Ai overrides handle each role state, and they share
 * curAnim, starTime and destination. ShootGun empties a 30-round clip and switches to Reload, and
 * ReloadComplete, sent by GangsterQAnim, refills it. Killed subtracts weapon damage and on death
 * credits the kill to the current mode's manager.
 */
using UnityEngine;

public class GangsterQ : RoleImp 
{
	//参数
	public ParticleSystem fireEffectParticleSystem;
	public GType gtType;

	public Vector3 target = Vector3.zero;

	/// <summary>
	/// Rounds left in the current clip. ShootGun takes one per shot, and ReloadComplete restores it
	/// to 30.
	/// </summary>
	protected float bulletsPerClip=30;

	/// <summary>
	/// Base role setup runs first, then every animation name is registered, and AnimAddOk comes
	/// only after all of them. Any GType other than GTM4 gets the AK47 set.
	/// </summary>
	void Start()
	{
		StartRole();
		switch(gtType)
		{
		case GType.GTAK47:
			AddAnimsAK47();
			break;
		case GType.GTM4:
			AddAnimsM4();
			break;
		default:
			AddAnimsAK47();
			break;
		}

		AnimAddOk ();
	}

	/// <summary>
	/// Registers the M4 clip names, which carry an _m suffix, with several names per animation
	/// category.
	/// </summary>
	void AddAnimsM4()
	{
		//死亡动作集
		AddAnimName (RoleAnim.DieAnim, "death1");
		AddAnimName (RoleAnim.DieAnim, "death2");
		AddAnimName (RoleAnim.DieAnim, "death3");
		AddAnimName (RoleAnim.DieAnim, "death_crouch");
		//play待机动作动作集
		AddAnimName (RoleAnim.IdleAnim, "idle_m");
		AddAnimName (RoleAnim.IdleAnim, "crouch_idle_m");
		//play跑动作集
		AddAnimName (RoleAnim.RunAnim, "run_m");
		////play走动作集
		AddAnimName (RoleAnim.WalkAnim, "walk_m");
		////换弹动作集
		AddAnimName (RoleAnim.ReloadAnim, "run_reload_m");
		AddAnimName (RoleAnim.ReloadAnim, "crouch_reload_m");
		AddAnimName (RoleAnim.ReloadAnim, "stand_reload_m");
		////开枪动作集
		AddAnimName (RoleAnim.ShootAnim, "shoot_m");
		AddAnimName (RoleAnim.ShootAnim, "walk_shoot_m");
		AddAnimName (RoleAnim.ShootAnim, "run_shoot_m");
		AddAnimName (RoleAnim.ShootAnim, "crouch_shoot_m");
	}

	void AddAnimsAK47()
	{
		//死亡动作集
		AddAnimName (RoleAnim.DieAnim, "death1");
		AddAnimName (RoleAnim.DieAnim, "death2");
		AddAnimName (RoleAnim.DieAnim, "death3");
		AddAnimName (RoleAnim.DieAnim, "death_crouch");
		//play待机动作动作集
		AddAnimName (RoleAnim.IdleAnim, "idle");
		AddAnimName (RoleAnim.IdleAnim, "crouch_idle");
		//play跑动作集
		AddAnimName (RoleAnim.RunAnim, "run");
		////play走动作集
		AddAnimName (RoleAnim.WalkAnim, "walk");
		////换弹动作集
		AddAnimName (RoleAnim.ReloadAnim, "run_reload");
		AddAnimName (RoleAnim.ReloadAnim, "crouch_reload");
		AddAnimName (RoleAnim.ReloadAnim, "stand_reload");
		////支持ak47开枪动作集
		AddAnimName (RoleAnim.ShootAnim, "shoot");
		AddAnimName (RoleAnim.ShootAnim, "walk_shoot");
		AddAnimName (RoleAnim.ShootAnim, "run_shoot");
		AddAnimName (RoleAnim.ShootAnim, "crouch_shoot");
	}
	
	/// <summary>
	/// During gameplay the role updates every frame. After game over, live gangsters keep updating
	/// but wander. In any other state the agent is halted and no role update runs.
	/// </summary>
	void LateUpdate () 
	{
		if (GameR.gameState == GameState.GAMEPLAY) 
		{
			UpdateRole();
			if(roleState != RoleState.Die)
			{
				// A turning speed of 0 while Fighting stops the agent from rotating the body;
				// other live states turn at 360 degrees per second.
				if (roleState == RoleState.Fighting) {
					man.angularSpeed = 0;
				} else {
					man.angularSpeed = 360;
				}
			}
		}
		else if(GameR.gameManager.bGameOver)
		{
			UpdateRole();
			if(roleState != RoleState.Die && roleState != RoleState.RandomWalk)
			{
				ChangeRoleState(RoleState.RandomWalk);
			}
		}
		else
		{
			if(null != man)
			{
				man.Stop();
			}
		}
	}

	/// <summary>
	/// Returns while no animation is current. If the player is visible a fight starts with a new
	/// random destination; otherwise a random hidePoints entry becomes the destination and the
	/// state becomes Hide.
	/// </summary>
	protected override void PlayIdleAi()
	{
		if (curAnim == null) {
			return;
		}

		if(CanSeeTarget(towardPlayer))
		{
			ChangeRoleState(RoleState.Fighting);
			RandomDestination();
		}
		else
		{
			ChangeRoleState(RoleState.Hide);
			destination = hidePoints[Random.Range(0,hidePoints.Length)].transform.position;
		}
	}
	protected override void PlayHideAi()
	{
		if (null == curAnim) {
			return;
		}

		man.SetDestination(destination);

		// Arriving within REACHTARGETDISTANCE of the hide point switches to ReadyFight.
		if(REACHTARGETDISTANCE >= Distance2Pos( this.transform.position, man.destination ))
		{
			ChangeRoleState(RoleState.ReadyFight);
		}

		if(NoObstacle())
		{
			Vector3 fwd = this.transform.TransformDirection(Vector3.forward);
			Vector3 toPlayer = towardPlayer.position - this.transform.position;
			// A positive dot product means the player is less than 90 degrees from forward, so an
			// unobstructed player behind the gangster does not start a fight.
			if(Vector3.Dot (fwd,toPlayer) > 0)
			{
				ChangeRoleState(RoleState.Fighting);	
				RandomDestination();
			}
		}
	}

	protected override void PlayFightingAi()
	{
		if (curAnim == null) {
			return;
		}
		if (curAnim != null) {
			// While a move clip is current the gangster walks to destination. On arrival it stops,
			// takes a random clip from walkRunStopShootAnimArrayList, resets the timer and picks
			// the next destination.
			if(curAnim.StartsWith("run") || curAnim.StartsWith("walk"))
			{
				man.SetDestination(destination);
				if(REACHTARGETDISTANCE >= Distance2Pos( this.transform.position, man.destination ))
				{
					man.Stop();
					starTime = 0;
					curAnim = (string)walkRunStopShootAnimArrayList[Random.Range(0, walkRunStopShootAnimArrayList.Count)];
					RandomDestination();
				}
			}
			else
			{
				// Standing fire lasts a random 5.5 to 10.5 seconds from the first stopped frame.
				// After that, curAnim is cleared and the timer is reset.
				man.Stop();
				//多少秒后停止射击
				if(starTime == 0)
				{	    
					starTime = Time.time;
					TIMELONG = Random.Range(5.5f,10.5f);
				}
				if(Time.time - starTime >= TIMELONG)
				{    			
					curAnim = null;
					starTime = 0;
				}
			}
		}


		// Losing sight switches to FindingPlayer; otherwise shots fire only on frames where
		// TowardTarget returns true.
		if(!CanSeeTarget(towardPlayer))
		{
			ChangeRoleState(RoleState.FindingPlayer);
		}
		else
		{
			if(TowardTarget(towardPlayer))
			{
				ShootGun();
			}
		}
	}

	/// <summary>
	/// The first call only stamps beginAttackTime, so the first shot comes a full
	/// attackTimeInterval later, and after that one shot per interval. A shot hits with chance
	/// hitPlayRandom: at 0.3, about 30 percent of shots send ApplyDamage with attackforce.
	/// </summary>
	protected virtual void ShootGun()
	{   
		if (beginAttackTime == 0) {
			beginAttackTime = Time.time;
		}
		//至少攻击间隔为attackTimeInterval
		if (Time.time - beginAttackTime >= attackTimeInterval) {           
			fireEffectParticleSystem.Play();
			if (Random.value <= hitPlayRandom && playerObj) {
				playerObj.SendMessage ("ApplyDamage", attackforce, SendMessageOptions.DontRequireReceiver);
				Debug.Log("attackforce:" + attackforce);
			}
			
			bulletsPerClip--;
			beginAttackTime = Time.time;
			if (gtType == GType.GTAK47) {
				SendMessage("AK47ShootSound");
			} else if(gtType == GType.GTM4) {
				SendMessage("M4a1ShootSound");
			}
		}

		// An empty clip enters Reload and zeroes the timer, so the shot after a reload again waits
		// a full interval. Sounds reach QGangsterSoundController by SendMessage.
		if (bulletsPerClip <= 0) {
			ChangeRoleState (RoleState.Reload);
			beginAttackTime = 0;
			if (gtType == GType.GTAK47) {
				SendMessage("AK47ClipSound");
			} else if(gtType == GType.GTM4) {
				SendMessage("M4a1ClipSound");
			}

		}
	}

	/// <summary>
	/// Holds position at the hide point until the player is visible.
	/// </summary>
	protected override void PlayReadyFightAi()
	{
		if (curAnim == null) {
			return;
		}
		man.Stop ();
		if(CanSeeTarget(towardPlayer))
		{
			ChangeRoleState(RoleState.Fighting);	
		}
	}
	/// <summary>
	/// Wanders between random destinations, switching to Fighting if the player comes into view.
	/// </summary>
	protected override void PlayRandomWalkAi()
	{
		man.SetDestination (destination);
		if (REACHTARGETDISTANCE >= Distance2Pos (this.transform.position, man.destination)) {			
			RandomDestination ();
		}

		if (CanSeeTarget(towardPlayer)) {
			ChangeRoleState(RoleState.Fighting);
		}
	}

	protected override void PlayFindingPlayerAi()
	{
		if (null == curAnim) 
		{
			return;
		}

		// Every random 3 to 5 seconds the search times out, counts one more attempt and picks a
		// new destination. For the first three attempts the gangster roams; from
		// findingPlayerCount 3 on it heads straight for playerObj.
		if(starTime == 0)
		{			
			starTime = Time.time;
			TIMELONG = Random.Range(3f,5f); 
		}
		
		if(Time.time - starTime >= TIMELONG)
		{
			starTime = 0;
			findingPlayerCount++;
			curAnim = null;
			RandomDestination();    			
		}
		
		if(findingPlayerCount < 3)
		{   
			man.SetDestination(destination);			
			if(REACHTARGETDISTANCE >= Distance2Pos( this.transform.position, man.destination ))
			{
				man.Stop();
				curAnim = null;				
				RandomDestination();
			}				
		}else{			
			man.SetDestination(playerObj.position);
		}
		
		// Seeing the player resets the attempt count, so a later search again starts with roaming.
		if(CanSeeTarget(towardPlayer))
		{
			Debug.Log("CanSeePlayer");
			findingPlayerCount = 0;
			ChangeRoleState(RoleState.Fighting);
			RandomDestination();
		}
	}

	/// <summary>
	/// Sent by GangsterQAnim when the reload clip ends; a dead gangster is not put back into
	/// Fighting.
	/// </summary>
	public void ReloadComplete()
	{
		if(roleState != RoleState.Die)
		{
			bulletsPerClip = 30;
			ChangeRoleState(RoleState.Fighting);
		}
	}

	public void SetGType(GType gType)
	{
		gtType = gType;
	}

	/// <summary>
	/// Both branches apply damage the same way but credit kills and headshots to different mode
	/// managers.
	/// </summary>
	protected override void  Killed (bool bHitHead)
	{
		if(GameR.modeManager.curMode == GameMode.EliteMode)
		{
			KilledEliteMode(bHitHead);
		}
		else
		{
			KilledNoEliteMode(bHitHead);
		}
	}

	void KilledEliteMode (bool bHitHead)
	{
		Debug.Log (defense);
		// Damage is attackPower times defense, doubled for headshots. For example, with
		// attackPower 20, defense 1 and blood 100, a headshot leaves 60 and shows 0.6 on the enemy
		// bar.
		if (bHitHead) {
			blood -= 2 * GameR.weaponManager.GetCurSelectWeapon ().attackPower * defense;
		} else {
			blood -= GameR.weaponManager.GetCurSelectWeapon ().attackPower * defense;
		}
		if (blood > 0) {
			QDT.qdt.showEnemyBlood (0.01f * blood);
			GameSoundResPlayR.gameSoundResPlayR.PlayHit ();
		} else {
			RoleDie ();
			blood = 0;
			if (bHitHead) {
				QDT.qdt.ShowHeadShot ();
				EliteQModeManager.headshots++;
				GameSoundResPlayR.gameSoundResPlayR.PlayNiceSound ();
			}
			EliteQModeManager.killedCount++;
			QDT.qdt.showEnemyBlood (0);
			// The retag, agent removal and Die state all come before CheckQAndC, so the check sees
			// the kill already counted.
			gameObject.tag = "GangstersDeath";
			man.Stop ();
			if (null != man) {
				Destroy (man);
				man = null;
			}
			GameSoundResPlayR.gameSoundResPlayR.PlayGDie ();
			ChangeRoleState (RoleState.Die);
			EliteQModeManager.eliteQModeManager.CheckQAndC ();
		}
	}

	void KilledNoEliteMode (bool bHitHead)
	{
		if (bHitHead) {
			blood -= 2 * GameR.weaponManager.GetCurSelectWeapon ().attackPower * defense;
		} else {
			blood -= GameR.weaponManager.GetCurSelectWeapon ().attackPower * defense;
		}
		if (blood > 0) {
			QDT.qdt.showEnemyBlood (0.01f * blood);
			GameSoundResPlayR.gameSoundResPlayR.PlayHit ();
		} else {
			RoleDie ();
			blood = 0;
			if (bHitHead) {
				QDT.qdt.ShowHeadShot ();
				GangsterQModeManager.headshots++;
				GameSoundResPlayR.gameSoundResPlayR.PlayNiceSound ();
			}
			GangsterQModeManager.killedCount++;
			QDT.qdt.showEnemyBlood (0);
			gameObject.tag = "GangstersDeath";
			man.Stop ();
			if (null != man) {
				Destroy (man);
				man = null;
			}
			GameSoundResPlayR.gameSoundResPlayR.PlayGDie ();
			ChangeRoleState (RoleState.Die);
			GangsterQModeManager.gangsterQModeManager.CheckQGangsters ();
		}
	}
}
