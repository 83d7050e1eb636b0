/*
 * Drives one zombie enemy on top of RoleImp: choosing animations and speeds by type, running a
 * per-state AI, and applying damage. LateUpdate moves the role state toward or away from the egg,
 * then calls UpdateRole, which dispatches to the Play*Ai overrides. Killed takes hits for the
 * elite and zombie modes and updates that mode's static counters on death. ZBSound and ZombieQAnim
 * on the same object read roleState and call ApplyDamagePlayer, ApplyDamageCrystal and
 * HitedComplete.
 */
using UnityEngine;

public class ZombieQ : RoleImp 
{
	private GameObject destroyPos;
	private ZMB zmb;
	private ZType zType;
	private float preHitTime;
	private float hitTimeInterval = 1.0f;
	private ZBSound zbSound;
	public Vector2 roarTime;

	// Use this for initialization
	void Start () 
	{
		StartRole ();

		// zType must be set through SetZType before Start runs. Unlisted types get the regular
		// zombie setup.
		switch (zType) {
		case ZType.Zombie1:
		case ZType.Zombie2:
			AddZombieAnims();
			
			SetWalkSpeed(1.7f);
			SetRunSpeed (4);
			break;
		case ZType.Boss:
			AddBossAnims();
			
			SetWalkSpeed(2);
			SetRunSpeed (2);
			break;
		default:
			AddZombieAnims();
			
			SetWalkSpeed(1.7f);
			SetRunSpeed (4);
			break;
		}

		AnimAddOk ();
		zbSound = GetComponent<ZBSound>();
		// These lines overwrite any roarTime set in the inspector, so SetRoarTime only takes
		// effect if it is called after Start.
		roarTime.x = 1;
		roarTime.y = 4;
	}
	
	private void AddBossAnims()
	{
		AddAnimName (RoleAnim.IdleAnim, "idle");
		AddAnimName (RoleAnim.DieAnim, "death");
		AddAnimName (RoleAnim.WalkAnim, "walk");
		AddAnimName (RoleAnim.ShootAnim, "attack");
		AddAnimName (RoleAnim.HitedAnim, "hited");
	}
	
	private void AddZombieAnims()
	{
		AddAnimName (RoleAnim.IdleAnim, "idle");
		AddAnimName (RoleAnim.WalkAnim, "walk");
		// Three walk names and three attack names are added under one key each.
		AddAnimName (RoleAnim.WalkAnim, "walk2");
		AddAnimName (RoleAnim.WalkAnim, "walk3");
		AddAnimName (RoleAnim.ShootAnim, "attack");
		AddAnimName (RoleAnim.ShootAnim, "attack2");
		AddAnimName (RoleAnim.ShootAnim, "attack3");
		AddAnimName (RoleAnim.HitedAnim, "hited");
		AddAnimName (RoleAnim.DieAnim, "death");
	}

	void LateUpdate()
	{
		// Only during play does the egg override targeting. When an egg exists, a living zombie
		// heads for it. Once it is gone, zombies that were chasing it go back to the player.
		if(GameR.gameState == GameState.GAMEPLAY) {
			if(roleState != RoleState.Die) {
				if(Egg.bHasEgg) {
					if(roleState != RoleState.FindingEggObj && roleState != RoleState.FightingEggObj) {
						ChangeRoleState(RoleState.FindingEggObj);
					} 
				} else {
					if(roleState == RoleState.FindingEggObj || roleState == RoleState.FightingEggObj) {
						ChangeRoleState(RoleState.FindingPlayer);
					}
				}
			}
			
			UpdateRole ();
		} else {
			// After game over the AI keeps updating. In other states, such as pause, the
			// navigation agent is stopped.
			if(GameR.gameManager.bGameOver) {
				UpdateRole ();
			} else {
				if (man) {
					man.Stop ();
				}
			}
		}
	}

	protected override void PlayIdleAi ()
	{
		if (curAnim == null)
		{
			return;
		}
		
		if (CanSeeTarget (towardPlayer))
		{
			ChangeRoleState (RoleState.FindingPlayer);
			
			RandomDestination();
		} else {
			ChangeRoleState (RoleState.Hide);
			
			// A zombie that cannot see the player walks to a random hide point.
			destination = hidePoints [Random.Range (0, hidePoints.Length)].transform.position;
		}
	}
	
