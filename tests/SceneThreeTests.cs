/*
 * Checks the blending scene: milk in, fruit in, then the mixer button cross-fades the fruit layer
 * over the milk. Filled runs SceneOne with fruit 5 first so SceneThree has a fruit to use. It then
 * lets MilkDrop and FruitsDrop each finish before the mixer is pressed. Mixer_Btn is a tk2dButton,
 * so a press sends its message only while the button is enabled.
 */
using UnityEngine;
using Xunit;
using static Play;

public class SceneThreeTests
{
	static readonly string[] Filled = { "load:SceneOne", "Select_Fruit:5", "load:SceneThree", "wait:1", "MilkDrop", "wait:5.5", "FruitsDrop", "wait:5.3" };

	[Fact]
	public void Awake_takes_the_fruit_chosen_in_SceneOne()
	{
		Steps("load:SceneOne", "Select_Fruit:5", "load:SceneThree", "wait:0.1");
		Assert.Equal("Fruit-5-layer-in-mixer", Sprite("FruitLayer"));
		// Fruit 5 is the mango: its object is scaled to 0.8, and the Apple object no longer
		// exists.
		Assert.Equal(0.8f, Obj("Mango").transform.localScale.x, 3);
		Assert.False(Has("Apple"));
	}

	[Fact]
	public void Start_jumps_the_milk_in_with_the_mixer_disabled()
	{
		Steps("load:SceneThree", "wait:1");
		At("Milk_Bottle", 1.91f, -0.1880667f);
		Assert.False(Enabled("Mixer_Btn"));
		// The button is disabled, so the press sends nothing and blendrShake stays false.
		Host.Step("press:Mixer_Btn");
		Assert.False(Game.blendrShake);
	}

	[Fact]
	public void MilkDrop_pours_the_milk_and_brings_the_bowl()
	{
		Steps("load:SceneThree", "wait:1", "MilkDrop", "wait:0.1");
		Assert.True(Sounding("MilkSound"));
		Host.Step("wait:5.15");
		At("Indicator", 2.282983f, -1.069655f);
		Host.Step("wait:0.25");
		Assert.True(Obj("MilkLayer").GetComponent<tk2dSpriteAnimator>().Playing);
		Assert.False(Emitting("MilkParticls1"));
		Assert.False(Sounding("MilkSound"));
		Assert.Equal(11, Obj("MilkLayer").GetComponent<Renderer>().sortingOrder);
		At("Milk_Bottle", 4.67f, 1.31888f);
		At("Bowl", 1.472876f, -1.135749f);
	}

	[Fact]
	public void FruitsDrop_stops_that_fruits_particles_and_enables_the_mixer()
	{
		Steps("load:SceneOne", "Select_Fruit:5", "load:SceneThree", "wait:1");
		// Both particle systems are started by hand so the test can see that FruitsDrop stops only
		// FruitParticls5 and leaves FruitParticls4 running.
		GameObject.Find("FruitParticls5").GetComponent<ParticleSystem>().Play();
		GameObject.Find("FruitParticls4").GetComponent<ParticleSystem>().Play();
		Host.Step("FruitsDrop");
		Host.Step("wait:5");
		// The mixer becomes usable between 5 and 5.2 s after FruitsDrop.
		Assert.False(Enabled("Mixer_Btn"));
		Host.Step("wait:0.2");
		Assert.True(Enabled("Mixer_Btn"));
		Assert.False(Emitting("FruitParticls5"));
		Assert.True(Emitting("FruitParticls4"));
		At("Bowl", 5.69f, 1.31888f);
		Host.Step("wait:0.2");
		At("Mixer_Base", -0.11f, -1.05f);
		At("Indicator", 0.7332386f, -1.593513f);
	}

	[Fact]
	public void Mixer_Button_cross_fades_the_layers_until_the_fruit_is_opaque()
	{
		Steps(Filled);
		Host.Step("press:Mixer_Btn");
		Host.Step("wait:1");
		Assert.Equal("button-on", Sprite("Mixer_Btn"));
		Assert.False(Enabled("Mixer_Btn"));
		// After 1 s the two alphas add up to 1: the fruit layer fades in as the milk fades out.
		Assert.Equal(0.3f, Obj("FruitLayer").GetComponent<tk2dSprite>().color.a, 2);
		Assert.Equal(0.7f, Obj("MilkLayer").GetComponent<tk2dSprite>().color.a, 2);
		Host.Step("wait:2.7");
		Assert.False(Game.blendrShake);
		Assert.True(Obj("FruitLayer").GetComponent<tk2dSprite>().color.a >= 1f);
		Assert.Equal("button-off", Sprite("Mixer_Btn"));
		At("NextBtn", 2.55f, 4f);
		Assert.False(Sounding("BlenderSound"));
		Assert.True(Emitting("EndParticls1"));
		var milk = Obj("MilkLayer").transform.localScale.y;
		// 0.3 s after the blend ends, the fruit layer is scaled to 1 while the milk keeps its
		// scale.
		Host.Step("wait:0.3");
		Assert.Equal(1f, Obj("FruitLayer").transform.localScale.y, 3);
		Assert.Equal(milk, Obj("MilkLayer").transform.localScale.y);

		// Going back in the middle of a blend leaves no blend running in the next visit.
		Steps(Filled);
		Host.Step("press:Mixer_Btn");
		Host.Step("wait:1");
		Host.Step("key:Escape");
		Host.Step("load:SceneThree");
		Assert.False(Game.blendrShake);
	}
}
