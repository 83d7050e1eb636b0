/*
 * Base class for AI roles that pick destinations among tagged spawn-point children, run per-frame
 * behaviour by RoleState through virtual hooks, and handle hits and coin rewards. Subclasses call
 * StartRole to load the points and the NavMeshAgent, then call UpdateRole each frame; the hooks
 * here only log or do nothing. The player and facing-target transforms are static, found by tag on
 * first use and shared by every role. TAnimIndex holds randomly chosen animation variant indices.
 */
using UnityEngine;

public class TAnimIndex
{
	public float fDie = 0f;//0,1,2,3
	public float fRandowmWalk = 0f;//0,1
	public float fFindingPlayer = 0f;//0,1
	public float fStandRunWalkOrCrouchShoot = 0f;//0,1 2,3
	
	public TAnimIndex()
	{
		// Integer Random.Range excludes its maximum, so fDie and fStandRunWalkOrCrouchShoot fall
		// in 0..3 and the other two in 0..1.
		fDie = Random.Range(0,4);
		fFindingPlayer = Random.Range(0, 2);
		fRandowmWalk = Random.Range(0, 2);
		fStandRunWalkOrCrouchShoot = Random.Range(0, 4);
	}
	
	public void RandomFindingPlayer()
	{
		fFindingPlayer = Random.Range(0, 2);
	}
	
	public void RandowmWalk()
	{
		fRandowmWalk = Random.Range(0, 2);
	}
	
	public void RandowmStandRunOrWalkShoot()
	{
		// The test holds for 7 of the 10 values 0..9, so variant 0 or 1 is picked 70% of the time
		// and variant 2 or 3 otherwise.
		if(Random.Range(0, 10) <= 6)
		{
			fStandRunWalkOrCrouchShoot = Random.Range(0, 2);
		}
		else 
		{
			fStandRunWalkOrCrouchShoot = Random.Range(2, 4);
		}
	}
}

public class RoleI : MonoBehaviour 
{
	public RoleState tmpRoleState = RoleState.Idle;
	public RoleState roleState {
		get {
			return tmpRoleState;
		}
		// Once Die is set, every later write is ignored, so death is final whichever setter is
		// used.
		set {
			if(tmpRoleState != RoleState.Die){
				tmpRoleState = value;
			}
		}
	}
	public RoleState preRoleState = RoleState.Idle;

	public Vector3 destination = Vector3.zero;
	public NavMeshAgent man = null;
	/// <summary>
	/// Static, so all roles share one player and one facing target; SetPlayerObj and
	/// SetTowardPlayer change them for every instance.
	/// </summary>
	public static Transform playerObj = null;
	public static Transform towardPlayer = null;
	public static string playerTag;
	public static string towardTag;
	
	protected float beginAttackTime = 0.0f;
	protected float attackTimeInterval = 0.1f;
	public float attackforce = 1.0f;
	public float roleAi = 0f;
	public float starTime = 0f;
	public float TIMELONG = 5.5f;
	public float findingPlayerCount = 0f;
	public float hitPlayRandom = 1f;
	
	public int hitedCount = 0;
	
	/// <summary>
	/// Compared against horizontal distance only; SetReachTargetDistance replaces the 0.5 default.
	/// </summary>
	protected float REACHTARGETDISTANCE = 0.5f;
	
	public LayerMask layerMask;
	public Transform headObj = null;
	
	public float blood = 100f;//血值
	public float fullBlood = 100f;//值
	
	public float defense = 0.1f;
	
	protected Transform[] rolePoints = null;
	protected Transform[] hidePoints = null;
	
	
	protected void StartRole()
	{
		// Points are loaded only once per instance; later StartRole calls reuse them.
		if(rolePoints == null){
			//获取节点
			GameObject obj = GameObject.FindGameObjectWithTag("GenerateGangstersPoints");
			// Path is Map{current}/Pos{n}/FreePoint, where n is (selected level - 1) modulo the
			// map's playerPosCount; e.g. level 5 with 3 positions gives Pos1.
			// GetComponentsInChildren also returns the FreePoint transform itself, so it can be
			// chosen too.
			rolePoints = obj.transform.FindChild("Map" + GameR.mapManager.GetCurMapIndex()).FindChild("Pos" + (
				(LevelModeManager.curSelectLevel-1) % GameR.mapManager.GetMapByIndex(GameR.mapManager.GetCurMapIndex()-1).playerPosCount)).FindChild("FreePoint").GetComponentsInChildren<Transform>();
		}
		if(hidePoints == null){
			//获取节点
			GameObject obj = GameObject.FindGameObjectWithTag("GenerateGangstersPoints");
			hidePoints = obj.transform.FindChild("Map" + GameR.mapManager.GetCurMapIndex()).FindChild("Pos" + (
				(LevelModeManager.curSelectLevel-1) % GameR.mapManager.GetMapByIndex(GameR.mapManager.GetCurMapIndex()-1).playerPosCount)).FindChild("HidePoint").GetComponentsInChildren<Transform>();
		}
		man = GetComponent<NavMeshAgent>();
		RandomDestination();
	}
	
