/*
 * Each test starts the example host's demo level, as the game runs it, plays one job through the
 * scripts with the host's commands, and checks what the scripts changed and printed.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Tests run one at a time, as the assembly attribute asks, because they all share the one engine
/// scene, the scripts' statics and Console.Out.
/// </summary>
public class GameTests
{
	/// <summary>
	/// Start and Do clear this before running, so each returns only what its own commands printed.
	/// </summary>
	readonly StringWriter printed = new StringWriter();

	public GameTests()
	{
		// PlayerPrefs keeps a file in the working folder across runs; removing it lets each test
		// start with no saved sound setting.
		File.Delete("PlayerPrefs.txt");
		// Engine.Reset does not touch the scripts' static fields, so they are set back by hand.
		Tank.is_tank_fire = Tank2.is_tank2_fire = Tank3.is_tank3_fire = Tank4.is_tank4_fire = false;
		expolide.isHelicopterDestroy = false;
		level3_moving_obj.IsMoveRight = level5_back_box.IsMoveRight = true;
		Console.SetOut(printed);
	}

	/// <summary>
	/// Starts the demo level anew as that level; returns what its first frame printed.
	/// </summary>
	string Start(int level)
	{
		// Play.Start adds to the same scene, so the scene must be emptied first.
		Engine.Reset();
		printed.GetStringBuilder().Clear();
		Play.Start(level);
		return printed.ToString();
	}

	string Do(params string[] commands)
	{
		printed.GetStringBuilder().Clear();
		foreach (string command in commands) Play.Do(command);
		return printed.ToString();
	}

	static int Count(string text, string line)
	{
		// Regex.Escape makes the parentheses in names such as bomb(Clone) count literally.
		return Regex.Matches(text, Regex.Escape(line)).Count;
	}

	static void At(string name, float x, float y)
	{
		Vector3 position = GameObject.Find(name).transform.position;
		// The 0.02 margin leaves room for the drift of many 0.01 float steps.
		Assert.InRange(position.x, x - 0.02f, x + 0.02f);
		Assert.InRange(position.y, y - 0.02f, y + 0.02f);
	}

	static string Texture(string name)
	{
		return GameObject.Find(name).GetComponent<GUITexture>().texture.name;
	}

	static void Velocity(string name, float x, float y)
	{
		Vector2 velocity = GameObject.Find(name).rigidbody2D.velocity;
		// The velocities are compared as text to two decimals, so -4.4721 matches -4.47.
		Assert.Equal(Engine.Point(x, y), Engine.Point(velocity.x, velocity.y));
	}

	[Fact]
	public void CameraFollowsTheHelicopterWithTheEngineSoundUntilItIsGone()
	{
		Assert.Contains("play helicopter", Start(1));
		Do("move heli_01 3 2", "frames 1");
		At("Main Camera", 3, 2);
		Assert.Equal(-10, GameObject.Find("Main Camera").transform.position.z);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.DoesNotContain("stop helicopter", Do("frames 5"));
		Assert.Contains("stop helicopter", Do("hit tank1 heli_01", "frames 1"));

		// In level 9 the first frame already stops the engine sound, and there the camera stays
		// where it is.
		Assert.Contains("stop helicopter", Start(9));
		Do("move heli_01 3 2", "frames 1");
		At("Main Camera", 0, 0);
	}

	[Fact]
	public void EscapeGoesFromALevelToTheSelectionThenToTheMenuThenNowhere()
	{
		Start(1);
		// Set to 0 so the check below shows that Escape sets it back to 1.
		Time.timeScale = 0;
		Assert.Contains("load level 10", Do("key Escape"));
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("load level 0", Do("key Escape"));
		// The menu is level 0; Escape there loads nothing.
		Assert.DoesNotContain("load level", Do("key Escape"));
	}

	/// <summary>
	/// The arguments are the button, the level to start in, whether the time scale must come back
	/// from 0 to 1, and the lines the touch must print. Only the rows with two lines expect an
	/// interstitial, which the check on the output below ties together.
	/// </summary>
	[Theory]
	[InlineData("Start_button", 0, false, "load level 10")]
	[InlineData("level_btn3", 10, false, "load level 3", "interstitial shown")]
	[InlineData("level_btn5", 10, false, "load level 5")]
	[InlineData("sucess_ok_btn", 4, true, "load level 5")]
	[InlineData("sucess_ok_btn", 9, true, "load level 0")]
	[InlineData("dead_retry_btn", 6, true, "load level 6")]
	[InlineData("quit_btn", 2, true, "load level 10", "interstitial shown")]
	[InlineData("exit_btn", 1, false, "quit")]
	public void ButtonTouchedDoesItsActionWithAClick(string button, int level, bool resetsTime, params string[] lines)
	{
		Start(level);
		Time.timeScale = 0;
		string output = Do("touch " + button);
		Assert.Contains("play click", output);
		foreach (string line in lines) Assert.Contains(line, output);
		Assert.Equal(lines.Length == 1, !output.Contains("interstitial shown"));
		Assert.Equal(resetsTime ? 1 : 0, Time.timeScale);
	}

	[Fact]
	public void FingerOnAButtonShowsItsPressedImageAndActsWhenLifted()
	{
		Start(0);
		// While the finger is held on the button, it shows the pressed image and does nothing;
		// lifting the finger acts and restores the image.
		Do("press level_btn2");
		Assert.Equal("level_btn2_pressed", Texture("level_btn2"));
		Assert.DoesNotContain("load level", Do("frames 3"));
		Assert.Equal("level_btn2_pressed", Texture("level_btn2"));
		Assert.Contains("load level 2", Do("release"));
		Assert.Equal("level_btn2", Texture("level_btn2"));
	}

	[Fact]
	public void SoundSwitchMutesAndTheNextStartComesUpMuted()
	{
		Start(1);
		Do("touch sound_btn");
		Assert.True(AudioListener.pause);
		Assert.Equal("sound_btn_pressed", Texture("sound_btn"));

		// The second Start keeps the PlayerPrefs file, and Engine.Reset sets AudioListener.pause
		// to false, so a true here can only come from the scripts reading the saved setting.
		Start(1);
		Assert.True(AudioListener.pause);
		Assert.Equal("sound_btn_pressed", Texture("sound_btn"));
		Do("touch sound_btn");
		Assert.False(AudioListener.pause);
		// Unmuting saves the string true.
		Assert.Equal("true", PlayerPrefs.GetString("sound"));
		Assert.Equal("sound_btn", Texture("sound_btn"));
	}

	[Fact]
	public void BombButtonDropsABombAtTheHelicopter()
	{
		Start(1);
		Assert.Contains("spawn bomb(Clone)", Do("move heli_01 3 1", "speed heli_01 2 0", "touch bombButton"));
		At("bomb(Clone)", 3, 1);
		Velocity("bomb(Clone)", 4, -20);
	}

	/// <summary>
	/// In these rows the push is 600 times the helicopter's x speed, and only the positive speed
	/// tilts the bomb, by 80 degrees.
	/// </summary>
	[Theory]
	[InlineData(2, 80, 1200)]
	[InlineData(0, 0, 0)]
	[InlineData(-1, 0, -600)]
	public void BombTextureDropsABombPushedByTheHelicoptersSpeed(float speed, float angle, float push)
	{
		Start(1);
		Assert.Contains("play bomb_fire", Do("move heli_01 3 1", "frames 1", "speed heli_01 " + speed + " 0", "touch BombTexture"));
		At("bomb(Clone)", 4, 0.2f);
		Assert.Equal(angle, GameObject.Find("bomb(Clone)").transform.eulerAngles.z, 3);
		Velocity("bomb(Clone)", push, -0.08f);
	}

	[Theory]
	[InlineData("horizontal_line", false)]
	[InlineData("vertical_line", false)]
	[InlineData("side_collider", false)]
	[InlineData("destroyable_bar", true)]
	[InlineData("gun", true)]
	public void BombGoesAtALineAndTakesABarOrTheGunWithIt(string target, bool targetGoes)
	{
		Start(1);
		Do("touch bombButton", "hit bomb(Clone) " + target);
		Assert.Null(GameObject.Find("bomb(Clone)"));
		// The lines stay; the bar and the gun go with the bomb.
		Assert.Equal(targetGoes, GameObject.Find(target) == null);
	}

	[Fact]
	public void TwoBombsThatCollideBothGo()
	{
		Start(1);
		// bump looks up the second name past the first, so two separate bombs meet and both go.
		Assert.Equal(2, Count(Do("touch bombButton", "touch bombButton", "bump bomb(Clone) bomb(Clone)"), "destroy bomb(Clone)"));
	}

	[Theory]
	[InlineData("tank1", "hit tank1_out")]
	[InlineData("tank2", "stay tank2_out")]
	[InlineData("tank3", "hit tank3_out")]
	[InlineData("tank4", "stay tank4_out")]
	[InlineData("tank5", "hit tank5")]
	[InlineData("tank5", "stay tank5")]
	public void TankArmedByTheHelicopterFiresOneBombThatLastsTenSeconds(string tank, string contact)
	{
		Start(1);
		// The constructor cleared Tank.is_tank_fire and its kin, so without contact no tank fires.
		Assert.Equal(0, Count(Do("frames 210"), "spawn"));
		// The cycle's next check, count 70, comes 69 steps of 0.01 after this.
		float x = GameObject.Find(tank).transform.position.x + 0.69f;
		string output = Do(contact + " heli_01", "frames 210");
		// A tank moving right, with stopMove true, throws the left bomb. The bomb is placed at the
		// tank's own x and at y -4, since pos is the tank itself.
		Assert.Contains("spawn tankbombl(Clone) at " + Engine.Point(x, -4), output);
		// Exactly one spawn, because firing clears the armed flag.
		Assert.Equal(1, Count(output, "spawn"));
		Velocity("tankbombl(Clone)", -2, 1);
		// At 60 frames a second, these two checks put the bomb's removal at about ten seconds
		// after it spawned.
		Assert.DoesNotContain("destroy", Do("frames 450"));
		Assert.Contains("destroy tankbombl(Clone)", Do("frames 20"));
	}

	[Fact]
	public void TankTurnsAtItsEndAndThenThrowsToTheRight()
	{
		Start(1);
		// Moving from x 0 at 0.01 a frame, tank4 passes EndPosition 3 after about 301 frames, so
		// by now it is heading back with x scale -2.
		Do("frames 320");
		Assert.Equal(-2, GameObject.Find("tank4").transform.localScale.x);
		// Heading left, with stopMove false, it throws the right bomb with velocity (2, 1).
		Assert.Equal(1, Count(Do("stay tank4_out heli_01", "frames 140"), "spawn tankbombr(Clone)"));
		Velocity("tankbombr(Clone)", 2, 1);
		Assert.Contains("destroy tankbombr(Clone)", Do("frames 610"));
		// The tank stays inside 0 to 3, give or take one step of overshoot.
		Assert.InRange(GameObject.Find("tank4").transform.position.x, 0, 3.02f);
	}

	[Fact]
	public void TanksGoWithWhatTouchesThemButTank5OnlyWithThePlayerTank()
	{
		Start(1);
		foreach (string tank in new[] { "tank1", "tank2", "tank3", "tank4" })
		{
			// Touching box2 takes both objects away. A dropped bomb is then moved to box2's place
			// and renamed to serve as the next box2; its collider was copied from the bomb prefab.
			string output = Do("hit " + tank + " box2");
			Assert.Contains("destroy " + tank, output);
			Assert.Contains("destroy box2", output);
			Do("touch bombButton", "move bomb(Clone) -22 -12");
			GameObject.Find("bomb(Clone)").name = "box2";
		}
		// tank5 ignores box2 but goes with the player tank on a collision.
		Assert.DoesNotContain("destroy", Do("hit tank5 box2"));
		string bumped = Do("bump tank5 player_tank");
		Assert.Contains("destroy tank5", bumped);
		Assert.Contains("destroy player_tank", bumped);
	}

	[Fact]
	public void GunAimsAtTheHelicopterAndFiresOnceEveryTwoSecondsAfterItEnters()
	{
		Start(1);
		Assert.DoesNotContain("spawn", Do("frames 200"));
		// 153.43 degrees is atan2(4, -8), the way from the gun at (8, -4) to the helicopter at the
		// origin. The bomb's velocity below is that direction scaled to length 5: (-0.894, 0.447)
		// * 5.
		Assert.Equal(153.43f, GameObject.Find("gun").transform.eulerAngles.z, 2);
		string output = Do("hit gun heli_01");
		Assert.Contains("spawn machine_bomb(Clone)", output);
		Assert.Contains("play bomb_explosion", output);
		At("machine_bomb(Clone)", 8, -4);
		Velocity("machine_bomb(Clone)", -4.47f, 2.24f);
		// The first shot comes on entry and the next between 110 and 120 frames later, about two
		// seconds at 60 frames a second.
		Assert.DoesNotContain("spawn", Do("hit gun heli_01", "frames 110"));
		Assert.Contains("spawn", Do("frames 10"));
		Assert.DoesNotContain("spawn", Do("frames 200"));
	}

	[Fact]
	public void EighteenthHitDestroysTheHelicopter()
	{
		Start(1);
		// Seventeen hits leave time running; the eighteenth stops it.
		for (int hit = 1; hit < 18; hit++) Do("bump heli_01 box2");
		Assert.Equal(1, Time.timeScale);
		string output = Do("bump heli_01 box2");
		foreach (string line in new[] { "stop helicopter", "interstitial shown", "spawn dead_dialog(Clone)", "play heli_exployed" }) Assert.Contains(line, output);
		Assert.Equal(0, Time.timeScale);
		GameObject heli = GameObject.Find("heli_01");
		Assert.Equal("helicopter_d", heli.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Null(heli.GetComponent<Animator>());
		// The explosion sound plays once, not again on later frames.
		Assert.DoesNotContain("play heli_exployed", Do("frames 1"));
	}

	[Fact]
	public void BombHitsAndSolidContactsShareTheStagesOfSmoke()
	{
		Start(1);
		// The gun's shots leave a machine_bomb(Clone) in the scene for the even hits to use.
		Do("hit gun heli_01", "frames 130");
		ParticleSystem smoke = GameObject.Find("smoke").GetComponent<ParticleSystem>();
		// These are the expected smoke sizes after each hit. Emission is on from the third hit to
		// the seventeenth, and the eighteenth destroys the helicopter.
		float[] sizes = { 0, 0, 0.3f, 0.3f, 0.3f, 0.3f, 0.3f, 0.9f, 0.9f, 0.9f, 0.9f, 0.9f, 1.2f, 1.2f, 1.2f, 2, 2, 2.5f };
		for (int hit = 1; hit <= 18; hit++)
		{
			Do("hit heli_01 box2", hit % 2 == 0 ? "hit heli_01 machine_bomb(Clone)" : "bump heli_01 box2");
			Assert.Equal(sizes[hit - 1], smoke.startSize);
			Assert.Equal(hit >= 3 && hit < 18, smoke.enableEmission);
		}
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void Level9IsWonOnceTank1IsGone()
	{
		Assert.Contains("stop helicopter", Start(9));
		// tank1's Destroy waits until the end of the frame, after the win check's Update has still
		// found tank1, so the dialog comes one frame later.
		Assert.DoesNotContain("success_dialog", Do("touch bombButton", "hit tank1 bomb(Clone)"));
		Assert.Contains("spawn success_dialog(Clone)", Do("frames 1"));
		Assert.Equal(0, Time.timeScale);
		// The check removed itself, so no second dialog appears.
		Assert.DoesNotContain("success_dialog", Do("frames 1"));
	}

	[Fact]
	public void ObstaclesMoveBetweenTheirBounds()
	{
		Start(1);
		// mover is placed at x 78 before the obstacles run; the expected points below are where
		// each obstacle stands after 100, 300 and 600 frames.
		Do("move mover 78 -9", "frames 100");
		At("lift", -14, 2.02f);
		At("pillar", -16, 1.05f);
		At("slider", 3.03f, -7);
		At("back_box", -0.99f, -8);
		At("mover", 79.02f, -10.98f);
		Do("frames 200");
		At("slider", 1.10f, -7);
		At("lift", -14, 0.02f);
		Do("frames 300");
		At("back_box", 5.285f, -8);
	}

	[Fact]
	public void PassThroughBoxLetsOnlyMovableBoxesThrough()
	{
		Start(1);
		// Entering pass_box makes box2 a trigger, and leaving makes it solid again. side_collider
		// stays solid, and the gun, a trigger since Play.Start, stays one after leaving.
		Do("hit pass_box box2");
		Assert.True(GameObject.Find("box2").GetComponent<Collider2D>().isTrigger);
		Do("leave pass_box box2");
		Assert.False(GameObject.Find("box2").GetComponent<Collider2D>().isTrigger);
		Do("hit pass_box side_collider");
		Assert.False(GameObject.Find("side_collider").GetComponent<Collider2D>().isTrigger);
		Do("leave pass_box gun");
		Assert.True(GameObject.Find("gun").GetComponent<Collider2D>().isTrigger);
	}

	[Fact]
	public void AdTestButtonsAskTheAdPlugin()
	{
		Start(1);
		Assert.Contains("banner hidden", Do("click hide_banner"));
		Assert.Contains("banner shown", Do("click show_banner"));
		// 240 and 144 are 0.3 of the 800 x 480 screen, the same share as the margins printed next.
		Assert.Equal("240 144", GameObject.Find("show_banner").GetComponent<GUIText>().text);
		Assert.Contains("banner margins 0.3 0.3", Do("click margin"));
		// The margins come before the rules, on consecutive lines.
		Assert.Contains("banner margins 0.1 0" + Environment.NewLine + "banner rules ALIGN_PARENT_BOTTOM", Do("click margin_align"));
		Assert.Contains("banner rules ALIGN_PARENT_LEFT CENTER_VERTICAL", Do("click rules"));
		Assert.Contains("interstitial shown", Do("click interstitial"));
	}
}
