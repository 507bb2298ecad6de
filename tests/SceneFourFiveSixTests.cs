/*
 * Checks the glass choice, the pouring and the cream-filling steps. Each test drives a scene
 * through Host.Step commands, then reads names, positions, sprites, sounds and particles off the
 * objects. Each test begins with Play.Steps, which resets GameManager's fields and empties the
 * scene, so a fruit or glass picked in one scene reaches the next only when one step list loads
 * both in a row, as Chosen does. Wait steps add up, so an assertion after several waits checks the
 * state at their total time.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class SceneFourTests
{
	[Fact]
	public void Creat_Glass_jumps_a_copy_of_that_glass_onto_the_table()
	{
		// Picks are numbered from 1 and clones from 0: Creat_Glass:3 stores glass_num 3 but clones
		// glassArray2.
		Steps("load:SceneFour", "wait:1", "Creat_Glass:3", "wait:0.6");
		Assert.Equal(3, Game.glass_num);
		var glass = Obj("CollectGlass").transform;
		Assert.Equal(1, glass.childCount);
		Assert.Equal("glassArray2(Clone)", glass.GetChild(0).gameObject.name);
		At("glassArray2(Clone)", 0.05749275f, -0.8208416f);
		At("NextBtn", 2.654693f, 4.28148f);
		Assert.True(Sounding("Glass_Sound"));
		Assert.True(Emitting("EndParticls2"));
	}

	[Fact]
	public void A_second_glass_replaces_the_first_after_0_15_s()
	{
		Steps("load:SceneFour", "wait:1", "Creat_Glass:2", "wait:0.6", "Creat_Glass:5", "wait:0.1");
		// At 0.1 s after the second pick, the old and new glass both sit under CollectGlass. At
		// 0.2 s only the new one is left, so the old one goes somewhere in between.
		Assert.Equal(2, Obj("CollectGlass").transform.childCount);
		Host.Step("wait:0.1");
		Assert.Equal(1, Obj("CollectGlass").transform.childCount);
		Assert.False(Has("glassArray1(Clone)"));
		Host.Step("wait:0.4");
		At("glassArray4(Clone)", 0.05749275f, -0.8208416f);
		// A pick while the old glass still waits out its 0.15 s replaces both.
		Host.Step("Creat_Glass:6");
		// With no wait between the picks, Creat_Glass:7 clones glassArray6, and that clone is the
		// one left.
		Host.Step("Creat_Glass:7");
		Host.Step("wait:0.2");
		Assert.Equal(1, Obj("CollectGlass").transform.childCount);
		Assert.True(Has("glassArray6(Clone)"));
	}
}

public class SceneFiveTests
{
	/// <summary>
	/// Fruit 4 is picked in SceneOne and glass 7 in SceneFour before SceneFive loads, so the tests
	/// see what SceneFive takes from GameManager.
	/// </summary>
	static readonly string[] Chosen = { "load:SceneOne", "Select_Fruit:4", "load:SceneFour", "Creat_Glass:7", "load:SceneFive" };

	[Fact]
	public void Awake_names_the_sprites_from_the_fruit_and_glass_chosen_before()
	{
		Steps(Chosen);
		Assert.Equal("Fruit-4-layer-in-mixer", Sprite("FruitLayer2"));
		Assert.Equal("glass-pattern-7", Sprite("Pattern"));
		Assert.Equal("fruit-4-layer", Sprite("GlassF_layer2"));
		Assert.Equal("fruit-4-uper-layer", Sprite("GlassF_Uperlayer"));
	}

	[Fact]
	public void Start_brings_in_glass_and_jug_and_loops_the_indicator()
	{
		// By 1.4 s the glass and jug are at their spots. Swings then needs the indicator away from
		// x 2.254704 at 1.5 s and back after a further 0.8 s.
		Steps("load:SceneFive", "wait:1.4");
		At("Glass", -0.63f, -0.72734f);
		At("Jug2", 2.36f, -1.12426f);
		Host.Step("wait:0.1");
		Swings("Indicator", 2.254704f);
	}

	[Fact]
	public void Jug_Move_pours_the_flavour_colour_until_the_glass_is_full()
	{
		Steps(Chosen);
		Host.Step("wait:1.5");
		Host.Step("Jug_Move");
		// flavour_G is indexed from 0, so fruit 4 reads flavour_G[3], and the same colour is
		// expected on both particle systems.
		var flavour = ((SceneFive)Host.Script).flavour_G[3];
		Assert.True(Emitting("FlavourParticls"));
		Assert.Equal(flavour, Obj("FlavourParticls").GetComponent<ParticleSystem>().startColor);
		Assert.True(Sounding("LiquidSound"));
		// After 6.2 s more, the mask has reached local y 5.38 and the pour has stopped, so the
		// fill takes no longer than that.
		Host.Step("wait:6.2");
		At("MaskLayer", -0.0004478693f, 5.38f, local: true);
		Assert.False(Emitting("FlavourParticls"));
		Assert.False(Sounding("LiquidSound"));
		Assert.True(Emitting("GlassParticls"));
		Assert.Equal(flavour, Obj("GlassParticls").GetComponent<ParticleSystem>().startColor);
		Assert.Equal(0.6f, Obj("FruitLayer").transform.localScale.y, 3);
		At("Jug2", 5.05f, 0.93f);
		At("Glass", 0.02f, -0.22f);
		At("NextBtn", 2.629368f, 4.259785f);
	}
}

public class SceneSixTests
{
	/// <summary>
	/// Flavour 2 is picked after 1.5 s, and the extra 0.3 s lets the machine reach its spot.
	/// </summary>
	static readonly string[] Picked = { "load:SceneSix", "wait:1.5", "Machine_Flavours:2", "wait:0.3" };

	[Fact]
	public void Awake_names_the_sprites_from_the_fruit_and_glass_chosen_before()
	{
		Steps("load:SceneOne", "Select_Fruit:3", "load:SceneFour", "Creat_Glass:6", "load:SceneSix");
		Assert.Equal("fruit-3-layer", Sprite("FruitLayer"));
		Assert.Equal("fruit-3-uper-layer", Sprite("Fruit_UperLayer"));
		Assert.Equal("glass-pattern-6", Sprite("Pattern"));
	}

	[Fact]
	public void Machine_Flavours_names_the_machine_and_brings_it_down()
	{
		Steps(Picked);
		Assert.Equal(2, Game.machine_flvrs);
		Assert.Equal("fruit-2-cream", Sprite("IceCream"));
		Assert.Equal("fruit-2-machine-handle-1", Sprite("M_Handle"));
		Assert.Equal("fruit-2-icon", Sprite("F_Icon"));
		Assert.Equal("fruit-2-machine", Sprite("Machine"));
		At("Machine", 0f, 3.38f, local: true);
		Assert.False(Obj("panelObj").activeSelf);
		Assert.False(Game.canvasbol);
	}

	[Fact]
	public void Holding_the_handle_grows_the_cream_and_letting_go_pauses_it()
	{
		Steps(Picked);
		// The cream grows only while the handle is held, at 0.3 per second: 0.3 after 1 s held,
		// still 0.3 after 1 s released, then 0.45 after 0.5 s more held.
		Host.Step("Cream_Filling");
		Host.Step("wait:1");
		Assert.Equal(0.3f, Obj("IceCream").transform.localScale.y, 3);
		Assert.True(Emitting("CreamParticls"));
		// creamColor is indexed from 0, so flavour 2 uses creamColor[1].
		Assert.Equal(((SceneSix)Host.Script).creamColor[1], Obj("CreamParticls").GetComponent<ParticleSystem>().startColor);
		Assert.Equal("fruit-2-machine-handle-2", Sprite("M_Handle"));
		Host.Step("Cream_FillingUp");
		Host.Step("wait:1");
		Assert.Equal(0.3f, Obj("IceCream").transform.localScale.y, 3);
		Assert.False(Emitting("CreamParticls"));
		Assert.False(Sounding("FillingSound"));
		Assert.Equal("fruit-2-machine-handle-1", Sprite("M_Handle"));
		Host.Step("Cream_Filling");
		Host.Step("wait:0.5");
		Assert.Equal(0.45f, Obj("IceCream").transform.localScale.y, 3);
	}

	[Fact]
	public void Full_cream_ends_the_step()
	{
		Steps(Picked);
		Host.Step("Cream_Filling");
		// At 0.3 per second the cream reaches scale 1 in about 3.3 s, so 4 s is past the end. The
		// range lets the last frame pass 1 by up to 0.01.
		Host.Step("wait:4");
		Assert.False(Game.fillingChek);
		Assert.InRange(Obj("IceCream").transform.localScale.y, 1f, 1.01f);
		At("Machine", 0f, 6.77f, local: true);
		At("Glass", 0f, -0.98f, local: true);
		At("NextBtn", 2.52f, 2.5f);
		Assert.False(Emitting("CreamParticls"));
		Assert.False(Sounding("FillingSound"));
		Assert.True(new[] { "EndParticls1", "EndParticls2", "ActivityParticls" }.All(Emitting));
	}
}
