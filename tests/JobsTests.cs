/*
 * Runs xUnit checks of the scene scripts through the example's scene. Each test class derives from
 * SceneTest, whose constructor empties the saved game, clears the recorded level and rebuilds the
 * scene, so every test starts from the same objects. Most tests act as a player would, through
 * Game.Command lines (tap, drag, frames, set), then read PlayerPrefs, active flags, positions and
 * Application.loadedLevelName. PlayerPrefs, the object list and Time are static, so parallel runs
 * are turned off. Where a script may grant a random coin, AssertCoins checks a range rather than
 * one value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts share static state (PlayerPrefs, the scene's objects).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty saved game and the example's freshly built scene.
public class SceneTest
{
	/// <summary>
	/// Game.Build keeps PlayerPrefs, so it is emptied first; otherwise one test's saves would reach
	/// the next test's Start calls.
	/// </summary>
	public SceneTest()
	{
		PlayerPrefs.DeleteAll();
		Application.loadedLevelName = null;
		Game.Build();
	}

	/// <summary>
	/// Only top-level objects are in the map; a child's name throws KeyNotFoundException here
	/// rather than giving null.
	/// </summary>
	protected static GameObject Obj(string name)
	{
		return Game.objects[name];
	}

	protected static void Run(params string[] commands)
	{
		foreach (string command in commands)
			Game.Command(command);
	}

	/// <summary>
	/// Reads the child's own flag, not its parents', e.g. Shown(Obj("Tool0"), 0) is the flag of
	/// "Tool0 hint".
	/// </summary>
	protected static bool Shown(GameObject obj, int child)
	{
		return obj.transform.GetChild(child).gameObject.activeSelf;
	}

	// A chance coin may or may not come: the coins rose by 0 up to one a chance, and the counter
	// shows them.
	protected static void AssertCoins(int before, int chances)
	{
		int coins = PlayerPrefs.GetInt("coins");
		// With before 0 and chances 6, any total from 0 to 6 passes.
		Assert.InRange(coins, before, before + chances);
		Assert.Equal(coins.ToString(), Obj("Coins").GetComponent<Text>().text);
	}
}

public class MakeUpTests : SceneTest
{
	// Clears a stage with count drags: the next stage shows with the last one, not before.
	static void Clear(int stage, string command, int count)
	{
		// The {0} in command takes 1 to count, e.g. "drag Tool1 subcos{0}" with 9 drags subcos1 to
		// subcos9; the next tool is checked hidden before every drag, the last one included.
		for (int i = 1; i <= count; i++)
		{
			Assert.False(Obj("Tool" + (stage + 1)).activeSelf);
			Run(string.Format(command, i));
		}
		Assert.True(Obj("Tool" + (stage + 1)).activeSelf);
		Assert.False(Obj("Tool" + stage).activeSelf);
	}

	[Fact]
	public void StagesRunThroughToPuppyDress()
	{
		Clear(0, "drag Tool0 cos{0}", 3);
		Assert.False(Obj("cos3").activeSelf);
		Assert.True(Obj("subcos9").activeSelf);
		AssertCoins(0, 1);
		Clear(1, "drag Tool1 subcos{0}", 9);
		Clear(2, "drag Tool2 spranceana{0}", 3);
		// This stage is dragged the other way round: each brow is moved onto the tool.
		Clear(3, "drag brow{0} Tool3", 5);
		// brow5 stays shown after its stage ends, since Build gives stage 3 a current list holding
		// only the tool.
		Assert.True(Obj("brow5").activeSelf);
		Run("drag brow5 Tool4");
		// brow5's MoveTo is (5 - 3, 1, 0) = (2, 1, 0), set in Build.
		Assert.Equal(Obj("brow5").GetComponent<MoveObjectByClick>().MoveTo, Obj("brow5").transform.position);
		Clear(4, "drag Tool4 machiaj{0}", 2);
		// The last stage takes five drags of its single item.
		Run("drag Tool5 gene1", "drag Tool5 gene1", "drag Tool5 gene1", "drag Tool5 gene1");
		// Command clears loadedLevelName at the start of each line, so this shows only that the
		// fourth drag loaded nothing.
		Assert.Null(Application.loadedLevelName);
		Run("drag Tool5 gene1");
		Assert.Equal("PuppyDress", Application.loadedLevelName);
		// Six stages, so up to six coins.
		AssertCoins(0, 6);
	}

	[Fact]
	public void UsedItemsAndOtherStagesTagsDoNotCount()
	{
		MakeUpE1 tool = Obj("Tool0").GetComponent<MakeUpE1>();
		Run("drag Tool0 cos1");
		// SendMessage here skips Drag's checks, so the tool also gets a repeat of cos1 and an item
		// of the still hidden stage 1.
		Obj("Tool0").SendMessage("OnTriggerEnter2D", Obj("cos1").GetComponent<Collider2D>());
		Obj("Tool0").SendMessage("OnTriggerEnter2D", Obj("subcos1").GetComponent<Collider2D>());
		Assert.Equal(1, tool.cosuri);
		Assert.True(Obj("subcos1").GetComponent<CircleCollider2D>().isTrigger);
		Assert.False(Obj("cos1").GetComponent<CircleCollider2D>().isTrigger);
	}

	[Fact]
	public void SubcosShowsTheSecondFaceForAMoment()
	{
		Clear(0, "drag Tool0 cos{0}", 3);
		// The first stage 1 drag swaps the tool to its second face.
		Run("drag Tool1 subcos1");
		MakeUpE1 tool = Obj("Tool1").GetComponent<MakeUpE1>();
		Assert.Same(tool.Faces[1], Obj("Tool1").GetComponent<SpriteRenderer>().sprite);
		// Frames are 0.1 s each, so the first face must come back after more than two frames and
		// by the fourth.
		Run("frames 2");
		Assert.Same(tool.Faces[1], Obj("Tool1").GetComponent<SpriteRenderer>().sprite);
		Run("frames 2");
		Assert.Same(tool.Faces[0], Obj("Tool1").GetComponent<SpriteRenderer>().sprite);
	}

	[Fact]
	public void CantMoveKeepsTheToolStill()
	{
		// Set before the drag; the tool must keep its place and its hint child.
		Obj("Tool0").GetComponent<MakeUpE1>().cantMove = true;
		Vector3 start = Obj("Tool0").transform.position;
		Run("drag Tool0 cos1");
		Assert.Equal(start, Obj("Tool0").transform.position);
		Assert.True(Shown(Obj("Tool0"), 0));
	}
}

public class MoveObjectByClickTests : SceneTest
{
	[Fact]
	public void DragPutsTheItemAtTheMouseUnlessCantGrab()
	{
		Run("drag Walker Tool0");
		Assert.Equal(new Vector3(-5, -3, -9), Obj("Walker").transform.position);
		// The drag hides the walker's hint child.
		Assert.False(Shown(Obj("Walker"), 0));
		Obj("Walker").GetComponent<MoveObjectByClick>().cantGrab = true;
		// cos1 is at (-4, 2, 0), so any move would show in the position.
		Run("drag Walker cos1");
		Assert.Equal(new Vector3(-5, -3, -9), Obj("Walker").transform.position);
	}

	[Fact]
	public void WalkerGoesToMoveToAndBackFlippingItsScale()
	{
		MoveObjectByClick walker = Obj("Walker").GetComponent<MoveObjectByClick>();
		// It turns within the frame that reaches MoveTo, so the flip tells when it got there.
		for (int i = 0; i < 10 && walker.transform.localScale.x > 0; i++)
			Run("frames 1");
		Assert.True(walker.transform.localScale.x < 0);
		Assert.True(walker.transform.position.x > 2);
		for (int i = 0; i < 10 && walker.transform.localScale.x < 0; i++)
			Run("frames 1");
		// The walker ends exactly on its start at the origin.
		Assert.Equal(new Vector3(0, 0, 0), walker.transform.position);
		Assert.Equal(1.551238f, walker.transform.localScale.x);
	}
}

public class PrincessTests : SceneTest
{
	[Fact]
	public void EachSavedKeyShowsItsItemOnItsPrincessOnly()
	{
		// Each key is a word plus the princess number, e.g. "fusta2"; setting it to its group's
		// size selects the group's last item.
		string[] keys = { "haina", "fusta", "esarfa", "coroana", "colier", "pantofi" };
		int[] counts = { 6, 6, 4, 5, 5, 5 };
		for (int p = 1; p <= 4; p++)
		{
			for (int g = 0; g < 6; g++)
			{
				// Cleared for each case, so only one key is set at a time.
				PlayerPrefs.DeleteAll();
				Run("set " + keys[g] + p + " " + counts[g], "frames 1");
				for (int q = 1; q <= 4; q++)
				{
					for (int h = 0; h < 6; h++)
					{
						Transform group = Obj("Princess" + q).transform.GetChild(h);
						for (int i = 0; i < group.childCount; i++)
							Assert.Equal(q == p && h == g && i == counts[g] - 1, group.GetChild(i).gameObject.activeSelf);
					}
				}
			}
		}
	}

	[Fact]
	public void ZeroOrOutOfRangeHidesTheGroup()
	{
		Transform group = Obj("Princess2").transform.GetChild(1);
		// Value v shows child v - 1, so 3 shows child 2; 7 is past the group's 6 items and 0 is
		// below it, and both must hide what 3 showed.
		Run("set fusta2 3", "frames 1", "set fusta2 7", "frames 1");
		Assert.False(group.GetChild(2).gameObject.activeSelf);
		Run("set fusta2 3", "frames 1", "set fusta2 0", "frames 1");
		Assert.False(group.GetChild(2).gameObject.activeSelf);
	}
}

public class PuppyTests : SceneTest
{
	[Fact]
	public void FirstStartStoresDefaultsAndSavedKeysShowTheirItems()
	{
		// Deletes the defaults the constructor's Build saved, so this Build is a first start
		// again; the zgarda 2 saved before it must give way to 0.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("zgarda", 2);
		Game.Build();
		Assert.Equal(1, PlayerPrefs.GetInt("fgen"));
		Assert.Equal(0, PlayerPrefs.GetInt("zgarda"));
		// pap 1, cos 5 and zgarda 6 select child 0 of group 0, child 4 of group 1 and child 5 of
		// group 2.
		Run("set pap 1", "set cos 5", "set zgarda 6", "frames 1");
		// fgen is now saved, so this rebuild keeps zgarda 6 rather than resetting it.
		Game.Build();
		Assert.Equal(6, PlayerPrefs.GetInt("zgarda"));
		Assert.True(Shown(Obj("Puppy").transform.GetChild(0).gameObject, 0));
		Assert.True(Shown(Obj("Puppy").transform.GetChild(1).gameObject, 4));
		Assert.True(Shown(Obj("Puppy").transform.GetChild(2).gameObject, 5));
		Assert.False(Shown(Obj("Puppy").transform.GetChild(2).gameObject, 1));
	}
}

public class SelectHairTests : SceneTest
{
	[Fact]
	public void OnlyUnlockedOrDefaultHairIsEquipped()
	{
		// Hair2 is neither unlocked nor default, so the saved choice stays 3.
		Run("set hairEquipped 3", "tap Hair2 SelectHairStyle");
		Assert.Equal(3, PlayerPrefs.GetInt("hairEquipped"));
		Run("tap Hair1 SelectHairStyle");
		Assert.Equal(1, PlayerPrefs.GetInt("hairEquipped"));
		Assert.True(Shown(Obj("Hair1"), 0));
		// Saving hair2 as 1 unlocks it; after a frame its lock child hides while Hair3's stays.
		Run("set hair2 1", "tap Hair2 SelectHairStyle", "frames 1");
		Assert.Equal(2, PlayerPrefs.GetInt("hairEquipped"));
		Assert.False(Shown(Obj("Hair2"), 0));
		Assert.True(Shown(Obj("Hair3"), 0));
		// Two successful equips, so up to two coins.
		AssertCoins(0, 2);
	}
}

public class SelectLevelTests : SceneTest
{
	[Fact]
	public void EachOpenButtonLoadsItsScene()
	{
		// Scene names do not follow button names, e.g. OpenSophie loads "sophie" and OpenElise
		// loads "Elisa".
		Dictionary<string, string> scenes = new Dictionary<string, string>
		{
			{ "OpenJanet", "Janet" }, { "OpenLinda", "Linda" }, { "OpenSophie", "sophie" }, { "OpenElise", "Elisa" },
			{ "OpenCakeShop", "ShopCake" }, { "OpenDressShop", "ShopDress" }, { "OpenHairShop", "ShopHair" },
			{ "OpenMapShop", "map" }, { "OpenShop", "ShopInShop" }, { "OpenShop2", "ShopInShop2" }, { "OpenHome", "Home" },
			{ "OpenHair", "Hair" }, { "OpenDressUpCamera", "DressUpCamera" }, { "OpenCake", "Cake" },
			{ "OpenPuppyClean", "PoopyGameRoom" }, { "OpenPuppyDress", "PuppyDress" }, { "OpenMakeUp", "MakeUp" }
		};
		foreach (KeyValuePair<string, string> scene in scenes)
		{
			Run("tap Camera " + scene.Key);
			Assert.Equal(scene.Value, Application.loadedLevelName);
		}
	}

	[Fact]
	public void CameraPagesBetweenItsEnds()
	{
		Transform camera = Obj("Camera").transform;
		Run("tap Camera MoveCameraToRight", "frames 1");
		// Compared to three decimal places, as the camera moves in float steps.
		Assert.Equal(1, camera.position.x, 3);
		for (int i = 0; i < 8; i++)
			Run("tap Camera MoveCameraToRight");
		Run("frames 40");
		// Nine right taps end at x = 28 with z kept at -10.
		Assert.Equal(new Vector3(28, 0, -10), camera.position);
		Run("tap Camera secondShopPart", "frames 20");
		Assert.Equal(17.5f, camera.position.x);
		Run("tap Camera firstShopPart", "frames 20");
		Assert.Equal(0, camera.position.x);
		for (int i = 0; i < 9; i++)
			Run("tap Camera MoveCameraToLeft");
		// Nine left taps from x = 0, then one right tap, must end at x = 4.
		Run("tap Camera MoveCameraToRight", "frames 10");
		Assert.Equal(4, camera.position.x);
		Obj("Camera").GetComponent<SelectLevel>().disableMoveTo = true;
		// With disableMoveTo set, a left tap must leave the camera at x = 4.
		Run("tap Camera MoveCameraToLeft", "frames 10");
		Assert.Equal(4, camera.position.x);
	}

	[Fact]
	public void StartShowsSavedCoinsAndTimerCountsDownUntilBelowZero()
	{
		// Saved before the rebuild so that Start reads 7.
		PlayerPrefs.SetInt("coins", 7);
		Game.Build();
		Assert.Equal("7", Obj("Coins").GetComponent<Text>().text);
		PlayerPrefs.SetFloat("timer", 0.25f);
		Run("frames 1");
		// Each 0.1 s frame takes 0.1 off: 0.25 gives 0.15.
		Assert.Equal(0.15f, PlayerPrefs.GetFloat("timer"), 3);
		Run("frames 5");
		// 0.15, 0.05, -0.05, then no further change over the remaining frames, since counting
		// stops once below zero.
		Assert.Equal(-0.05f, PlayerPrefs.GetFloat("timer"), 3);
	}

	[Fact]
	public void StartAsksAdmobForAnInterstitialWhenThereIsOne()
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		// The admob script reports only through Debug.Log, which writes to the console, so output
		// is captured.
		Console.SetOut(output);
		try
		{
			Game.Build();
			Assert.Contains("interstitial", output.ToString());
			Engine.Reset();
			output.GetStringBuilder().Clear();
			// A scene with this camera and no ADMOB object must print no request.
			new GameObject("Camera").AddComponent<SelectLevel>();
			Engine.Frame(0.1f);
			Assert.DoesNotContain("interstitial", output.ToString());
		}
		finally
		{
			// Restores the console even when an assertion fails.
			Console.SetOut(console);
		}
	}
}

public class SoundTests : SceneTest
{
	[Fact]
	public void EachButtonStoresItsFlagAndShowsTheMatchingButton()
	{
		Press("XDisableSounds", "eff", 1, "SoundOff", "SoundOn");
		Press("XActivateSounds", "eff", 0, "SoundOn", "SoundOff");
		Press("XDisableMusic", "music", 1, "MusicOff", "MusicOn");
		Press("XActivateMusic", "music", 0, "MusicOn", "MusicOff");
	}

	static void Press(string button, string key, int flag, string shown, string hidden)
	{
		// Each button is a method on the camera's scripts.
		Run("tap Camera " + button);
		Assert.Equal(flag, PlayerPrefs.GetInt(key));
		Assert.True(Obj(shown).activeSelf);
		Assert.False(Obj(hidden).activeSelf);
	}

	[Fact]
	public void MusicPlaysUnlessTurnedOff()
	{
		AudioSource audio = Obj("Camera").GetComponent<AudioSource>();
		Assert.True(audio.isPlaying);
		Run("tap Camera XDisableMusic", "tap Camera refreshMusic");
		Assert.False(audio.isPlaying);
		// Volume is zeroed so the check below shows that turning music on sets it back to 1.
		audio.volume = 0;
		Run("tap Camera XActivateMusic", "tap Camera refreshMusic");
		Assert.True(audio.isPlaying);
		Assert.Equal(1, audio.volume);
		// Saved before rebuilding, so the new camera's audio must not start.
		PlayerPrefs.SetInt("music", 1);
		Game.Build();
		Assert.False(Obj("Camera").GetComponent<AudioSource>().isPlaying);
	}
}

public class ShowObjectTests : SceneTest
{
	[Fact]
	public void HintBobsBetweenItsStartAndHalfAUnitAbove()
	{
		// Start outside the expected range so the first frame replaces both.
		float lowest = 1;
		float highest = -1;
		for (int i = 0; i < 20; i++)
		{
			Run("frames 1");
			lowest = Math.Min(lowest, Obj("Hint").transform.position.y);
			highest = Math.Max(highest, Obj("Hint").transform.position.y);
		}
		Assert.InRange(lowest, 0, 0.001f);
		Assert.InRange(highest, 0.499f, 0.5f);
	}
}

public class UnlockPoopyTests : SceneTest
{
	[Fact]
	public void BuyingTakesHundredCoinsAndHidesTheLock()
	{
		// 99 coins are one short; nothing may change, even after a frame.
		Run("set coins 99", "tap UnlockPoopy buyPoopy", "frames 1");
		Assert.Equal(99, PlayerPrefs.GetInt("coins"));
		Assert.Equal(0, PlayerPrefs.GetInt("poppy"));
		Assert.True(Shown(Obj("UnlockPoopy"), 0));
		Assert.True(Obj("Unlock").activeSelf);
		Run("set coins 150", "tap UnlockPoopy buyPoopy");
		// 150 - 100 = 50, and the counter must show it at once, before any frame.
		Assert.Equal(50, PlayerPrefs.GetInt("coins"));
		Assert.Equal("50", Obj("Coins").GetComponent<Text>().text);
		Assert.Equal(1, PlayerPrefs.GetInt("poppy"));
		// The lock child and Unlock object hide only after the next frame.
		Run("frames 1");
		Assert.False(Shown(Obj("UnlockPoopy"), 0));
		Assert.False(Obj("Unlock").activeSelf);
	}
}
