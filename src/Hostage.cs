/*
 * Drives rescuable hostages. Each one starts crouched down and calls for help at random 2 to 4.5
 * second intervals. Rescued switches it to the up animation. When that clip finishes, HLocomotion
 * calls StandComplete, which marks the hostage rescued, notifies the rescue mode manager and plays
 * a thanks clip. From then on the hostage follows the player on its NavMeshAgent, and each
 * LateUpdate HLocomotion turns the role state into the iBLState animator integer.
 */
using UnityEngine;

public class HAnimIndex {

}

public class HLocomotion {

	private Animator m_Animator = null;
	
	private int m_iBLState;

	private Hostage hostage;
	
	private bool bUp = false;

	public HLocomotion(Animator animator,Hostage h) {
		m_Animator = animator;
		// Hashing the parameter name once lets every Do method set it by id.
		m_iBLState = Animator.StringToHash("iBLState");
		hostage = h;
	}

	public void DoUp(){
		// iBLState 0 to 3 requests the up, down, stand and walk states; once the requested state
		// is playing, -1 is set so the transition is not requested again.
		AnimatorStateInfo stateInfo = m_Animator.GetCurrentAnimatorStateInfo(0);
		if(!stateInfo.IsName("Base Layer.up")){
			m_Animator.SetInteger(m_iBLState,0);
			bUp = true;
		}
		else{
			// bUp makes StandComplete fire only once, and only after this object requested up and
			// the clip reached its end (normalizedTime 1).
			if(bUp && stateInfo.normalizedTime >= 1.0f){
				bUp = false;
				hostage.StandComplete();
			}
			m_Animator.SetInteger(m_iBLState,-1);
		}
	}
	
	public void DoDown(){
		AnimatorStateInfo stateInfo = m_Animator.GetCurrentAnimatorStateInfo(0);
		if(!stateInfo.IsName("Base Layer.down")){
			m_Animator.SetInteger(m_iBLState,1);
		}
		else{
			m_Animator.SetInteger(m_iBLState,-1);
		}
	}
	
	public void DoStand(){
		AnimatorStateInfo stateInfo = m_Animator.GetCurrentAnimatorStateInfo(0);
		if(!stateInfo.IsName("Base Layer.stand")){
			m_Animator.SetInteger(m_iBLState,2);
		}
		else{
			m_Animator.SetInteger(m_iBLState,-1);
		}
	}
	
	public void DoWalk(){
		AnimatorStateInfo stateInfo = m_Animator.GetCurrentAnimatorStateInfo(0);
		if(!stateInfo.IsName("Base Layer.walk")){
			m_Animator.SetInteger(m_iBLState,3);
		}
		else{
			m_Animator.SetInteger(m_iBLState,-1);
		}
	}
}

public class Hostage : MonoBehaviour {

	public HostageRoleState roleState = HostageRoleState.Down;
	
	public bool bRescued = false;

	private HLocomotion hLocomotion;
	
	protected Animator animator;

	public static Transform player = null;
	
	private NavMeshAgent hostageNav = null;
	
	/// <summary>
	/// Shared by all hostages, so at most one go sound plays per 2 seconds, and none plays again
	/// until some hostage enters Stand.
	/// </summary>
	private static bool bPlayGo = false;
	
	private static float playGoTime = 0f;
	
	void Start () {
		animator = GetComponent<Animator>();
		hLocomotion = new HLocomotion(animator,this);
		// Every hostage overwrites this shared reference, and an object tagged Player must exist.
		player = GameObject.FindGameObjectWithTag("Player").transform;
		hostageNav = GetComponent<NavMeshAgent>();
		Invoke("PlayHelpMe",Random.Range(2f,4.5f));
	}
	
	public void PlayHelpMe(){
		if(!bRescued){
			AudioSource.PlayClipAtPoint(GamePlayR.gameSoundResPlay.GetHelpMe(),transform.position);
			// Rescheduling only while not rescued ends the loop once StandComplete has run.
			Invoke("PlayHelpMe",Random.Range(2f,4.5f));
		}
	}

	void LateUpdate() {
		if(GameR.gameState == GameState.GAMEPLAY){
			UpdateRole();
			UpdateAnim();
		}
		else if(GameR.gameManager.bGameOver){
			UpdateRole();
			UpdateAnim();
		}
	}
	
	private void UpdateRole(){

		if(bRescued){
			this.hostageNav.SetDestination(Hostage.player.position);
			// Within 2 units of the player the agent halts and the hostage stands; farther away it
			// resumes and walks.
			if(this.hostageNav.remainingDistance <= 2f){
				//判断离目标点的距离
				this.hostageNav.Stop();
				this.roleState = HostageRoleState.Stand;
			}
			else{
				this.hostageNav.Resume();
				this.hostageNav.SetDestination(Hostage.player.position);
				this.roleState = HostageRoleState.Walk;
			}
		}
	}
	
	public void Rescued(){
		this.roleState = HostageRoleState.Up;
	}
	
	public void StandComplete(){
		this.roleState = HostageRoleState.Stand;
		bRescued = true;
		HostageRescueModeManager.hostageRescueModeManager.CheckHostage();
		AudioSource.PlayClipAtPoint(GamePlayR.gameSoundResPlay.GetThanks(),transform.position);
	}
	
	private void UpdateAnim(){
		switch(roleState){
		case HostageRoleState.Stand:
			bPlayGo = false;
			hLocomotion.DoStand();
			break;
		case HostageRoleState.Up:
			hLocomotion.DoUp();
			break;
		case HostageRoleState.Down:
			hLocomotion.DoDown();
			break;
		case HostageRoleState.Walk:
			hLocomotion.DoWalk();
			if(!bPlayGo){
				if(Time.time - Hostage.playGoTime > 2f){
					Hostage.playGoTime = Time.time;
					GamePlayR.gameSoundResPlay.PlayGo();
					bPlayGo = true;
				}
			}
			break;
		}
	}
}
