using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Picks the animation of the role's state from the sets the subclass adds, hands it to callback
/// each update and sets the agent's speed for walk and run names.
/// </summary>
public class RoleImp : RoleI
{
	public CallbackNoRet<string> callback;
	// Subclasses set it to null to ask for a new pick.
	public string curAnim;
	protected ArrayList walkRunStopShootAnimArrayList;
	private Dictionary<RoleAnim, ArrayList> anims;
	private RoleState animState;
	private float walkSpeed = 1.5f, runSpeed = 4f;

	public void AddAnimName(RoleAnim ra, string animName)
	{
		if(anims == null){
			anims = new Dictionary<RoleAnim, ArrayList>();
		}
		if(!anims.ContainsKey(ra)){
			anims[ra] = new ArrayList();
		}
		anims[ra].Add(animName);
	}

	public void AnimAddOk()
	{
		// Shooting without moving: the shoot names that do not start with run or walk.
		walkRunStopShootAnimArrayList = new ArrayList();
		if(anims.ContainsKey(RoleAnim.ShootAnim)){
			foreach(string s in anims[RoleAnim.ShootAnim]){
				if(!s.StartsWith("run") && !s.StartsWith("walk")){
					walkRunStopShootAnimArrayList.Add(s);
				}
			}
		}
	}

	protected override void UpdateRole()
	{
		base.UpdateRole();
		if(curAnim == null || animState != roleState){
			animState = roleState;
			ArrayList set;
			// A role without the set of its state walks.
			if(!anims.TryGetValue(AnimOf(roleState), out set)){
				set = anims[RoleAnim.WalkAnim];
			}
			curAnim = (string)set[Random.Range(0, set.Count)];
		}
		if(man){
			if(curAnim.StartsWith("run")){
				man.speed = runSpeed;
			}else if(curAnim.StartsWith("walk")){
				man.speed = walkSpeed;
			}
		}
		callback(curAnim);
	}

	private RoleAnim AnimOf(RoleState rs)
	{
		switch(rs){
		case RoleState.Idle:
		case RoleState.ReadyFight:
			return RoleAnim.IdleAnim;
		case RoleState.Hide:
		case RoleState.FindingPlayer:
		case RoleState.FindingDestroyObj:
		case RoleState.FindingEggObj:
			return RoleAnim.RunAnim;
		case RoleState.Fighting:
		case RoleState.FightingDestroyObj:
		case RoleState.FightingEggObj:
			return RoleAnim.ShootAnim;
		case RoleState.Reload:
			return RoleAnim.ReloadAnim;
		case RoleState.Hited:
			return RoleAnim.HitedAnim;
		case RoleState.Die:
			return RoleAnim.DieAnim;
		}
		// RandomWalk, SeekHostage and NurseHostage walk.
		return RoleAnim.WalkAnim;
	}

	public void SetWalkSpeed(float speed)
	{
		walkSpeed = speed;
	}

	public void SetRunSpeed(float speed)
	{
		runSpeed = speed;
	}
}
