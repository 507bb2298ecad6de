/*
 * Checks behaviour that several scenes share, running the same steps in each scene named by a
 * theory row. Results are compared with that row's build index or object names. The indexes used
 * are 0 for what Home_Fun loads, 1 for the loading scene, and 2 to 9 for SceneOne to SceneEight in
 * order. Play.Steps resets only GameManager and the scene objects, not PlayerPrefs. Tests that
 * read PlayerPrefs therefore set a known value first or put the keys back in finally.
 */
using System;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>What several scenes do alike: music, pause, navigation, Escape, NextButton and lock icons.</summary>
public class SharedTests
{
	[Fact]
	public void Music_object_survives_every_scene_load()
	{
		Steps("load:SceneOne");
		var music = Obj("BgSound");
		Host.Step("load:SceneTwo");
		// SceneTwo's NextButton loads index 1, and the same BgSound object must still be there
		// afterwards.
		Host.Step("NextButton");
		Host.Step("wait:0.5");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Same(music, Obj("BgSound"));
		Assert.NotNull(music.GetComponent<BgSoundScript>());
	}

	[Theory]
	[InlineData("SceneOne", "canvasObj", "canvasObj", "")]
	[InlineData("SceneTwo", "canvasObj", "canvasObj", "")]
	[InlineData("SceneFour", "canvasObj barObj", "canvasObj barObj", "")]
	[InlineData("SceneFive", "", "", "")]
	[InlineData("SceneSix", "canvasObj", "canvasObj", "")]
	[InlineData("SceneSeven", "canvasObj barImageObj", "canvasObj", "barImageObj")]
	public void Pause_and_resume_swap_buttons_scale_the_panel_and_flip_Value(string scene, string hiddenOnPause, string shownOnResume, string hiddenOnResume)
	{
		Steps("load:" + scene, "wait:1.5");
		// Value and P_Bg's scale are set to known values first, so the pause's effect on each can
		// be seen.
		PlayerPrefs.SetInt("Value", 0);
		GameObject.Find("P_Bg").transform.localScale = new Vector3(0f, 0f, 0f);

		// The test expects the first pause to grow P_Bg to scale 1 within 1.1 s and to move Value
		// from 0 to 1. Later pauses move Value from 1 to 2, then back to 1.
		Host.Step("press:Paused_Menu");
		Host.Step("wait:1.1");
		Assert.Equal(1f, Obj("P_Bg").transform.localScale.x, 3);
		Assert.False(Enabled("Paused_Menu"));
		Assert.True(Enabled("P_Resume_X"));
		Assert.Equal(1, PlayerPrefs.GetInt("Value"));
		Active(hiddenOnPause, false);
		// In SceneFive the mask goes to sorting order 30 while paused and back to 6 on resume.
		if (scene == "SceneFive")
		{
			Assert.Equal(30, Obj("MaskLayer").GetComponent<Renderer>().sortingOrder);
		}

		// The disabled pause button does nothing.
		Host.Step("press:Paused_Menu");
		Assert.Equal(1, PlayerPrefs.GetInt("Value"));

		Host.Step("press:P_Resume_X");
		Host.Step("wait:1.1");
		Assert.Equal(0f, Obj("P_Bg").transform.localScale.x, 3);
		Assert.True(Enabled("Paused_Menu"));
		Assert.False(Enabled("P_Resume_X"));
		Active(shownOnResume, true);
		Active(hiddenOnResume, false);
		if (scene == "SceneFive")
		{
			Assert.Equal(6, Obj("MaskLayer").GetComponent<Renderer>().sortingOrder);
		}

		Host.Step("press:Paused_Menu");
		Assert.Equal(2, PlayerPrefs.GetInt("Value"));
		Host.Step("press:P_Resume_X");
		Host.Step("press:Paused_Menu");
		Assert.Equal(1, PlayerPrefs.GetInt("Value"));
	}

	static void Active(string names, bool active)
	{
		// RemoveEmptyEntries makes an empty names string check nothing, which is how SceneFive's
		// row asks for no checks.
		foreach (var name in names.Split(' ', StringSplitOptions.RemoveEmptyEntries))
		{
			Assert.True(Obj(name).activeSelf == active, name);
		}
	}

