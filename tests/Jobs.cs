// one test a job of the game, played through examples/Play's scenes and frames; one class, as the engine's state is shared
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Jobs {
	/// <summary>
	/// Call this again after each new Play, because the controller found earlier belongs to a scene
	/// that is no longer loaded.
	/// </summary>
	static GameController Controller() {
		return GameObject.Find("GameController").GetComponent<GameController>();
	}

	// runs frames until the frame given, then tells the first live clone of that prefab
	static GameObject At(Play play, int frame, string name) {
		// Each empty step runs one frame with no key held. If play is already at or past that
		// frame, none run, and Find returns null when no clone is live.
		while (play.frames < frame)
			play.Step("");
		return GameObject.Find(name + "(Clone)");
	}

	// waits up to 30 s for a clone of that pickup, puts it on rihanna and runs a frame
	static void Touch(Play play, string name) {
		// 1500 frames at 50 a second make the 30 s. If no clone appears, the next line
		// dereferences null and the test fails.
		for (int wait = 0; wait < 1500 && GameObject.Find(name + "(Clone)") == null; wait++)
			play.Step("");
		// This makes the distance zero on both axes, so the next frame's overlap check triggers
		// both objects.
		GameObject.Find(name + "(Clone)").transform.position = GameObject.Find("Rihanna").transform.position;
		play.Step("");
	}

	// a key held through the scene's first frames is ignored; two frames more load the next scene
	static void KeyLoadsAfter(Play play, string key, int frames, string next) {
		string level = play.level;
		// For the splash, 100 frames of the up arrow end at 2.00 s with the scene still Start, and
		// Weed_Heaven must be loaded two frames later.
		play.Step(key + "*" + frames);
		Assert.Equal(level, play.level);
		play.Step(key + "*2");
		Assert.Equal(next, play.level);
	}

	[Fact]
	public void SplashTakesAKeyAfterTwoSeconds() {
		KeyLoadsAfter(new Play("Start"), "upArrow", 100, "Weed_Heaven");
	}

	[Fact]
	public void ReturnFadesTheTitleAndAnArrowRemovesIt() {
		Play play = new Play("Weed_Heaven");
		GameController controller = Controller();
		// 175 frames is 3.5 s. The title is expected fully opaque then, at alpha 0.51 (to three
		// decimals) 50 frames later, and gone with the game started after 51 more.
		play.Step("return*175");
		Assert.Equal(1f, controller.image.color.a);
		play.Step("*50");
		Assert.Equal(0.51f, controller.image.color.a, 3);
		Assert.False(controller.isStarted);
		play.Step("*51");
		Assert.True(controller.isStarted);
		Assert.Equal(0f, controller.image.color.a, 1);

		// In a fresh scene, one frame with an arrow held is expected to remove the title's Image
		// at once and start the game.
		play = new Play("Weed_Heaven");
		play.Step("leftarrow");
		Assert.Null(GameObject.Find("GameController").GetComponent<Image>());
		Assert.True(Controller().isStarted);
	}

	[Fact]
	public void PickupsAppearAtTheirTimesAndPlacesAndGo() {
		Play play = new Play("Weed_Heaven");
		// An arrow starts the game, as the title test shows. The spawn frames below count from
		// this Play's first frame.
		play.Step("downArrow");
		Assert.Null(At(play, 74, "weed"));
		// Frame 75 is 1.5 s. The weed's x must be a whole number, and its y 10 when rounded to one
		// decimal, which leaves room for the 0.04 it falls each frame.
		Vector3 weed = At(play, 75, "weed").transform.position;
		Assert.Equal((int)weed.x, weed.x);
		Assert.InRange(weed.x, -10, 9);
		Assert.Equal(10f, weed.y, 1);
		Assert.Null(At(play, 499, "blunt"));
		Vector3 blunt = At(play, 500, "blunt").transform.position;
		Assert.InRange(blunt.x, -9.5f, 9.5f);
		Assert.Equal(4f, blunt.y);
		Assert.Null(At(play, 599, "pig"));
		Vector3 pig = At(play, 600, "pig").transform.position;
		Assert.Equal((int)pig.x, pig.x);
		Assert.Equal(10f, pig.y, 1);
		// The blunt spawned at frame 500 is expected alive 2.9 s later and gone by 3.1 s.
		Assert.NotNull(At(play, 645, "blunt"));
		Assert.Null(At(play, 655, "blunt"));
		Assert.NotNull(At(play, 845, "pig"));
		Assert.Null(At(play, 849, "dolphin"));
		Vector3 dolphin = At(play, 850, "dolphin").transform.position;
		Assert.InRange(dolphin.x, -9.5f, 9.5f);
		Assert.Equal(4.5f, dolphin.y);
		Assert.Null(At(play, 855, "pig"));
		Assert.NotNull(At(play, 945, "dolphin"));
		Assert.Null(At(play, 955, "dolphin"));
		Assert.Equal(12, GameObject.scene.Count(obj => obj.name == "weed(Clone)"));
	}

	[Fact]
	public void ArrowsMoveAndTurnRihanna() {
		Play play = new Play("Weed_Heaven");
		Transform rihanna = GameObject.Find("Rihanna").transform;
		play.Step("rightarrow*25");
		// 25 frames is 0.5 s, so 2.5 units at speed 5. The third argument compares to three
		// decimals.
		Assert.Equal(2.5f, rihanna.position.x, 3);
		Assert.True(rihanna.localScale.x > 0);
		play.Step("leftarrow upArrow*50");
		// 50 frames take x from 2.5 to -2.5 and y from -4 to 1.
		Assert.Equal(-2.5f, rihanna.position.x, 3);
		Assert.Equal(1f, rihanna.position.y, 3);
		Assert.True(rihanna.localScale.x < 0);
		play.Step("downArrow*10");
		// Ten frames with only downArrow held are expected to move x a further unit left as well
		// as y down by one.
		Assert.Equal(-3.5f, rihanna.position.x, 3);
		Assert.Equal(0f, rihanna.position.y, 3);
	}

	[Fact]
	public void PickupsRihannaTouchesScoreAndGo() {
		Play play = new Play("Weed_Heaven");
		GameController controller = Controller();
		play.Step("downArrow");
		// The score is cumulative: weed +1, blunt +5, dolphin +10, pig -10, which ends at 6. Blunt
		// and dolphin both play dolphinSound, so its count goes 1, then 2.
		foreach ((string name, int score, AudioSource sound, int plays) in new[] { ("weed", 1, controller.weedSound, 1), ("blunt", 6, controller.dolphinSound, 1), ("dolphin", 16, controller.dolphinSound, 2), ("pig", 6, controller.pigSound, 1) }) {
			Touch(play, name);
			Assert.Equal(score, controller.score);
			Assert.Equal(plays, sound.plays);
			Assert.Null(GameObject.Find(name + "(Clone)"));
		}
		Assert.Equal("6% High", controller.textBox.text);
		GameObject[] weeds = GameObject.scene.Where(obj => obj.name == "weed(Clone)").ToArray();
		// Two weeds put on each other overlap, but only Rihanna's touches are expected to score or
		// remove anything.
		weeds[0].transform.position = weeds[1].transform.position;
		play.Step("");
		Assert.Equal(6, controller.score);
		Assert.Equal(weeds.Length, GameObject.scene.Count(obj => obj.name == "weed(Clone)"));
	}

	[Fact]
	public void AHundredWinsAndBelowZeroLoses() {
		Play play = new Play("Weed_Heaven");
		play.Step("downArrow");
		for (int i = 0; i < 99; i++)
			Touch(play, "weed");
		// The extra frame gives time for a scene change, and none is expected at a score of 99.
		play.Step("");
		Assert.Equal("Weed_Heaven", play.level);
		Touch(play, "weed");
		play.Step("");
		Assert.Equal("Win", play.level);

		play = new Play("Weed_Heaven");
		play.Step("downArrow");
		// One pig from a score of 0 takes it below zero.
		Touch(play, "pig");
		play.Step("");
		Assert.Equal("Lose", play.level);
	}

	[Fact]
	public void LoseScreenTakesReturnAfterThreeSeconds() {
		KeyLoadsAfter(new Play("Lose"), "return", 150, "Weed_Heaven");
	}

	[Fact]
	public void WinScreenLoopsTheMovieAndTakesReturnAfterFiveSeconds() {
		Play play = new Play("Win");
		// One frame runs Start, which is expected to set the movie looping and playing.
		play.Step("return");
		MovieTexture movie = (MovieTexture)GameObject.Find("Win").GetComponent<Renderer>().material.mainTexture;
		Assert.True(movie.loop && movie.isPlaying);
		// One frame has already run, so 249 more bring the time to 5.00 s.
		KeyLoadsAfter(play, "return", 249, "Start");
	}
}