	protected void RandomDestination()
	{
		// Hide always targets a hide point; any other state has an even chance of a hide point or
		// a free point.
		if (roleState == RoleState.Hide) {
			if (hidePoints != null) {
				destination = hidePoints [Random.Range (0, hidePoints.Length)].transform.position;
			}
		}
		else {
			if (Random.Range (0, 10) < 5) {
				if (hidePoints != null) {
					destination = hidePoints [Random.Range (0, hidePoints.Length)].transform.position;
				}
			} else {
				if(rolePoints != null){
					destination = rolePoints[Random.Range(0, rolePoints.Length)].transform.position;
				}
			}
		}
	}

	protected virtual void UpdateRole()
	{
		// Found lazily by the static tags, which must be set through SetPlayerTag and SetTowardTag
		// before the first update.
		if(!playerObj)
		{
			playerObj = GameObject.FindGameObjectWithTag(playerTag).transform;
		}
		if(!towardPlayer)
		{
			towardPlayer = GameObject.FindGameObjectWithTag(towardTag).transform;
		}
		
		switch(roleState)
		{
			case RoleState.Idle:
				PlayIdleAi();
				break;
			case RoleState.Hide:
				PlayHideAi();
				break;
			case RoleState.RandomWalk:
				PlayRandomWalkAi();
				break;
			case RoleState.ReadyFight:
				PlayReadyFightAi();
				break;
			case RoleState.Fighting:
				PlayFightingAi();
				break;
			case RoleState.FindingPlayer:
				PlayFindingPlayerAi();
				break;
			case RoleState.Reload:
				PlayReloadAi();
				break;
			case RoleState.FightingDestroyObj:
				PlayFightingDestroyAi();
				break;
			case RoleState.FightingEggObj:
				PlayFightingEggAi();
				break;
			case RoleState.FindingDestroyObj:
				PlayFindingDestroyAi();
				break;
			case RoleState.FindingEggObj:
				PlayFindingEggAi();
				break;
			// Hited deliberately runs no behaviour while the hit plays out.
			case RoleState.Hited:
				break;
			case RoleState.SeekHostage:
				SeekHostageAi();
				break;
			case RoleState.NurseHostage:
				NurseHostage();
				break;
		}
	}

	protected virtual void PlayFightingDestroyAi()
	{
		Debug.Log("PlayFightingDestroyAi"); 
	}
	
	protected virtual void PlayFightingEggAi()
	{
		Debug.Log("PlayFightingEggAi");
	}
	
	protected virtual void PlayFindingDestroyAi()
	{
		Debug.Log("PlayFindingDestroyAi");
	}
	
	protected virtual void PlayFindingEggAi()
	{
		Debug.Log("PlayFindingEggAi");
	}

	protected virtual void PlayIdleAi()
	{
		Debug.Log("PlayIdleAi");
	}
	
	protected virtual void PlayHideAi()
	{
		Debug.Log("PlayHideAi");
	}

	protected virtual void PlayFightingAi()
	{
		Debug.Log("PlayFightingAi");
	}
	
	protected virtual void PlayReadyFightAi()
	{
		Debug.Log("PlayReadyFightAi");
	}

	protected virtual void PlayRandomWalkAi()
	{
		Debug.Log("PlayRandomWalkAi");
	}
	
	protected virtual void PlayFindingPlayerAi()
	{
		Debug.Log("PlayFindingPlayerAi");
	}

	protected virtual void PlayReloadAi()
	{

	}

	public void SetRoleState(RoleState rs)
	{
		// Unlike ChangeRoleState, this keeps the current destination.
		preRoleState = roleState;
		roleState = rs;
	}

	public virtual void ChangeRoleState(RoleState rs)
	{
		preRoleState = roleState;
		roleState = rs;
		RandomDestination();
	}
	
	protected bool NoObstacle()
	{
		if(!towardPlayer){
			return false;
		}
		Vector3 towardPos = towardPlayer.position;
		RaycastHit hitInfo;
	    // A line from the head to the facing target that hits anything in layerMask counts as
	    // blocked.
	    if(Physics.Linecast(headObj.position, towardPos, out hitInfo, layerMask))
	    {	       
	       return false;
	    }
	    return true;
	}
	