	protected override void PlayHideAi()
	{
		if (curAnim == null)
		{
			return;
		}
		
		man.SetDestination (destination);
		
		// Reaching the hide point switches to ReadyFight, which stops the agent and waits until
		// the player is seen.
		if (Distance2Pos (transform.position, man.destination) <= REACHTARGETDISTANCE) {
			ChangeRoleState (RoleState.ReadyFight);
			
			Debug.Log("PlayHideAi ChangeRoleState");
		}
		
		if (NoObstacle ())
		{
			Vector3 forward = transform.TransformDirection (Vector3.forward);
			Vector3 toOther = towardPlayer.position - transform.position;
			
			// A positive dot product means the player is in front of the zombie, within 90 degrees
			// of its forward direction.
			if (Vector3.Dot (forward, toOther) > 0)
			{
				ChangeRoleState (RoleState.FindingPlayer);
				
				RandomDestination();
			}
		}
	}

	protected override void PlayFightingAi()
	{
		if (curAnim == null)
		{
			return;
		}
		
		if (NearTarget (towardPlayer))
		{
			return;
		} else {
			ChangeRoleState (RoleState.FindingPlayer);
			
			// The integer Random.Range(1, 100) gives 1 to 99. With roleAi at 30, values 1 to 30
			// pass, so 30 of 99 rolls head straight for the player.
			if (Random.Range (1, 100) <= roleAi) {
				destination = playerObj.position;
			} else {
				RandomDestination();
			}
		}
	}

	public void ApplyDamagePlayer()
	{
		playerObj.SendMessage ("ApplyDamage",attackforce, SendMessageOptions.DontRequireReceiver);
	}

	protected override void PlayReadyFightAi()
	{
		if (curAnim == null)
		{
			return;
		}
		
		man.Stop ();
		
		if (CanSeeTarget (towardPlayer))
		{
			ChangeRoleState (RoleState.FindingPlayer);
		}
	}
	
	protected override void PlayRandomWalkAi ()
	{
		man.SetDestination (destination);
		if (Distance2Pos (transform.position, man.destination) <= REACHTARGETDISTANCE) {
			
			RandomDestination();
		}
		
		if (CanSeeTarget (towardPlayer))
		{
			ChangeRoleState (RoleState.FindingPlayer);
		}
	}
	
	protected override void PlayFindingPlayerAi ()
	{
		// starTime of 0 means no chase timer is running. The first call starts one with a random
		// length of 3 to 10 seconds.
		if (starTime == 0) {
			starTime = Time.time;
			TIMELONG = Random.Range(3f, 10f);
		}

		// When the timer runs out, it resets, the count rises and the current animation clears.
		// The agent is still sent toward the player a few lines below.
		if (Time.time - starTime >= TIMELONG) {
			starTime = 0;
			findingPlayerCount ++;
			
			curAnim = null;
			
			RandomDestination();
		}
		
		
		man.SetDestination (playerObj.position);
		
		if (NearTarget (towardPlayer))
		{
			findingPlayerCount = 0;
			ChangeRoleState (RoleState.Fighting);
			RandomDestination();
		}
	}
	
	protected override void PlayFightingDestroyAi ()
	{
		if (curAnim == null) {
			return;
		}
		
		// While near the destroy target the zombie stays in this state. Damage comes from
		// ZombieQAnim's attack animation.
		if (NearTarget (ZombieQModeManager.destroyObjPos.transform)) {
		
		} else {
			ChangeRoleState(RoleState.FindingDestroyObj);
		}
	}

	public void ApplyDamageCrystal()
	{
		ZombieQModeManager.crystalBlood -= attackforce;
	}
	
	protected override void PlayFightingEggAi ()
	{
		if (curAnim == null) {
			return;
		}
		
		bool tToward = TowardTarget (Egg.eggTran);
		bool tNear = NearTarget (Egg.eggTran);

		if (tNear) {

			if (tToward) {
				if (beginAttackTime == 0) {
					beginAttackTime = Time.time;
				}
				
				if (Time.time - beginAttackTime >= attackTimeInterval) {
					beginAttackTime = Time.time;
					
				}
			}
		} else {
			ChangeRoleState(RoleState.FindingEggObj);
		}
	}
	
	protected override void PlayFindingDestroyAi ()
	{
		man.SetDestination (ZombieQModeManager.destroyObjPos.transform.position);
		
		if (NearTarget (ZombieQModeManager.destroyObjPos.transform)) {
			ChangeRoleState(RoleState.FightingDestroyObj);
		}
		
		// A player within the range given by the argument 4 pulls the zombie off the destroy
		// target.
		if (NearTarget (towardPlayer, 4)) {
			ChangeRoleState(RoleState.FindingPlayer);
		}
	}
	
