// One test a job: each loads a scene as the example does, drives it with the example's commands
// and reads the state back through the stand-in.
using System.IO;
using UnityEngine;
using Xunit;
using ZalbeVan;

// The engine's state is static, as Unity's is.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests {

	/// <summary>
	/// xUnit makes a new instance for each test, so each test captures its console output and
	/// errors on fresh writers.
	/// </summary>
	readonly StringWriter output = new StringWriter(), errors = new StringWriter();

	public JobTests () {
		System.Console.SetOut(output);
		System.Console.SetError(errors);
		// quit is static, so it is cleared here in case an earlier test quit; Load clears the
		// scene in each test.
		Engine.quit = false;
	}

	/// <summary>
	/// Throws a NullReferenceException when the name is missing, after Find has printed "no
	/// object".
	/// </summary>
	static string TextureOf (string name) { return Program.Find(name).renderer.material.mainTexture.name; }

	// Buttons at 1280x720: x 64, rows from y 144, 288, 432 and 576, each 120 high.
	[Theory]
	[InlineData("MenuScene1", 200, "Tutorial")]
	[InlineData("MenuScene1", 300, "MainLowRes")]
	[InlineData("MenuScene1", 450, "MainHighRes")]
	[InlineData("VRStartScene", 200, "FlyScene3d")]
	[InlineData("VRStartScene", 300, "FlySceneVR")]
	public void MenuButtonLoadsItsScene (string menu, int y, string level) {
		Program.Load(menu);
		// Captured before the click, because the load that follows destroys this object yet its
		// renderer can still be read.
		var loading = Program.Find("Loading");
		// The first frame runs each behaviour's Start.
		Program.Run("wait 1");
		Assert.False(loading.renderer.enabled);
		// y 200 falls in the row from 144 to 264, 300 in 288 to 408, and 450 in 432 to 552.
		Program.Run("click 100 " + y);
		Assert.Equal(level, Application.loadedLevelName);
		Assert.Equal(level != "Tutorial", loading.renderer.enabled);
	}

	[Theory]
	[InlineData("MenuScene1", "click 100 600", true)]
	[InlineData("VRStartScene", "click 100 600", true)]
	[InlineData("VRStartScene", "key Escape", true)]
	[InlineData("MainLowRes", "key Escape", true)]
	[InlineData("MainLowRes", "wait 1", false)]
	public void QuitButtonAndEscapeQuit (string level, string command, bool quits) {
		Program.Load(level);
		Program.Run(command);
		Assert.Equal(quits, Engine.quit);
		// Quitting must not also load another level.
		Assert.Equal(level, Application.loadedLevelName);
	}

	[Fact]
	public void DeviceButtonOpensItsAddress () {
		Program.Load("VRStartScene");
		Program.Run("click 100 500");
		Assert.Contains("open http://www.stooksy.com/VR-Spektiv/", output.ToString());
		Assert.Equal("VRStartScene", Application.loadedLevelName);
	}

	[Fact]
	public void ArrowsWrapTheCatColour () {
		Program.Load("MenuScene1");
		Program.Run("wait 1");
		Assert.Equal("CatOrange", TextureOf("MeTheCatMesh"));
		Program.Run("click 1000 200");
		Program.Run("wait 1");
		Assert.Equal("CatMiddleGrey", TextureOf("MeTheCatMesh"));
		Program.Run("click 1000 200");
		Program.Run("wait 1");
		Assert.Equal("CatBlack", TextureOf("MeTheCatMesh"));
		// The stored choice is read straight from PlayerPrefs, which keeps its values in memory
		// for the whole run.
		Assert.Equal(1, PlayerPrefs.GetInt("CatColorChoose"));
		Program.Run("click 700 200");
		Program.Run("wait 1");
		Assert.Equal("CatMiddleGrey", TextureOf("MeTheCatMesh"));
		Assert.Equal(10, PlayerPrefs.GetInt("CatColorChoose"));
	}

	[Fact]
	public void EachTapShowsTheNextTutorialPage () {
		Program.Load("Tutorial");
		// Two frames pass before the first page is checked; each following tap runs one frame.
		Program.Run("wait 2");
		Assert.Equal("tutorial1", TextureOf("Tutorial"));
		for (int page = 2; page <= 5; page++) {
			Program.Run("tap");
			Assert.Equal("tutorial" + page, TextureOf("Tutorial"));
		}
		// The tap after page 5 leaves the tutorial.
		Program.Run("tap");
		Assert.Equal("MenuScene1", Application.loadedLevelName);
	}

	[Fact]
	public void CatRestsNearThePlayerAndTrotsAwayFarFromIt () {
		Program.Load("MainLowRes");
		var cat = Program.Find("Cat");
		var purr = cat.GetComponent<AudioSource>();
		// The player stays at the origin, so the cat is 3 units away here, then 1, then 10.
		Program.Run("move Cat 0 0 3");
		Program.Run("wait 1");
		Assert.Equal("C_idle", cat.animation.clip);
		// A roll of 0 waits for the next frame, so give it a few.
		Program.Run("move Cat 0 0 1");
		Program.Run("wait 30");
		Assert.Contains(cat.animation.clip, new[] { "E_idle", "C_Sleep" });
		Assert.True(purr.isPlaying);
		Program.Run("move Cat 0 0 10");
		Program.Run("wait 60");
		Assert.Equal("A_trot", cat.animation.clip);
		Assert.False(purr.isPlaying);
		// The cat must end more than half a unit from where it was put.
		Assert.True(Vector3.Distance(new Vector3(0, 0, 10), cat.transform.position) > 0.5f);
	}

	[Fact]
	public void OnlyAFenceTurnsTheCat () {
		Program.Load("MainLowRes");
		var cat = Program.Find("Cat");
		Program.Run("move Cat 0 0 1");
		// hit runs one frame, in which a Tree contact leaves the cat's yaw at 0.
		Program.Run("hit Cat Tree");
		Assert.Equal(0, cat.transform.eulerAngles.y);
		// 100 degrees a second for the contact's frame, then 15 a second, the turn it forces.
		Program.Run("move Cat 0 0 10");
		Program.Run("hit Cat Fence");
		// The contact frame plus 59 more make 60 frames of 1/60 s, one second in all.
		Program.Run("wait 59");
		Assert.Equal(100 / 60f + 15f, cat.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void FpsTextCountsTheFramesOfASecond () {
		Program.Load("MainLowRes");
		// 121 frames cover two full seconds and one frame more; the text must show the 60 frames
		// of one second.
		Program.Run("wait 121");
		Assert.Equal("60", Program.Find("FPS").guiText.text);
	}

	[Fact]
	public void SpiderKeepsIdlePlaying () {
		Program.Load("MainLowRes");
		Program.Run("wait 1");
		Assert.Equal("idle", Program.Find("Spider").animation.clip);
	}

	[Fact]
	public void ManagerHandsTheActivatorToEachAsteroidEveryFrame () {
		Program.Load("FlyScene3d");
		// The radius is set before any frame runs, so the first frame already uses 4.
		Program.Run("set Manager radius 4");
		foreach (var at in new[] { 1, 2 }) {
			Program.Run("move Aircraft " + at + " 2 3");
			Program.Run("wait 1");
			// All three asteroids must hold the same sphere.
			foreach (var asteroid in Object.FindObjectsOfType<Fragmentum>())
				Assert.Equal(new Vector4 { x = at, y = 2, z = 3, w = 4 }, asteroid.renderer.material.GetVector("V_FR_Activator_Sphere"));
		}
	}

	[Fact]
	public void GlobalControllerSetsTheInfluenceAndRefusesASecond () {
		// Shader values are static and outlive earlier tests, so the float is reset before the
		// scene is built.
		Shader.SetGlobalFloat("V_FR_Global_Control", 0);
		Program.Load("FlySceneVR");
		Program.Run("wait 1");
		Assert.Equal(.5f, Shader.GetGlobalFloat("V_FR_Global_Control"));
		Program.Run("set Global fragmentumGlobalInfluence 0.2");
		Program.Run("wait 1");
		Assert.Equal(.2f, Shader.GetGlobalFloat("V_FR_Global_Control"));
		Assert.Equal("", errors.ToString());
		// The new object joins the scene at once, and the next frame runs its Start.
		new GameObject("Second").AddComponent<FragmentumGlobalController>();
		Program.Run("wait 1");
		Assert.Contains("More than one", errors.ToString());
	}
}
