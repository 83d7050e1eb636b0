/*
 * Plays single rounds of each game mode and checks how the enemy and helper roles behave:
 * gangsters moving, firing, reloading and dying, headshot damage, zombies chasing and biting,
 * hostages following the player, and bombs being defused. Each test starts a seeded round through
 * the inherited Round and drives it with Do commands, Kill and Until. It then reads role states
 * and the mode managers' static counters. Those counters are asserted as exact totals, so each
 * test counts on starting from a fresh round.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoleTests : RoundTest {
	/// <summary>
	/// Measures distance on the ground plane from the named object to the player; the height is
	/// dropped so that a role standing higher or lower still counts as near.
	/// </summary>
	static float Dist(string name) {
		Vector3 d = Find(name).transform.position - Find("Player").transform.position;
		d.y = 0;
		return d.magnitude;
	}

	// Rapid fire empties the clip at once; damage kept small so the player lives.
	static void RapidFire() {
		foreach (GangsterQ g in All<GangsterQ>()) {
			g.SetAttackTimeInterval(0);
			g.attackforce = 0.1f;
		}
	}

	[Fact]
	public void GangsterFightsShootsReloadsAndDiesByHeadshot() {
		Round(GameMode.CompetitiveMode);
		// The pause stops every agent; a new destination sets each going again.
		Do("click Pause", "wait 1", "click Resume");
		GangsterQ[] all = All<GangsterQ>();
		Vector3[] at = all.Select(x => x.transform.position).ToArray();
		// Waits until every gangster has left the spot it held at resume; index k lines up with at
		// because both come from the same array.
		Assert.True(Until(() => all.Where((x, k) => x.transform.position != at[k]).Count() == all.Length));
		RapidFire();
		GangsterQ g = null;
		// The assignment inside the predicate keeps the first reloading rifleman, so the asserts
		// below act on that gangster; snipers are left out here.
		Assert.True(Until(() => (g = All<GangsterQ>().FirstOrDefault(x => !(x is GangsterSniperQ) && x.roleState == RoleState.Reload)) != null));
		Assert.True(Player.blood < 100);
		// preRoleState holds the state left for the reload, so the clip ran out while the gangster
		// was fighting.
		Assert.Equal(RoleState.Fighting, g.preRoleState);
		Assert.True(Until(() => g.roleState != RoleState.Reload, 2));
		Kill(g.name);
		Assert.Equal(RoleState.Die, g.roleState);
		Assert.Equal("GangstersDeath", g.tag);
		// Two headshots on one gangster count as one kill and one headshot, worth 20 coins, which
		// the label shows as +20.
		Assert.Equal(1, GangsterQModeManager.killedCount);
		Assert.Equal(1, GangsterQModeManager.headshots);
		Assert.Equal(PlayerR.StartCoins + 20, Player.coins);
		Assert.Equal(20, GameManagerR.rewardCoins);
		Assert.Equal("+20", Label("CoinsWon"));
		Assert.NotNull(Find("HeadShot"));
		Assert.False(GameR.gameManager.bGameOver);
	}

	// The sniper gangster shoots on its own: the others miss.
	[Fact]
	public void SniperGangsterHitsAndReloads() {
		Round(GameMode.CompetitiveMode);
		RapidFire();
		GangsterQ s = Get<GangsterSniperQ>("Gangster2");
		foreach (GangsterQ g in All<GangsterQ>()) g.hitPlayRandom = g == s ? 1 : 0;
		Assert.True(Until(() => s.roleState == RoleState.Reload));
		// Only the sniper's hits land, so by its reload the player's blood must sit within a tenth
		// of 97.
		Assert.InRange(Player.blood, 96.9f, 97.1f);
		Assert.True(Until(() => s.roleState != RoleState.Reload, 2));
	}

	// The body or the head is hit: it bleeds, and the blood goes after its time.
	[Theory]
	[InlineData(false, 70)]
	[InlineData(true, 40)]
	public void HeadshotDoublesDamageAndHitsBleed(bool head, float blood) {
		// A body shot leaves 70 and a headshot leaves 40: 30 damage against 60.
		Round(GameMode.CompetitiveMode);
		Commands.Shoot("Gangster1", head);
		Assert.Equal(blood, Get<GangsterQ>("Gangster1").blood);
		// The enemy bar shows blood over 100, which is 0.7 or 0.4, compared to three decimals.
		Assert.Equal(blood / 100, Get<UISlider>("EnemyBlood").value, 3);
		Assert.NotNull(Find("Blood(Clone)"));
		Assert.Null(Find("Spark(Clone)"));
		Do("wait 1");
		Assert.Null(Find("Blood(Clone)"));
	}

	[Fact]
	public void DeadGangsterStaysDeadAndCountsOnce() {
		Round(GameMode.CompetitiveMode);
		Kill("Gangster1");
		GangsterQ g = Get<GangsterQ>("Gangster1");
		// Forcing a live state, ending a reload and shooting again must neither revive the dead
		// gangster nor count a second kill or reward.
		g.ChangeRoleState(RoleState.Fighting);
		g.ReloadComplete();
		Do("shoot Gangster1 head", "wait 1");
		Assert.Equal(RoleState.Die, g.roleState);
		Assert.Equal(1, GangsterQModeManager.killedCount);
		Assert.Equal(PlayerR.StartCoins + 20, Player.coins);
	}

	[Fact]
	public void EliteModeCountsItsOwnKillsAndPutsInANewGangster() {
		Round(GameMode.EliteMode);
		// Gangster4 exists only after the kill, tagged as a live gangster rather than
		// GangstersDeath.
		Assert.Null(Find("Gangster4"));
		Kill("Gangster0");
		Assert.Equal(1, EliteQModeManager.killedCount);
		Assert.Equal(1, EliteQModeManager.headshots);
		Assert.Equal(0, GangsterQModeManager.killedCount);
		Assert.Equal("Gangsters", Find("Gangster4").tag);
		Assert.False(GameR.gameManager.bGameOver);
	}

	[Fact]
	public void ZombieChasesBitesGoesForDecoyReactsAndDies() {
		Round(GameMode.ZombieMode);
		ZombieQ z = Get<ZombieQ>("Zombie0");
		float d = Dist("Zombie0");
		Do("wait 0.5");
		Assert.Equal(RoleState.FindingPlayer, z.roleState);
		// In half a second the zombie must close more than half a unit on the player.
		Assert.True(Dist("Zombie0") < d - 0.5f);
		// Two units from the zombie is close enough to be bitten, which puts it in Fighting.
		Find("Player").transform.position = z.transform.position + new Vector3(-2, 0, 0);
		Assert.True(Until(() => Player.blood < 100, 2));
		Assert.Equal(RoleState.Fighting, z.roleState);
		Do("shoot Zombie0");
		Assert.Equal(RoleState.Hited, z.roleState);
		Assert.True(z.GetComponent<Animation>().IsPlaying("hited"));
		Assert.True(Until(() => z.roleState != RoleState.Hited, 1));
		Do("click Decoy");
		// The decoy turns every zombie toward the egg, not only the near ones.
		Assert.True(All<ZombieQ>().All(x => x.roleState == RoleState.FindingEggObj || x.roleState == RoleState.FightingEggObj));
		Transform z5 = Find("Zombie5").transform;
		// The egg is placed 5 units from Zombie5, and half a second later the gap must be at most
		// 4.5.
		Egg.eggTran.position = z5.position + new Vector3(5, 0, 0);
		Do("wait 0.5");
		Assert.InRange((Egg.eggTran.position - z5.position).magnitude, 0, 4.5f);
		Kill("Zombie0");
		Assert.Equal(1, ZombieQModeManager.killedCount);
		Assert.Null(Find("Zombie0"));
		Assert.NotNull(Find("ZombieDieExplosion(Clone)"));
	}

	[Fact]
	public void RescuedHostageStandsUpFollowsAndIsCounted() {
		Round(GameMode.HostageRescue);
		Hostage h = Get<Hostage>("Hostage0");
		Transform player = Find("Player").transform;
		player.position = h.transform.position + new Vector3(-1, 0, 0);
		Do("use Hostage0", "wait 1.2");
		Assert.Equal(HostageRoleState.Up, h.roleState);
		// At 1.2 seconds the hostage is up but not yet counted; the rescue follows within half a
		// second.
		Assert.False(h.bRescued);
		Assert.True(Until(() => h.bRescued, 0.5f));
		Assert.Equal(1, HostageRescueModeManager.hasRescueHostageCount);
		Do("wait 0.1");
		Assert.Equal(HostageRoleState.Stand, h.roleState);
		// Moving the player 5 units away makes the hostage walk after it and stop within 2 units.
		player.position += new Vector3(-5, 0, 0);
		Do("wait 0.5");
		Assert.Equal(HostageRoleState.Walk, h.roleState);
		Assert.True(Until(() => h.roleState == HostageRoleState.Stand));
		Assert.InRange(Dist("Hostage0"), 0, 2);
	}

	[Fact]
	public void DefusedBombCountsAndTheRestExplodeOnLostRound() {
		Round(GameMode.BreakBomb, 2);
		Do("use Bomb0");
		Assert.Null(Find("Bomb0"));
		Assert.Equal(1, BreakBombModeManager.hasBreakedBombCount);
		Assert.Null(Find("Explosion(Clone)"));
		Find("Player").SendMessage("ApplyDamage", 200f);
		Do("wait 0.1");
		Assert.True(Over(false));
		// Once the round is lost, the bomb left standing is removed and an explosion appears.
		Assert.Null(Find("Bomb1"));
		Assert.NotNull(Find("Explosion(Clone)"));
	}

	// The task alone or the kills alone do not win these modes.
	[Theory]
	[InlineData(GameMode.BreakBomb, "Bomb0")]
	[InlineData(GameMode.HostageRescue, "Hostage0")]
	public void TaskModeWonWhenTaskAndKillsDone(GameMode mode, string task) {
		Round(mode);
		// Killing both gangsters does not end the round; finishing the task then wins it within
		// 1.5 seconds.
		Kill("Gangster0", "Gangster1");
		Assert.Equal(2, GangsterQModeManager.killedCount);
		Assert.False(GameR.gameManager.bGameOver);
		Do("use " + task, "wait 1.5");
		Assert.True(Over(true));
	}
}
