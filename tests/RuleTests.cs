/*
 * Checks one game rule at a time, with Theory rows for thresholds and cases that vary. Each test
 * loads a scene through the GameTest helpers and drives it with host commands. It reads scores
 * from the HUD strings and results from prefs, LevelManager and the achievements recorded on the
 * ad manager.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The rules the jobs rest on, related cases grouped.
public class RuleTests : GameTest
{
	/// <summary>
	/// Goals are spaced 1.5 s apart, the shortest gap at which each one counts.
	/// </summary>
	static void Goals(int count)
	{
		for (int i = 0; i < count; i++) Play("hit goal", "wait 1.5");
	}

	/// <summary>
	/// A penalty goal is worth 120, so level 1 completes on the 5th goal (600) and level 5 on the
	/// 30th (3600), and one goal fewer stays on Level1. Level 5 ends on GameWin, keeps level 5
	/// stored and unlocks no ball.
	/// </summary>
	[Theory]
	[InlineData("1", 5, "2", "LevelStatus")]
	[InlineData("2", 10, "3", "LevelStatus")]
	[InlineData("3", 16, "4", "LevelStatus")]
	[InlineData("4", 20, "5", "LevelStatus")]
	[InlineData("5", 30, "5", "GameWin")]
	public void EachLevelCompletesPastItsThreshold(string level, int goals, string stored, string scene)
	{
		Level(1, level);
		Goals(goals - 1);
		Assert.Equal("Level1", Scene);
		Goals(1);
		Assert.Equal(scene, Scene);
		Assert.Equal(stored, LevelManager.level);
		Assert.Equal(120 * goals, PlayerPrefs.GetInt("HighScoreP"));
		Assert.Equal(level == "5" ? 0 : 1, PlayerPrefs.GetInt("ball" + stored + "M1"));
	}

	/// <summary>
	/// A goal is worth 120 in penalty and time attack but only 60 in free kick.
	/// </summary>
	[Theory]
	[InlineData(1, "120")]
	[InlineData(2, "60")]
	[InlineData(3, "120")]
	public void GoalPointsDependOnTheMode(int mode, string points)
	{
		Level(mode, mode == 3 ? "timeAttack" : "1");
		Play("hit goal", "wait 0.1");
		Assert.Equal(points, Score);
	}

	[Fact]
	public void PenaltyTargetAddsAHundredAndLoadsNoOtherSet()
	{
		// Four penalty targets make 400, and after 1.6 s no plane exists, so no new set arrives
		// the way free-kick planes come back.
		Level(1, "1");
		Play("hit plane1", "hit plane2", "hit plane3", "hit plane4", "wait 1.6");
		Assert.Equal("400", Score);
		Assert.DoesNotContain(Engine.objects, go => go.name.StartsWith("plane"));
	}

	[Fact]
	public void OnlyAFirstUpwardSwipeWhileAllowedKicks()
	{
		// Sideways and downward swipes do not kick, and AllowSwipe false blocks a kick. Once
		// swipes are allowed, the first upward swipe kicks and a second one leaves the velocity
		// unchanged.
		Level(1, "1");
		GameObject ball = Ball;
		Play("swipe 100 100 400 150", "swipe 400 400 420 100");
		ball.SendMessage("AllowSwipe", false);
		Play("swipe 400 100 400 400");
		Assert.Equal(Vector3.zero, ball.transform.rigidbody.velocity);
		ball.SendMessage("AllowSwipe", true);
		Play("swipe 400 100 400 400");
		float forward = ball.transform.rigidbody.velocity.z;
		Assert.True(forward > 0);
		Play("swipe 400 100 400 400");
		Assert.Equal(forward, ball.transform.rigidbody.velocity.z);
	}

	[Fact]
	public void AGoalCountsOncePerOneAndAHalfSeconds()
	{
		Level(1, "1");
		// A second goal 1.4 s after the first is ignored, while one at 1.5 s counts.
		Play("hit goal", "wait 1.4", "hit goal", "wait 0.1");
		Assert.Equal("120", Score);
		Play("hit goal", "wait 0.1");
		Assert.Equal("240", Score);
	}

	[Fact]
	public void TimeAttackTargetScoresOncePerBallAndAlwaysAddsSeconds()
	{
		Level(3, "timeAttack");
		Play("wait 3");
		int time = int.Parse(GUI.drawn[0]);
		// Two targets hit together score 300 only once but add 4 seconds each, 8 in all. After the
		// next ball, a fresh hit raises the score to 400.
		Play("hit topT", "hit middleT", "wait 0.02");
		Assert.Equal("300", Score);
		Assert.Equal(time + 8, int.Parse(GUI.drawn[0]));
		Play("swipe 400 100 400 400", "wait 2.1", "hit centerT", "wait 0.02");
		Assert.Equal("400", Score);
	}

	[Fact]
	public void TimeAttackEndKeepsAHigherSavedHighScore()
	{
		Level(3, "timeAttack", "HighScoreTA 5000");
		// The run's 300 does not beat the saved 5000, so the stored value stays.
		Play("wait 3", "hit topT", "wait 66");
		Assert.Equal("GameWin", Scene);
		Assert.Equal(5000, PlayerPrefs.GetInt("HighScoreTA"));
	}

	[Fact]
	public void SoundsWaitHalfASecondAndNeedSoundOn()
	{
		Play("scene MenuSelection", "wait 0.1");
		// Without soundOn nothing prints. With it, a played clip blocks the next PlaySounds call
		// for 0.5 s, but PlayBouncing still prints.
		Assert.Equal("", Play("send SoundManager PlaySounds footBallKick"));
		Play("pref soundOn 1");
		Assert.Equal("[sound] Fkick\n[sound] bounceSound\n", Play("send SoundManager PlaySounds footBallKick", "send SoundManager PlaySounds missSound", "send SoundManager PlayBouncing"));
		Play("wait 0.5");
		Assert.Equal("[sound] misssound\n", Play("send SoundManager PlaySounds missSound"));
	}

	[Fact]
	public void APopUpLocksOutTheNextForHalfASecond()
	{
		Level(1, "1");
		// GoalGui sent right after GreatGui raises no pop-up. After 0.5 s it does, and the earlier
		// pop-up is still present.
		Play("send GameManager StMessage GreatGui", "send GameManager StMessage GoalGui");
		Assert.Null(Obj("goalStGui(Clone)"));
		Play("wait 0.5", "send GameManager StMessage GoalGui");
		Assert.NotNull(Obj("greatStGui(Clone)"));
		Assert.NotNull(Obj("goalStGui(Clone)"));
	}

	/// <summary>
	/// Each row sets one pref and lists the achievement suffixes it unlocks: none off mobile, 1 at
	/// HighScoreP 200, 7 and 8 by 5000, 9 by 10000, 6 at HighScoreTA 1500, and 5 from ball5M1 but
	/// not from ball5M2.
	/// </summary>
	[Theory]
	[InlineData(false, "HighScoreP", 20000, "")]
	[InlineData(true, "HighScoreP", 199, "")]
	[InlineData(true, "HighScoreP", 200, "1")]
	[InlineData(true, "HighScoreP", 5000, "1 7 8")]
	[InlineData(true, "HighScoreP", 10000, "1 7 8 9")]
	[InlineData(true, "HighScoreTA", 1500, "6")]
	[InlineData(true, "ball5M2", 1, "")]
	[InlineData(true, "ball5M1", 1, "5")]
	public void AchievementsFollowTheirThresholdsOnMobileOnly(bool mobile, string key, int value, string unlocked)
	{
		LoadXML.ForMobile = mobile;
		Play("pref " + key + " " + value, "achievements");
		Assert.Equal(unlocked, string.Join(" ", ((BribeviaReadXML)BribeviaAdsManager.Instance).achievements.Select(id => id.Substring(id.LastIndexOf('_') + 1))));
	}

	[Fact]
	public void BothBallFiveUnlocksGiveTheLastAchievement()
	{
		LoadXML.ForMobile = true;
		Play("pref ball5M1 1", "pref ball5M2 1", "achievements");
		Assert.Contains(GSConfig.ACH_10, ((BribeviaReadXML)BribeviaAdsManager.Instance).achievements);
	}

	/// <summary>
	/// x 1 jumps right and x -3 jumps left, except with lift 300 at z -5, which stays idle until z
	/// -3. Near the centre at z 3 the keeper jumps front, or right at x 0.3, and with y 0 any save
	/// state is accepted.
	/// </summary>
	[Theory]
	[InlineData(1f, -1f, -5f, 0f, "rightJump")]
	[InlineData(-3f, -1f, -5f, 100f, "leftJump")]
	[InlineData(-3f, -1f, -5f, 300f, "idle")]
	[InlineData(-3f, -1f, -3f, 300f, "leftJump")]
	[InlineData(-0.5f, -1f, 3f, 0f, "frontJump")]
	[InlineData(0.3f, -1f, 3f, 0f, "rightJump")]
	[InlineData(-0.5f, 0f, 3f, 0f, "a save")]
	public void KeeperPicksItsSaveFromTheBallAndTheShotsLift(float x, float y, float z, float lift, string save)
	{
		Level(1, "1");
		Play("wait 0.5");
		GameObject keeper = GameObject.FindWithTag("GKParent");
		// The lift is passed before AnimateGk starts the keeper; then the ball is moved and one
		// 0.02 s frame decides the save.
		keeper.SendMessage("UPSeed", lift);
		keeper.SendMessage("AnimateGk");
		Ball.transform.position = new Vector3(x, y, z);
		Play("wait 0.02");
		string state = Obj("GoalKeeper").GetComponent<Animator>().state;
		if (save == "a save") Assert.Contains(state, new[] { "rightJump", "leftJump", "frontJump" });
		else Assert.Equal(save, state);
	}

	[Fact]
	public void AnExistingMainCameraIsReused()
	{
		Level(1, "1");
		// The object tagged MainCamera is created after the reload and before the next frame. The
		// level's CameraManager attaches to it and no Main Camera is built.
		Play("scene Level1");
		GameObject camera = new GameObject("Cam") { tag = "MainCamera" };
		Play("wait 0.1");
		Assert.NotNull(camera.GetComponent<CameraManager>());
		Assert.Null(Obj("Main Camera"));
	}
}