	public bool CanSeeTarget(Transform target)
	{
		if(!target){
			return false;
		}
		// Line of sight is tested against towardPlayer, not target; then target must lie in front,
		// within 90 degrees of forward (dot product above 0).
		if(NoObstacle()){
			Vector3 fwd = transform.TransformDirection(Vector3.forward);
			Vector3 towardPos = target.position - transform.position;
			if(Vector3.Dot(fwd, towardPos) > 0)
			{
				return true;
			}
		}
		return false;
	}
	
	public bool NearTarget(Transform target)
	{
		if(!target){
			return false;
		}
		if(Distance2Pos(transform.position, target.position) < REACHTARGETDISTANCE){
			return true;
		}
		return false;
	}
	
	public bool NearTarget(Transform target,float distance)
	{
		if(!target){
			return false;
		}
		if(Distance2Pos(transform.position, target.position) < distance){
			return true;
		}
		return false;
	}
	
	public bool NearDestination()
	{
		if(Distance2Pos(transform.position, this.destination) < REACHTARGETDISTANCE){
			return true;
		}
		return false;
	}
	
	public bool TowardTarget(Transform target)
	{
		if(!target){
			return false;
		}
		Quaternion q = Quaternion.LookRotation(target.position - transform.position, Vector3.up);
		Vector3 ve3 = transform.rotation.eulerAngles;
		// Turns 5 × deltaTime of the way each frame, and reports facing once the yaw changes by no
		// more than 0.1 degree in a frame.
		transform.rotation = Quaternion.Slerp(transform.rotation, q, Time.deltaTime * 5);
		ve3 -= transform.rotation.eulerAngles;
		if(Mathf.Abs(ve3.y) > 0.1f)
		{
			return false;
		}
		return true;
	}
	
	public void TowardTargetJustNow(Transform target)
	{
		Quaternion q = Quaternion.LookRotation(target.position - transform.position, Vector3.up);
		transform.rotation = q;
	}
	
	protected float Distance2Pos(Vector3 pos1, Vector3 pos2)
	{
		// Heights are dropped, so (0,5,0) to (3,0,4) gives 5.
		pos1.y = pos2.y = 0;
		return Vector3.Distance(pos1, pos2);
	}

	public void ApplyDamage(bool bHitHead)
	{
		// Dead roles ignore hits. Otherwise the hit is counted for the player and the role, the
		// role snaps to the player if it cannot see it, switches to Fighting with a fresh
		// destination, and then passes the headshot flag to Killed.
		if(roleState != RoleState.Die)
		{
			PlayerRManager.player.shoothited++;
			hitedCount++;
			if(!CanSeeTarget(towardPlayer))
			{
				TowardTargetJustNow(towardPlayer);
			}
			ChangeRoleState(RoleState.Fighting);
			Killed(bHitHead);
		}
	}
	
	protected virtual void Killed(bool bHitHead)
	{
		
	}
	
	protected void RoleDie()
	{
		// The reward depends on how many hits the role took; it is added to the session total and
		// the player's coins, then shown.
		int reward = NumericalZombieModeManager.rewardCoins(hitedCount);
		GameManagerR.rewardCoins += reward;
		PlayerRManager.player.coins += reward;
		QDT.qdt.ShowCoins(reward);
	}
	
	
	public void SetPlayerObj(Transform pobj){
		playerObj = pobj;
	}
	
	public void SetTowardPlayer(Transform tobj){
		towardPlayer = tobj;
	}
	
	public void SetDestination(Vector3 dvec){
		destination = dvec;
	}
	
	public void SetAttackTimeInterval(float att){
		attackTimeInterval = att;
	}
	
	public void SetAttackforce(float af){
		attackforce = af;
	}
	public void SetRoleAi(float ra){
		roleAi = ra;
	}
	public void SetPlayerTag(string ptag){
		playerTag = ptag;
	}
	public void SetTowardTag(string ttag){
		towardTag = ttag;
	}
	public void SetHitPlayRandom(float hpr){
		hitPlayRandom = hpr;
	}
	public void SetReachTargetDistance(float rtd){
		REACHTARGETDISTANCE = rtd;
	}
	
	public float GetDefense()
	{
		return defense;
	}
	
	public void SetDefense(float df)
	{
		defense = df;
	}
	
	public void SetBlood(float blood)
	{
		this.blood = blood;
	}
	
	public void SetFullBlood(float fblood)
	{
		fullBlood = fblood;
	}
	
	public virtual void ReloadComplete()
	{
		
	}
	
	protected virtual void SeekHostageAi()
	{
		
	}
	
	protected virtual void NurseHostage()
	{
		
	}
}