	[Theory]
	[InlineData("SceneOne", 2)]
	[InlineData("SceneTwo", 3)]
	[InlineData("SceneFour", 5)]
	[InlineData("SceneFive", 6)]
	[InlineData("SceneSix", 7)]
	[InlineData("SceneSeven", 8)]
	public void Home_back_and_restart_load_after_one_second(string scene, int index)
	{
		// At 0.9 s after Home_Fun the scene is unchanged, and at 1.1 s index 0 is loaded.
		Steps("load:" + scene, "Home_Fun", "wait:0.9");
		Assert.Equal(index, Application.loadedLevel);
		Host.Step("wait:0.2");
		Assert.Equal(0, Application.loadedLevel);

		Steps("load:" + scene, "Back_Fun", "wait:1.1");
		Assert.Equal(index - 1, Application.loadedLevel);

		Steps("load:" + scene);
		var before = Host.Script;
		// Restart reloads the same index, and a different Host.Script shows the scene really
		// loaded again.
		Host.Step("Restart_Fun");
		Host.Step("wait:1.1");
		Assert.Equal(index, Application.loadedLevel);
		Assert.NotSame(before, Host.Script);
	}

	[Theory]
	[InlineData("SceneOne", 2)]
	[InlineData("SceneTwo", 3)]
	[InlineData("SceneThree", 4)]
	[InlineData("SceneFour", 5)]
	[InlineData("SceneFive", 6)]
	public void Escape_loads_the_previous_build_index(string scene, int index)
	{
		Steps("load:" + scene, "wait:0.5");
		Assert.Equal(index, Application.loadedLevel);
		Host.Step("key:Escape");
		Assert.Equal(index - 1, Application.loadedLevel);
		// Held on over more frames, the key goes back no further.
		Host.Step("key:Escape");
		Host.Step("key:Escape");
		Assert.Equal(index - 1, Application.loadedLevel);
	}

	[Theory]
	[InlineData("SceneOne", 2)]
	[InlineData("SceneTwo", 3)]
	[InlineData("SceneThree", 4)]
	[InlineData("SceneFour", 5)]
	[InlineData("SceneFive", 6)]
	[InlineData("SceneSix", 7)]
	public void NextButton_writes_the_level_then_loads_the_loading_scene(string scene, int level)
	{
		// The sound plays at once, and index 1 loads between 0.3 and 0.5 s later. The level
		// written equals the scene's own build index.
		Steps("load:" + scene, "NextButton", "wait:0.3");
		Assert.True(Sounding("BtnSound"));
		Assert.NotEqual(1, Application.loadedLevel);
		Host.Step("wait:0.2");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(level, Game.level);
	}

	[Fact]
	public void Lock_icons_hide_only_for_keys_set_to_1()
	{
		try
		{
			// Type1_Fruit_C6 set to 1 must hide AdsICon_Fruit_C1. Type1_Fruit_C4 is set to 2, a
			// value that must not count.
			PlayerPrefs.SetInt("Type1_Fruit_C6", 1);
			PlayerPrefs.SetInt("Type1_Fruit_C4", 2);
			Steps("load:SceneOne");
			Assert.False(Obj("AdsICon_Fruit_C1").activeSelf);
			Assert.True(Obj("AdsICon_Fruit_C0").activeSelf);
			Assert.True(Obj("AdsICon_Fruit_C2").activeSelf);

			PlayerPrefs.SetInt("Type1_Glass11", 1);
			Steps("load:SceneFour");
			Assert.False(Obj("AdsICon_Glass5").activeSelf);
			Assert.True(Obj("AdsICon_Glass0").activeSelf);

			PlayerPrefs.SetInt("Type1_SP3", 1);
			PlayerPrefs.SetInt("Type1_Straw10", 1);
			PlayerPrefs.SetInt("Type1_Candy4", 1);
			PlayerPrefs.SetInt("Type1_Fruit8", 1);
			// In SceneSeven the sprinkle icon is still shown at 0.7 s and is hidden by 1.2 s.
			Steps("load:SceneSeven", "wait:0.7");
			Assert.True(Obj("AdsICon_sp1").activeSelf);
			Host.Step("wait:0.5");
			Assert.False(Obj("AdsICon_sp1").activeSelf);
			Assert.False(Obj("AdsICon_Straw4").activeSelf);
			Assert.False(Obj("AdsICon_Candy0").activeSelf);
			Assert.False(Obj("AdsICon_Fruits3").activeSelf);
			Assert.True(Obj("AdsICon_sp0").activeSelf);
			Assert.True(Obj("AdsICon_Fruits0").activeSelf);
		}
		finally
		{
			// The keys go back to 0 even when an assertion fails, so later tests do not start with
			// icons hidden.
			foreach (var key in new[] { "Type1_Fruit_C6", "Type1_Fruit_C4", "Type1_Glass11", "Type1_SP3", "Type1_Straw10", "Type1_Candy4", "Type1_Fruit8" })
			{
				PlayerPrefs.SetInt(key, 0);
			}
		}
	}
}
