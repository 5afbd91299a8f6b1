// One test a job of shared/JOBS.md, through example/'s scenes; the stand-in's state is static, so each test starts from a level load.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests {

	/// <summary>
	/// Returns what act writes to the console; standard output is reopened afterwards, with
	/// AutoFlush so later writes are not held back.
	/// </summary>
	static string Output (Action act) {
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		act();
		Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
		return output.ToString();
	}

	/// <summary>
	/// Scenes.Frame builds any level the click loads, so the check right after needs no further
	/// frame.
	/// </summary>
	[Theory]
	[InlineData("mainMenu", 66, 454, "intro")]
	[InlineData("mainMenu", 76, 601, "wordBank")]
	[InlineData("mainMenu", 76, 671, "deck")]
	[InlineData("mainMenu", 76, 741, "costumes")]
	[InlineData("mainMenu", 76, 811, "settings")]
	[InlineData("intro", 431, 761, "watashi")]
	[InlineData("intro", 431, 851, "mainMenu")]
	[InlineData("settings", 451, 851, "mainMenu")]
	[InlineData("gameOver", 431, 761, "watashi")]
	[InlineData("gameOver", 431, 851, "mainMenu")]
	[InlineData("victory", 431, 761, "konnichiha")]
	[InlineData("victory", 431, 851, "mainMenu")]
	public void ButtonLoadsItsLevel (string screen, float x, float y, string level) {
		Scenes.Load(screen);
		Scenes.Frame(null, new Vector2(x, y));
		Assert.Equal(level, Application.loadedLevelName);
	}

	[Fact]
	public void QuitLogsAndAClickOnNoButtonLoadsNothing () {
		Scenes.Load("mainMenu");
		Assert.Contains("quit this", Output(() => Scenes.Frame(null, new Vector2(76, 881))));
		Scenes.Frame(null, new Vector2(10, 10));
		Assert.Equal("mainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void MenuMusicPlaysOnceAndSurvivesLoads () {
		// AudioBegin is static and outlives other tests, so it is reset to keep this test from
		// depending on them.
		menuBGmusic.AudioBegin = false;
		Scenes.Load("mainMenu");
		// Objects are listed in creation order, so the last one holding menuBGmusic is the one
		// this load built.
		GameObject first = Engine.objects.Last(o => o.GetComponent<menuBGmusic>() != null);
		Assert.True(first.GetComponent<AudioSource>().isPlaying);
		Scenes.Load("deck");
		Scenes.Load("mainMenu");
		Assert.Contains(first, Engine.objects);
		Assert.False(Engine.objects.Last(o => o.GetComponent<menuBGmusic>() != null).GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void CameraAndObstacleMoveAlongZ () {
		Scenes.Load("watashi");
		camera view = Scenes.Find<camera>();
		obstacles obstacle = Scenes.Find<obstacles>();
		float viewZ = view.transform.position.z, obstacleZ = obstacle.transform.position.z;
		Scenes.Wait(2);
		// Two seconds are 120 frames of 1/60 s: the camera at speed 8 moves 16 and the obstacle at
		// −4 moves −8, to two decimals.
		Assert.Equal(viewZ + view.camera_speed * 2, view.transform.position.z, 2);
		Assert.Equal(obstacleZ + obstacle.obstacle_speed * 2, obstacle.transform.position.z, 2);
	}

	[Fact]
	public void LanesRightBackLeftAndNoFurther () {
		Scenes.Load("watashi");
		player skater = Scenes.Find<player>();
		// Each lane change ends within a second: right to 2.86–2.96, back to exactly 0, then left
		// to the mirror range, past which a press moves nothing.
		Scenes.Frame("right", null);
		Assert.Equal("rightSkate", skater.animation.playing);
		Scenes.Wait(1);
		Assert.InRange(skater.transform.position.x, 2.86f, 2.96f);
		Assert.Equal("skating", skater.animation.playing);
		Scenes.Frame("left", null);
		Assert.Equal("leftSkate", skater.animation.playing);
		Scenes.Wait(1);
		Assert.Equal(0, skater.transform.position.x);
		Assert.Equal("skating", skater.animation.playing);
		Scenes.Frame("left", null);
		Scenes.Wait(1);
		float edge = skater.transform.position.x;
		Assert.InRange(edge, -2.96f, -2.86f);
		Scenes.Frame("left", null);
		Scenes.Wait(0.5f);
		Assert.Equal(edge, skater.transform.position.x);
		Assert.Equal("skating", skater.animation.playing);
	}

	[Fact]
	public void JumpThenSkatingAfterOneAndAHalfSeconds () {
		Scenes.Load("watashi");
		player skater = Scenes.Find<player>();
		Scenes.Frame("up", null);
		Scenes.Wait(1.4f);
		Assert.Equal("jump", skater.animation.playing);
		Scenes.Wait(0.2f);
		Assert.Equal("skating", skater.animation.playing);
	}

	[Fact]
	public void CountdownThenNoBoxAndTheMeter () {
		Scenes.Load("watashi");
		// drawn[1] is the second thing drawn in the last frame, checked at 0.5, 1.5, 2.5 and 3.5 s
		// after the load; at 4.5 s only the meter remains.
		Scenes.Wait(0.5f);
		foreach (string count in new[] { "countdown_three", "countdown_two", "countdown_one", "countdown_go" }) {
			Assert.StartsWith(count + " ", GUI.drawn[1]);
			Scenes.Wait(1);
		}
		Assert.Equal(new[] { "greenMeter " + new Rect(470, 11, Scenes.Find<player>().meterProg, 30) }, GUI.drawn);
	}

	[Theory]
	[InlineData("watashi", "wa ta shi")]
	[InlineData("konnichiha", "ko n ni chi ha")]
	public void KanaInOrderSpellTheWord (string level, string word) {
		Scenes.Load(level);
		player skater = Scenes.Find<player>();
		string[] kana = word.Split(' ');
		// player.score is static and no load here resets it, so scores are checked relative to its
		// value at the start.
		int score = player.score;
		// A kana out of order changes neither score nor meter, yet its neon still vanishes.
		Scenes.Hit(kana[1]);
		Assert.Equal(score, player.score);
		Assert.Equal(0, skater.meterProg);
		Assert.DoesNotContain(Engine.objects, o => o.tag == "neon");
		for (int i = 0; i < kana.Length - 1; i++) {
			Assert.Contains("progress is now", Output(() => Scenes.Hit(kana[i])));
			// Each kana in order adds 100 to the score and 59.2 to the meter: after ko and n of
			// konnichiha, score + 200 and 118.4.
			Assert.Equal((score + 100 * (i + 1)).ToString(), skater.MyScore.guiText.text);
			Assert.Equal(player.neonsCollected.ToString(), skater.MyNeons.guiText.text);
			GameObject gamebar = (GameObject)typeof(player).GetField("gamebar_" + kana[i] + "_texture").GetValue(skater);
			// The bar's texture must be the one Add named gamebar_<kana>_light after a script
			// field.
			Assert.Equal("gamebar_" + kana[i] + "_light", gamebar.guiTexture.texture.name);
			Assert.Equal(59.2f * (i + 1), skater.meterProg, 3);
			Assert.Contains("greenMeter " + new Rect(470, 11, skater.meterProg, 30), GUI.drawn);
			Assert.DoesNotContain(Engine.objects, o => o.tag == "neon");
		}
		Scenes.Hit(kana[kana.Length - 1]);
		Assert.Equal("victory", Application.loadedLevelName);
	}

	[Fact]
	public void ObstacleLoadsGameOver () {
		Scenes.Load("watashi");
		Scenes.Hit("obstacle");
		Assert.Equal("gameOver", Application.loadedLevelName);
	}

	[Fact]
	public void NeonVanishesOnlyWhenThePlayerTouchesIt () {
		Scenes.Load("watashi");
		GameObject neon = Scenes.Neon("wa").gameObject;
		neon.SendMessage("OnTriggerEnter", Scenes.Find<obstacles>().gameObject.GetComponent<Collider>());
		Assert.Contains(neon, Engine.objects);
		neon.SendMessage("OnTriggerEnter", Scenes.Find<player>().gameObject.GetComponent<Collider>());
		Assert.DoesNotContain(neon, Engine.objects);
	}

	[Fact]
	public void GuiPositionsPrintsItsGuiPoint () {
		// Load runs the first frame; its output must hold the point Build placed the guiPosition
		// object at, in Vector2's one-decimal form.
		Assert.Contains("(384.0, 512.0)", Output(() => Scenes.Load("watashi")));
	}
}
