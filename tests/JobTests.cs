/*
 * Drives the game through the host's scripted commands and then checks what the game left behind:
 * the scene name, LevelManager fields, saved prefs, the HUD strings in GUI.drawn and the
 * components on objects. Each test first loads a scene, directly or through the Menu and Level
 * helpers. It then advances time with wait, gives input with swipe, click, tap and key, and causes
 * collisions with hit. The waits are placed on either side of the game's own delays, so changing a
 * wait length can move an assertion to the other side of a threshold.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One test for each job in shared/JOBS.md, played through the host's scenes and commands.
public class JobTests : GameTest
{
	/// <summary>
	/// iTween fades change only the alpha channel, so this value shows how far a fade has gone.
	/// </summary>
	static float Alpha(string name) { return Obj(name).renderer.material.color.a; }

	[Fact]
	public void LoadingScreenCountsDotsFadesAndSpins()
	{
		// The waits bracket each dot step: the text has one dot at 0.9 s, two at 1.1 s and three
		// at 1.6 s, and it wraps back to one dot by 2.1 s.
		Play("scene Loading", "wait 0.9");
		TextMesh text = Obj("LoadingText").GetComponent<TextMesh>();
		Assert.Equal("Loading.", text.text);
		Assert.Equal(0, Alpha("logo"));
		// The badge is checked against a range because it is partway through a fade, and per-frame
		// steps make the exact value vary.
		Assert.InRange(Alpha("storeBadge"), 0.35f, 0.45f);
		Play("wait 0.2");
		Assert.Equal("Loading..", text.text);
		Play("wait 0.5");
		Assert.Equal("Loading...", text.text);
		Assert.Equal(0, Alpha("storeBadge"));
		Play("wait 0.5");
		Assert.Equal("Loading.", text.text);
		// At 2.1 s the logo has only started to fade in from zero. The 2 s wait that follows
		// carries it to full alpha.
		Assert.InRange(Alpha("logo"), 0.01f, 0.1f);
		Play("wait 2");
		Assert.Equal(1, Alpha("logo"));
		// An identity rotation has w equal to 1, so any other value means the spinner has turned.
		Assert.NotEqual(1, Obj("BribeviaLoading").transform.rotation.w);
	}

	[Fact]
	public void ModeMenuSetsModeAndLevelThenLoadsLevel1()
	{
		// The scene is still MenuSelection 0.3 s after the click and is Level1 by 0.4 s, so the
		// level load is delayed.
		Play("scene Loading", "wait 0.1", "scene MenuSelection", "wait 0.1", "click FREE KICK", "wait 0.3");
		Assert.Equal("MenuSelection", Scene);
		Play("wait 0.1");
		Assert.Equal(new object[] { "Level1", 2, "1" }, new object[] { Scene, LevelManager.mode, LevelManager.level });
		Play("scene MenuSelection", "wait 0.1", "click Time Attackss", "wait 0.4");
		Assert.Equal(new object[] { "Level1", 3, "timeAttack" }, new object[] { Scene, LevelManager.mode, LevelManager.level });
		Play("scene MenuSelection", "wait 0.1", "click PENALTY", "wait 0.4");
		Assert.Equal(new object[] { "Level1", 1, "1" }, new object[] { Scene, LevelManager.mode, LevelManager.level });
		// Sending ButtonAction with Level4 directly gives mode 2 and level 4, the same result as a
		// level-select button.
		Play("scene MenuSelection", "wait 0.1", "send MenuSelection ButtonAction Level4", "wait 0.4");
		Assert.Equal(new object[] { "Level1", 2, "4" }, new object[] { Scene, LevelManager.mode, LevelManager.level });
	}

	[Fact]
	public void PageButtonsStepTheMenuPage()
	{
		// Two nbtn taps step from page1 to page3, and one fbtn tap steps back to page2. Only the
		// current page stays active.
		Play("scene MenuSelection", "wait 0.1", "tap nbtn", "tap nbtn");
		Assert.Equal(new[] { false, false, true }, new[] { "page1", "page2", "page3" }.Select(p => Obj(p).activeSelf));
		Play("tap fbtn");
		Assert.Equal(new[] { false, true, false }, new[] { "page1", "page2", "page3" }.Select(p => Obj(p).activeSelf));
	}

	[Fact]
	public void PlayAreaStartsWithBallTargetsMessageSkyCameraAndAd()
	{
		// Level returns the output printed while Level1 loaded, so the playArea sound has to play
		// on load when soundOn is 1. The saved HighScoreFK of 700 shows up among the HUD values.
		Assert.Contains("[sound] playArea", Level(2, "2", "soundOn 1", "HighScoreFK 700"));
		Assert.Contains("| 700 |", Hud);
		Assert.NotNull(Ball);
		Assert.NotNull(Obj("targetCircle(Clone)"));
		Assert.Equal("L2T", Obj("GuiText").GetComponent<TextMesh>().text);
		Assert.Equal("night", RenderSettings.skybox.name);
		Assert.NotNull(GameObject.FindWithTag("MainCamera").GetComponent<CameraManager>());
		// Exactly one ad request, for GAME_PLAY, is recorded on the BribeviaReadXML that GameTest
		// installs.
		Assert.Equal(new[] { GameState.GAME_PLAY }, BribeviaAdsManager.Instance.adRequests);
		Play("wait 2.5");
		Assert.Equal("", Obj("GuiText").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void UpwardSwipeKicksTheBallOnceAndReplacesIt()
	{
		Menu("PENALTY", "soundOn 1");
		GameObject ball = Ball;
		// The swipe moves up the screen (y from 100 to 400) and slightly to the right. After the
		// 0.5 s settle it gives velocity z 17 and y 6, and it plays Fkick.
		string output = Play("wait 0.5", "swipe 400 100 500 400");
		Assert.Contains("[sound] Fkick", output);
		Assert.Equal(17, ball.transform.rigidbody.velocity.z, 3);
		Assert.Equal(6, ball.transform.rigidbody.velocity.y, 3);
		Assert.True(GameObject.FindWithTag("MainCamera").GetComponent<CameraManager>().currentSmooth < 5);
		// The keeper was told the shot's lift (300): a low ball on the left at z -5 is not yet its to save.
		ball.transform.position = new Vector3(-3, -1, -5);
		// With the ball stopped, only the keeper's reaction is being checked: 0.9 s later the
		// keeper stays idle and the ball has picked up an x velocity of 5.
		ball.transform.rigidbody.velocity = Vector3.zero;
		Play("wait 0.9");
		Assert.Equal("idle", Obj("GoalKeeper").GetComponent<Animator>().state);
		Assert.Equal(5, ball.transform.rigidbody.velocity.x, 3);
		Play("wait 1.2");
		// A destroyed Unity object converts to false, so 2.1 s after the kick the old ball is gone
		// and a new ball carries the tag, standing still.
		Assert.False(ball);
		Assert.Equal(Vector3.zero, Ball.transform.rigidbody.velocity);
	}

	[Fact]
	public void TargetsAndGoalsScoreWithSparksAndPopUps()
	{
		Menu("FREE KICK");
		// Each target is worth 100, so four make 400. The 0.6 s gap after plane1 lets plane2 raise
		// a second greatStGui, while plane3 and plane4 fall inside its half-second lockout, which
		// leaves two pop-ups.
		Play("hit plane1", "wait 0.6", "hit plane2", "hit plane3", "hit plane4", "wait 0.1");
		Assert.Equal("400", Score);
		Assert.Equal(4, Engine.objects.Count(go => go.name == "sparkEffect(Clone)"));
		Assert.Null(Obj("plane1"));
		Assert.Equal(2, Engine.objects.Count(go => go.name == "greatStGui(Clone)"));
		Play("wait 1.5");
		// A hit target is removed and comes back within 1.5 s.
		Assert.NotNull(Obj("plane1"));
		// In free-kick mode a goal adds 60, so the score goes from 400 to 460.
		Play("hit goal", "wait 0.1");
		Assert.Equal("460", Score);
		Assert.NotNull(Obj("goalStGui(Clone)"));
	}

	[Fact]
	public void MissCostsABallGoalDoesNotAndNoneLeftFails()
	{
		Menu("PENALTY", "HighScoreP 1000");
		// A straight upward swipe with no goal within 2.1 s counts as a miss: the balls left at
		// HUD index 7 drop from 5 to 4.
		Play("swipe 400 100 400 400", "wait 2.1");
		Assert.Equal("4", GUI.drawn[7]);
		Assert.NotNull(Obj("missStGui(Clone)"));
		Play("swipe 400 100 400 400", "hit goal", "wait 2.1");
		Assert.Equal("4", GUI.drawn[7]);
		// Four more misses use up the remaining balls and end on LevelStatus with win 0. The
		// single goal's 120 becomes the score, the high score is the saved 1000 plus 120, and a
		// false getContinousC marks the failed run.
		for (int i = 0; i < 4; i++) Play("swipe 400 100 400 400", "wait 2.1");
		Assert.Equal("LevelStatus", Scene);
		Assert.Equal(0, PlayerPrefs.GetInt("win"));
		Assert.Equal("120", LevelManager.score);
		Assert.Equal(1120, LevelManager.instance.highScore);
		Assert.False(LevelManager.instance.getContinousC());
	}

	[Fact]
	public void PointsPastTheThresholdCompleteTheLevelAndUnlock()
	{
		Menu("FREE KICK");
		// Two goals at 60 and three targets at 100 make 420, which is still short, so Level1 stays
		// loaded. plane4 raises the total to 520 and LevelStatus follows. The goals are 1.5 s
		// apart so that both count.
		Play("hit goal", "wait 1.5", "hit goal", "wait 0.1", "hit plane1", "hit plane2", "hit plane3", "wait 1.3");
		Assert.Equal("Level1", Scene);
		Play("hit plane4", "wait 1.6");
		Assert.Equal("LevelStatus", Scene);
		// The win stores 1, moves the level to 2, saves 520 as both HighScoreFK and RunningScore,
		// and unlocks ball2M2.
		Assert.Equal(new object[] { 1, "2", 520, 1, 520 }, new object[] { PlayerPrefs.GetInt("win"), LevelManager.level,
			PlayerPrefs.GetInt("HighScoreFK"), PlayerPrefs.GetInt("ball2M2"), PlayerPrefs.GetInt("RunningScore") });
		Assert.True(LevelManager.instance.getContinousC());
	}

	[Fact]
	public void TimeAttackCountsDownScoresAndSavesTheHighScore()
	{
		Menu("Time Attackss", "HighScoreTA 100");
		// In time attack a swipe 0.1 s into the countdown does not move the ball, and only the
		// first countdown graphic is showing.
		Play("wait 0.1", "swipe 400 100 400 400");
		Assert.NotNull(Obj("Gui1(Clone)"));
		Assert.Null(Obj("Gui2(Clone)"));
		Assert.Equal(Vector3.zero, Ball.transform.rigidbody.velocity);
		// By 3 s the GuiGo graphic has appeared and the clock reads 59.
		Play("wait 2.9");
		Assert.NotNull(Obj("GuiGo(Clone)"));
		Assert.Equal("59", GUI.drawn[0]);
		// Hitting topT adds 300 points and 5 seconds, taking the clock from 59 to 64.
		Play("swipe 400 100 400 400", "hit topT", "wait 0.1");
		Assert.NotEqual(Vector3.zero, Ball.transform.rigidbody.velocity);
		Assert.Equal("300", Score);
		Assert.Equal("64", GUI.drawn[0]);
		// Waiting past the end of the clock loads GameWin, and the 300 beats the saved 100, so it
		// is stored.
		Play("wait 65");
		Assert.Equal("GameWin", Scene);
		Assert.Equal(300, PlayerPrefs.GetInt("HighScoreTA"));
		Assert.Equal("300", LevelManager.score);
	}

	[Fact]
	public void HudShowsScoresBallsAndLevelOrTheTimeAttackBoard()
	{
		Level(1, "1", "HighScoreP 900");
		// The labels are drawn first and the values after them: score 0, the saved total 900,
		// level 1, and the balls left (5) at index 7.
		Assert.Equal("SCORE | TOTAL SCORE | BALLS LEFT | LEVEL | 0 | 900 | 1 | 5", string.Join(" | ", GUI.drawn.Take(8)));
		Level(3, "timeAttack", "HighScoreTA 800");
		Play("wait 3");
		// The time-attack board draws the clock first, which reads 59 once the 3 s countdown is
		// over.
		Assert.Equal("59 | SCORE | HIGH SCORE | 0 | 800", string.Join(" | ", GUI.drawn.Take(5)));
	}

	[Fact]
	public void KeeperSavesAfterAKickAndIsResetForTheNextShot()
	{
		Menu("PENALTY");
		// 0.9 s after the kick the keeper is in one of three jump states. By 2.1 s it is idle
		// again and its parent is back at a fixed x.
		Play("wait 0.5", "swipe 400 100 500 400", "wait 0.9");
		Animator keeper = Obj("GoalKeeper").GetComponent<Animator>();
		Assert.Contains(keeper.state, new[] { "rightJump", "leftJump", "frontJump" });
		Play("wait 1.2");
		Assert.Equal("idle", keeper.state);
		Assert.Equal(-0.6434186f, Obj("GKParent").transform.position.x);
	}

	[Fact]
	public void TargetsArePlacedAndMoveOnLevelsThreeToFive()
	{
		Level(1, "1");
		// Level 1 has a single target plane, while level 3 places RanPosT and a target inside the
		// x ranges below.
		Assert.Single(Engine.objects, go => go.name.StartsWith("targetPlane"));
		Level(2, "3");
		Assert.InRange(Obj("RanPosT").transform.position.x, -3.1f, 0.45f);
		Transform target = Obj("targetC2(Clone)").transform;
		Assert.InRange(target.position.x, -1.89f, 0.45f);
		float x = target.position.x;
		// The target moves at 0.3 units per second. Placed at 0.995, it ends between 0.7 and 0.8 a
		// second later, so it turned back instead of going on to 1.295.
		Play("wait 1");
		Assert.Equal(x + 0.3f, target.position.x, 2);
		target.position = new Vector3(0.995f, target.position.y, target.position.z);
		Play("wait 1");
		Assert.InRange(target.position.x, 0.7f, 0.8f);
	}

	[Fact]
	public void SoundsPlayTheNamedClipWhileSoundIsOn()
	{
		// With soundOn 1, missSound plays a clip printed as misssound, and PlayBouncing prints
		// bounceSound.
		Play("scene MenuSelection", "pref soundOn 1", "wait 0.1");
		Assert.Contains("[sound] misssound", Play("send SoundManager PlaySounds missSound"));
		Assert.Contains("[sound] bounceSound", Play("send SoundManager PlayBouncing"));
	}

	[Fact]
	public void StatusPopUpsAndTargetText()
	{
		Level(1, "1", "soundOn 1");
		Play("wait 0.5");
		// StMessage with MissGui shows the miss pop-up and plays its sound; with L4T the text goes
		// into GuiText.
		Assert.Contains("[sound] misssound", Play("send GameManager StMessage MissGui"));
		Assert.NotNull(Obj("missStGui(Clone)"));
		Play("send GameManager StMessage L4T");
		Assert.Equal("L4T", Obj("GuiText").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void AchievementsUnlockFromSavesAndSignInIsRecorded()
	{
		// On mobile, HighScoreP 1000 together with ball2M1 unlocks achievements 1, 2 and 7, and
		// signin sets isSignG.
		Play("scene Loading", "wait 0.1", "pref HighScoreP 1000", "pref ball2M1 1", "signin");
		LoadXML.ForMobile = true;
		Play("achievements");
		Assert.Equal(new[] { GSConfig.ACH_1, GSConfig.ACH_2, GSConfig.ACH_7 }, ((BribeviaReadXML)BribeviaAdsManager.Instance).achievements);
		Assert.True(GSConfig.isSignG);
	}

	[Fact]
	public void EscapeAndIngameButtonsLeaveTheLevel()
	{
		Menu("PENALTY");
		// Escape returns to MenuSelection, and the LevelFail and LevelComplete buttons each load
		// the scene of the same name.
		Play("key escape");
		Assert.Equal("MenuSelection", Scene);
		Play("scene Level1", "wait 0.1", "click LevelFail");
		Assert.Equal("LevelFail", Scene);
		Play("scene Level1", "wait 0.1", "click LevelComplete");
		Assert.Equal("LevelComplete", Scene);
	}

	[Fact]
	public void CameraIsMadeFollowsTheBallAndSmoothsLessAfterAKick()
	{
		Menu("PENALTY");
		Play("wait 2");
		GameObject camera = Obj("Main Camera");
		CameraManager manager = camera.GetComponent<CameraManager>();
		// The camera keeps its z offset from the ball. A kick cuts currentSmooth to a quarter of
		// smooth, and it is back to smooth by 2.1 s, when the next ball is placed.
		Assert.Equal(Ball.transform.position.z + manager.offset.z, camera.transform.position.z, 1);
		Play("swipe 400 100 400 400");
		Assert.Equal(manager.smooth / 4, manager.currentSmooth);
		Play("wait 2.1");
		Assert.Equal(manager.smooth, manager.currentSmooth);
	}

	[Fact]
	public void LevelManagerKeepsTheGameStateAcrossScenes()
	{
		Play("scene Loading", "wait 0.1");
		LevelManager manager = LevelManager.instance;
		// These values survive two scene loads and instance stays the same object, so a single
		// LevelManager carries them across scenes.
		LevelManager.SetLevelStatus(2, "3", "450", true);
		LevelManager.SetPreScore("100");
		LevelManager.SetHighScore(900);
		LevelManager.SetContC(true);
		LevelManager.SetBallLefts(2);
		Play("scene MenuSelection", "wait 0.1", "scene Level1", "wait 0.1");
		Assert.Same(manager, LevelManager.instance);
		Assert.Equal(new object[] { 2, "3", "450", "100", 900, true, 2, true }, new object[] { manager.getMode(), manager.getLevel(), manager.getScore(),
			manager.getPreScore(), manager.gethighScore(), manager.getContinousC(), manager.getBallLeft(), manager.getFC() });
	}
}
