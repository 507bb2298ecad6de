/*
 * Checks the topping scene and the drinking scene after it. In SceneSeven, menus are picked and
 * straws and toppings appear as clones under CollectStraws and CollectTopping. NextButton then
 * loads build index 9, where SceneEight runs with the glass and what was added to it still
 * present. The SceneEight tests hold and release the glass to drink, then check the end buttons.
 * Drinking reaches SceneEight through SceneSeven, so the glass is carried over as it would be in
 * play.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class SceneSevenTests
{
	[Fact]
	public void Start_clears_the_selections_and_jumps_the_glass_and_menus_in()
	{
		// The fields are set after the reset and before the load, so only SceneSeven's Start can
		// bring them back to 0 and false.
		Steps();
		Game.t_btnCount = 3;
		Game.straws_num = 4;
		Game.t_bol_check = true;
		Host.Step("load:SceneSeven");
		Host.Step("wait:1.2");
		Assert.Equal(0, Game.t_btnCount);
		Assert.Equal(0, Game.straws_num);
		Assert.False(Game.t_bol_check);
		Assert.False(Enabled("Glass"));
		Assert.False(Obj("panelObj").activeSelf);
		Assert.False(Obj("barImageObj").activeSelf);
		Assert.True(Obj("canvasObj").activeSelf);
		// At 1.2 s the glass and the fruits menu are in place, and the candy and straw menus
		// arrive by 1.6 s.
		At("Glass", 0.06f, -0.86f);
		At("FruitsBg", 2.35235f, -0.36f);
		Host.Step("wait:0.4");
		At("CandyBg", -2.35235f, -2.11f);
		At("StrawBg", 2.35235f, -2.11f);
	}

	[Fact]
	public void Select_Topping_shows_that_menu()
	{
		Steps("load:SceneSeven", "wait:1.5", "Select_Topping:2", "wait:0.8");
		// Topping menus are indexed from 0, so Select_Topping:2 shows only topingArray1.
		Assert.True(new[] { false, true, false, false }.SequenceEqual(Enumerable.Range(0, 4).Select(i => Obj("topingArray" + i).activeSelf)));
		Assert.True(Obj("panelObj").activeSelf);
		Assert.True(Obj("barImageObj").activeSelf);
		At("CandiesObj", 389f, 0f, local: true);
		Assert.True(Sounding("SlctionSound"));
		Assert.True(Game.t_bol_check);
	}

	[Fact]
	public void The_fourth_topping_pick_brings_NextBtn_once()
	{
		Steps("load:SceneSeven", "wait:1.5", "Select_Topping:1", "Select_Topping:1", "Select_Topping:3");
		Assert.False(Has("NextBtn"));
		Host.Step("Select_Topping:4");
		At("NextBtn", 2.661914f, 4.30064f);
		Assert.True(Emitting("EndParticls1"));
		// NextBtn is moved and the particles are stopped by hand so that any second run of the end
		// effects would show. After four more picks both must be as left.
		Obj("NextBtn").transform.position = new Vector3(0f, 0f, 0f);
		Obj("EndParticls1").GetComponent<ParticleSystem>().Stop();
		for (int i = 0; i < 4; i++)
		{
			Host.Step("Select_Topping:2");
		}
		At("NextBtn", 0f, 0f);
		Assert.False(Emitting("EndParticls1"));
	}

	[Fact]
	public void A_new_straw_replaces_the_old_one()
	{
		// Straw picks clone the strawsArray one index lower: Creat_Straws:1 gives strawsArray0 and
		// Creat_Straws:3 gives strawsArray2.
		Steps("load:SceneSeven", "wait:1.5", "Creat_Straws:1", "wait:0.6");
		At("strawsArray0(Clone)", 1.004877f, 0.7555635f);
		Host.Step("Creat_Straws:3");
		Host.Step("wait:0.6");
		var straws = Obj("CollectStraws").transform;
		Assert.Equal(1, straws.childCount);
		Assert.Equal("strawsArray2(Clone)", straws.GetChild(0).gameObject.name);
		At("strawsArray2(Clone)", 1.004877f, 0.7555635f);
		// A pick while the old straw still waits out its 0.25s replaces both.
		Host.Step("Creat_Straws:4");
		// Creat_Straws:5 clones strawsArray4, the clone that must be the only one left after 0.3
		// s.
		Host.Step("Creat_Straws:5");
		Host.Step("wait:0.3");
		Assert.Equal(1, straws.childCount);
		Assert.Equal("strawsArray4(Clone)", straws.GetChild(0).gameObject.name);
	}

	[Fact]
	public void Each_topping_tap_adds_one_more_at_a_random_spot()
	{
		// Unlike straws, toppings pile up. The two sprinkle picks give two sprnklArray1 clones in
		// pick order, each inside the glass area checked below.
		Steps("load:SceneSeven", "wait:1.5", "Creat_Sprinkles:2", "Creat_Candy:3", "Creat_Fruites:4", "Creat_Sprinkles:2", "wait:0.6");
		var toppings = Obj("CollectTopping").transform;
		var names = Enumerable.Range(0, toppings.childCount).Select(i => toppings.GetChild(i)).ToList();
		Assert.Equal(new[] { "sprnklArray1(Clone)", "candyArray2(Clone)", "fruitArray3(Clone)", "sprnklArray1(Clone)" }, names.Select(t => t.gameObject.name));
		foreach (var topping in names)
		{
			Assert.InRange(topping.position.x, -0.82f, 0.91f);
			Assert.InRange(topping.position.y, 0.62f, 1.68f);
		}
		Assert.True(Sounding("TopingSound"));
		Assert.True(Game.sprinklbol);
	}

	[Fact]
	public void A_placed_topping_follows_a_drag()
	{
		// The drag step names the clone and a target point, and the clone must end exactly at (2,
		// -1).
		Steps("load:SceneSeven", "wait:1.5", "Creat_Fruites:2", "wait:0.6", "drag:fruitArray1(Clone):2,-1");
		At("fruitArray1(Clone)", 2f, -1f);
	}

	[Fact]
	public void NextButton_takes_straws_and_toppings_with_the_glass_into_SceneEight()
	{
		Steps("load:SceneSeven", "wait:1.5", "Creat_Straws:2", "Creat_Candy:1", "Creat_Sprinkles:5", "wait:0.6", "NextButton", "wait:0.5");
		// Build index 9 is SceneEight, the index after SceneSeven's 8.
		Assert.Equal(9, Application.loadedLevel);
		Assert.IsType<SceneEight>(Host.Script);
		Assert.Same(Obj("Glass").transform, Obj("CollectStraws").transform.parent);
		Assert.Same(Obj("FruitLayer").transform, Obj("CollectTopping").transform.parent);
		Assert.Same(Obj("Glass").transform, Obj("FruitLayer").transform.parent);
		foreach (var name in new[] { "candyArray0(Clone)", "sprnklArray4(Clone)" })
		{
			Assert.Same(Obj("CollectTopping").transform, Obj(name).transform.parent);
			// Moved toppings must carry no Drag2 and no BoxCollider.
			Assert.Empty(Obj(name).GetComponents<Drag2>());
			Assert.Empty(Obj(name).GetComponents<BoxCollider>());
		}
		Assert.Equal("strawsArray1(Clone)", Obj("CollectStraws").transform.GetChild(0).gameObject.name);
	}
}

public class SceneEightTests
{
	/// <summary>
	/// The 0.7 s wait covers the delay before SceneEight loads.
	/// </summary>
	static readonly string[] Drinking = { "load:SceneSeven", "wait:1.5", "NextButton", "wait:0.7" };

	[Fact]
	public void Start_brings_the_text_in_and_puts_the_kept_glass_under_Glass2()
	{
		Steps(Drinking);
		Assert.Same(Obj("Glass2").transform, Obj("Glass").transform.parent);
		At("Glass", 0.06f, -0.86f);
		At("Text", -0.04928279f, 3f, local: true);
	}

	[Fact]
	public void Letting_go_of_the_glass_pauses_the_drink()
	{
		Steps(Drinking);
		// Glass_down_Func and Glass_Up_Func hold and release the glass. The fruit layer drops to
		// -0.6 in the first second held and stays there while released.
		Host.Step("Glass_down_Func");
		Host.Step("wait:1");
		Assert.Equal(-0.6f, Obj("FruitLayer").transform.localPosition.y, 3);
		Assert.True(Sounding("DrinkSound"));
		Host.Step("Glass_Up_Func");
		Host.Step("wait:1");
		Assert.Equal(-0.6f, Obj("FruitLayer").transform.localPosition.y, 3);
		Assert.False(Sounding("DrinkSound"));
	}

	[Fact]
	public void The_empty_glass_ends_the_step_at_minus_4_89()
	{
		Steps(Drinking);
		Host.Step("Glass_down_Func");
		// Holding for 9 s is long enough to empty the glass. The layer stops at -4.89, checked to
		// two decimals.
		Host.Step("wait:9");
		Assert.Equal(-4.89f, Obj("FruitLayer").transform.localPosition.y, 2);
		Assert.False(Game.drinkbol);
		Assert.False(Sounding("DrinkSound"));
		At("HomeBtn", 2.412159f, 0.8621587f);
		At("RateBtn", 2.434864f, -0.7801529f);
		At("ReplayBtn", 2.480274f, -2.460305f);
		Assert.True(Sounding("ActivitySound"));
		Assert.True(new[] { "EndParticls1", "EndParticls2", "ActivityParticls" }.All(Emitting));
	}

	[Theory]
	[InlineData("HomeButton", 0)]
	[InlineData("ReplayButton", 1)]
	public void Home_and_Replay_destroy_the_glass_and_load_the_loading_scene(string button, int level)
	{
		Steps(Drinking);
		Host.Step(button);
		Assert.True(Sounding("BtnSound"));
		Host.Step("wait:0.5");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(level, Game.level);
		Assert.False(Has("Glass"));
	}

	[Fact]
	public void RateButton_opens_the_store_page_of_this_app()
	{
		Steps("load:SceneEight");
		var output = new StringWriter();
		var console = Console.Out;
		// The test expects the store address in console output, so it captures Console.Out. The
		// finally block restores the writer even when the step throws.
		Console.SetOut(output);
		try
		{
			Host.Step("RateButton");
		}
		finally
		{
			Console.SetOut(console);
		}
		// The address must end with Application.identifier.
		Assert.Contains("https://play.google.com/store/apps/details?id=" + Application.identifier, output.ToString());
		Assert.True(Sounding("BtnSound"));
	}
}
