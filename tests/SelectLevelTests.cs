/*
 * These tests drive the level-select screen through LevelSelectScene and read the console lines
 * that the engine stub prints as the screen. Open and Click each return only the text that their
 * own step printed, because Take empties the shared writer after every step. Each test opens the
 * scene fresh, since LoadLevel clears the objects that earlier tests left behind. Assertions then
 * check the printed draws, sounds, ads and level loads. They also check engine state afterwards:
 * the skybox, fog, ambient light, camera position, objects found by name, and
 * SelectLevelScript.no.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The screen, the scene and the player's settings are the engine's, so these run one at a time, in one class.
public class SelectLevelTests
{
	// Button centres in the script's 1024x768 design, which is the screen at that size.
	static readonly Vector3 Next = new Vector3(934, 384, 0), Back = new Vector3(90, 384, 0), Play = new Vector3(849, 693, 0), Menu = new Vector3(95, 688, 0);

	readonly StringWriter screen = new StringWriter();
	SelectLevelScript script;

	/// <summary>
	/// Swapping the console out for the writer captures every line the stub prints, so the strings
	/// under test are the screen itself.
	/// </summary>
	public SelectLevelTests() => Console.SetOut(screen);

	string Open(int lastLevel, int fx, int width = 1024, int height = 768)
	{
		script = LevelSelectScene.Open(lastLevel, fx, width, height);
		return Take();
	}

	string Click(Vector3 at, int times = 1)
	{
		for (int i = 0; i < times; i++)
			LevelSelectScene.Frame(script, at);
		return Take();
	}

	string Take()
	{
		string text = screen.ToString();
		// Clearing the builder lets the next Open or Click return only its own output.
		screen.GetStringBuilder().Clear();
		return text;
	}

	[Fact]
	public void FirstScreenShowsLevelOneOpenWithTheIdleDragon()
	{
		string first = Open(0, 0);
		foreach (string drawn in new[] { "DrawTexture selectlevel", "DrawTexture levelno[0]", "Label \"用狙击枪猎杀一条巨龙.\"", "Button nextstyle", "Button startstyle", "Button menustyle" })
			Assert.Contains(drawn, first);
		Assert.Equal(Vector3.zero, GameObject.Find("idle1(Clone)").transform.position);
	}

	[Fact]
	public void NextSetsTheSkyCameraAndPreviewWithTheClickSound()
	{
		Open(0, 1);
		string step = Click(Next);
		Assert.Equal(2, SelectLevelScript.no);
		Assert.Contains("PlayOneShot btnaudio", step);
		Assert.Equal("redsky", RenderSettings.skybox.name);
		Assert.True(RenderSettings.fog);
		Assert.Equal(new Color(0.545f, 0.357f, 0.286f, 1.0f), RenderSettings.ambientLight);
		// Open gives each Transform field an x taken from the last digit of its name, so (5, 0, 0)
		// is the placeholder whose name ends in 5.
		Assert.Equal(new Vector3(5, 0, 0), script.transform.position);
		// Open puts waypoints[i] at z = i, so z 13 means the preview spawned at waypoints[13].
		Assert.Equal(new Vector3(0, 0, 13), GameObject.Find("flyingdragon1(Clone)").transform.position);
		Assert.Null(GameObject.Find("idle1(Clone)"));
	}

	[Fact]
	public void BackShowsTheLevelAsNextDid()
	{
		Open(0, 0);
		// Open shows level 1, so two Nexts reach 3 and two Backs return to 1.
		Click(Next, 2);
		Click(Back, 2);
		Assert.Null(GameObject.Find("attackdragon1(Clone)"));
		Assert.Null(GameObject.Find("flyingdragon1(Clone)"));
		Assert.Equal(Vector3.zero, GameObject.Find("idle1(Clone)").transform.position);

		Click(Next, 5);
		// Five Nexts reach 6; this step lands on 7 and records it. The next Next goes to 8, and
		// Back returns to 7, which must show the same instances, sky, fog, light and camera.
		string fromSix = Shown(Click(Next));
		Click(Next);
		Assert.Equal(fromSix, Shown(Click(Back)));
		Assert.Equal(7, SelectLevelScript.no);
	}

	// What a step put in the scene and how the scene looks after it.
	string Shown(string step) =>
		string.Join("\n", step.Split('\n').Where(line => line.StartsWith("Instantiate")))
		+ $"\n{RenderSettings.skybox.name} {RenderSettings.fog} {RenderSettings.ambientLight} {script.transform.position}";

	[Theory]
	[InlineData(0, "ADManager: interstitial ad shown\nLoadLevel Level1\n")]
	[InlineData(1, "ADManager: interstitial ad shown\nPlayOneShot btnaudio\nLoadLevel Level1\n")]
	public void StartOnAnOpenLevelShowsAnAdThenLoadsTheLevel(int fx, string expected)
	{
		Open(2, fx);
		var clock = Stopwatch.StartNew();
		string step = Click(Play);
		Assert.Contains(expected, step);
		// The test expects the click to take at least a second only when FX is 1, the case that
		// also plays the click sound.
		Assert.Equal(fx == 1, clock.ElapsedMilliseconds >= 1000);
		Assert.Equal("Level1", Application.loadedLevelName);
	}

	[Fact]
	public void LockedLevelPlaysARewardedVideoThenLoadsIt()
	{
		Open(0, 0);
		Click(Next);
		// At 1024x768 the locked button spans x 704–994 and y 638–748, so Play's centre (849, 693)
		// falls inside it.
		Assert.Contains("Button lockedstyle (704, 638, 290, 110)\nADManager: rewarded video shown\nLoadLevel Level2\n", Click(Play));
	}

	[Theory]
	[InlineData(0, "ADManager: interstitial ad shown\nLoadLevel Newmenu\n")]
	[InlineData(1, "ADManager: interstitial ad shown\nPlayOneShot btnaudio\nLoadLevel Newmenu\n")]
	public void MenuShowsAnAdThenLoadsTheMenu(int fx, string expected)
	{
		Open(0, fx);
		Assert.Contains(expected, Click(Menu));
		Assert.Equal("Newmenu", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(0, 1)]
	[InlineData(4, 3)]
	public void LastLevelOpensTheLevelsBelowIt(int lastLevel, int open)
	{
		string shown = Open(lastLevel, 0);
		for (int level = 1; level <= 10; level++)
		{
			// With LastLevel 4, levels 1 to 3 show the start button and levels 4 to 10 show the
			// locked one; with LastLevel 0, only level 1 is open.
			Assert.Contains(level <= open ? "Button startstyle" : "Button lockedstyle", shown);
			shown = Click(Next);
		}
	}

	[Fact]
	public void NextStopsAtLevelTenAndBackAtLevelOne()
	{
		Assert.DoesNotContain("backstyle", Open(0, 0));
		Click(Next, 9);
		string last = Click(Next);
		Assert.Equal(10, SelectLevelScript.no);
		Assert.DoesNotContain("nextstyle", last);
		Assert.Contains("backstyle", last);
	}

	[Fact]
	public void ClicksHitTheButtonsScaledToTheScreen()
	{
		string first = Open(0, 0, 2048, 1536);
		// At double size, a click at the design coordinates misses every button, so this frame
		// redraws exactly what the first screen showed after its load line; only the doubled point
		// reaches Next.
		Assert.Equal(first.Substring(first.IndexOf("DrawTexture")), Click(Next));
		Click(new Vector3(Next.x * 2, Next.y * 2, 0));
		Assert.Equal(2, SelectLevelScript.no);
	}
}