	protected override void PlayFindingEggAi ()
	{
		// Without an egg transform the zombie keeps its last destination until LateUpdate changes
		// its state.
		if (Egg.eggTran != null) {
			man.SetDestination(Egg.eggTran.position);
			
			if (NearTarget(Egg.eggTran)) {
				ChangeRoleState(RoleState.FightingEggObj);
			}
		}
	}

	#region QMode

	public void SetZType(ZType zt)
	{
		zType = zt;
	}
	
	public ZType GetZType()
	{
		return zType;
	}

	public void SetZmb(ZMB z)
	{
		zmb = z;
	}

	public ZMB GetZmb()
	{
		return zmb;
	}

	/// <summary>
	/// Elite mode and every other mode differ only in which manager's counters are updated and
	/// which check runs after a death.
	/// </summary>
	protected override void Killed (bool bHitHead)
	{
		if (GameR.modeManager.curMode == GameMode.EliteMode) {
			KilledEliteMode(bHitHead);
		} else {
			KilledZombieMode(bHitHead);
		}
	}

	private void KilledZombieMode(bool bHitHead)
	{
		if (bHitHead) {
			// A head hit deals twice the damage. With attackPower 10 and defense 0.5, a body hit
			// removes 5 and a head hit removes 10.
			blood -= 2 * GameR.weaponManager.GetCurSelectWeapon().attackPower * defense;
		} else {
			blood -= GameR.weaponManager.GetCurSelectWeapon().attackPower * defense;
		}
		
		zbSound.ZombieHitedSound();
		CheckPlayHitAnim ();
		
		if(blood > 0)
		{
			QDT.qdt.showEnemyBlood(blood/fullBlood);
		}
		else
		{
			RoleDie();
			ChangeRoleState (RoleState.Die);
			
			blood = 0;

			if (bHitHead) {
				QDT.qdt.ShowHeadShot();
				ZombieQModeManager.headshots ++;
				GameSoundResPlayR.gameSoundResPlayR.PlayNiceSound();
			}
			ZombieQModeManager.killedCount ++;
			
			
			QDT.qdt.showEnemyBlood(0);
			
			// The tag is changed so the dead body is no longer treated as a live enemy by tag
			// lookups.
			gameObject.tag = "GangstersDeath";
			man.Stop();
			if(man)
			{
				// The navigation agent is destroyed so the body stops moving.
				Destroy(man);
				man = null;
			}

			ZombieQModeManager.zombieQModeManager.CheckQZombies();

			GamePlayR.effectsManager.PlayZombieDieExplosion(headObj.position);
		}
	}

	private void KilledEliteMode(bool bHitHead)
	{
		if (bHitHead) {
			blood -= 2 * GameR.weaponManager.GetCurSelectWeapon().attackPower * defense;
		} else {
			blood -= GameR.weaponManager.GetCurSelectWeapon().attackPower * defense;
		}

		zbSound.ZombieHitedSound();
		CheckPlayHitAnim ();
		
		if(blood > 0)
		{
			QDT.qdt.showEnemyBlood(blood/fullBlood);
		}
		else
		{
			RoleDie();
			ChangeRoleState (RoleState.Die);
			
			blood = 0;
			
			if (bHitHead) {
				QDT.qdt.ShowHeadShot();
				
				EliteQModeManager.headshots ++;
				GameSoundResPlayR.gameSoundResPlayR.PlayNiceSound();
			}
			
			QDT.qdt.showEnemyBlood(0);
			
			gameObject.tag = "GangstersDeath";
			man.Stop();
			if(man)
			{
				Destroy(man);
				man = null;
			}
			EliteQModeManager.killedCount ++;
			EliteQModeManager.eliteQModeManager.CheckQAndC();

			GamePlayR.effectsManager.PlayZombieDieExplosion(headObj.position);
		}
	}

	private void CheckPlayHitAnim()
	{
		// A hit animation plays only after a random gap of 0 to 2 seconds since the last one, so
		// rapid fire does not restart it every frame.
		if (Time.time - preHitTime > hitTimeInterval) {
			ChangeRoleState(RoleState.Hited);
			preHitTime = Time.time;
			hitTimeInterval = Random.Range(0.0f, 2.0f);
		}
	}

	public void HitedComplete()
	{
		// HitedComplete is sent by ZombieQAnim when the hit animation ends. A zombie that died in
		// the meantime stays dead.
		if (roleState != RoleState.Die) {
			ChangeRoleState(RoleState.FindingPlayer);
		}
	}


	public void SetRoarTime(int start, int end) {
		roarTime.x = start;
		roarTime.y = end;
	}

	#endregion
}
