/*
 * Checks the fruit-cutting scene: the pick that shows one of nine items, the knife taps that cut
 * it into the bowl, and the end of the step. Select_Fruit takes a pick from 1 to 9 and shows the
 * fruits object one index lower. It also rewires the knife's tk2dButton to that fruit's cutting
 * message, which each press:Knife sends on release. A test may call Steps more than once, and each
 * call starts a fresh scene with GameManager reset.
 */
using System.Linq;
using Xunit;
using static Play;

public class SceneOneTests
{
	[Fact]
	public void Start_clears_the_counters_and_shows_the_panel()
	{
		// Steps with no commands only resets. Setting the counters before the load shows that
		// SceneOne's Start clears them, not the reset.
		Steps();
		Game.cutCount = 5;
		Game.fruit_type = 7;
		Host.Step("load:SceneOne");
		Assert.Equal(0, Game.cutCount);
		Assert.Equal(0, Game.fruit_type);
		Assert.True(Obj("panelObj").activeSelf);
		Assert.True(Game.canvasbol);
	}

	[Fact]
	public void Select_Fruit_shows_one_item_parks_the_knife_and_rewires_it()
	{
		Steps("load:SceneOne", "Select_Fruit:6", "wait:0.2");
		for (int i = 0; i < 9; i++)
		{
			// Pick 6 shows only fruits5, and its knife message is Orange_Cutting, matching row 6
			// of the theory below.
			Assert.Equal(i == 5, Obj("fruits" + i).activeSelf);
		}
		At("Knife", 0.1058363f, -0.6509633f);
		Assert.Equal("Orange_Cutting", Obj("Knife").GetComponent<tk2dButton>().ActionUp);
		Assert.True(Sounding("F_Slct_Sound"));
		Assert.False(Game.canvasbol);
	}

	[Theory]
	[InlineData(1, "Apple", "Apple_P1 Apple_P2 Apple_P3", "apple-4")]
	[InlineData(2, "Banana", "Banana_P1 Banana_P2 Banana_P3", "banana-4")]
	[InlineData(3, "BlueBerry", "Bluebry_P1", "blueberry-2")]
	[InlineData(4, "Chocolate", "Choco_P1", "chocolate-2")]
	[InlineData(5, "Mango", "Mango_P1 Mango_P2 Mango_P3", "mango-4")]
	[InlineData(6, "Orange", "Orange_P1 Orange_P2 Orange_P3", "orange-4")]
	[InlineData(7, "Peach", "Peach_P1 Peach_P2 Peach_P3", "peach-4")]
	[InlineData(8, "Respberry", "Res_P1", null)]
	[InlineData(9, "Strawberry", "Strwbry_P1", "strawberry-3")]
	public void Knife_taps_cut_the_item_into_the_bowl(int fruit, string item, string pieces, string lastSprite)
	{
		Steps("load:SceneOne", "Select_Fruit:" + fruit, "wait:0.5");
		// Each listed piece gets one press and a one-second wait, so Apple takes three presses and
		// BlueBerry one. The final 2 s lets the last drop and the end effects finish.
		foreach (var piece in pieces.Split(' '))
		{
			Host.Step("press:Knife");
			Host.Step("wait:1");
		}
		Host.Step("wait:2");
		foreach (var name in pieces.Split(' ').Append(item))
		{
			Assert.Same(Obj("Bowl_Front").transform, Obj(name).transform.parent);
		}
		// A null lastSprite, as for Respberry, skips the sprite check.
		if (lastSprite != null)
		{
			Assert.Equal(lastSprite, Sprite(item));
		}
		Assert.False(Obj("panelObj").activeSelf);
		At("Knife", -4.956091f, -1.672929f);
		At("Cutting_board", -6.573654f, 0.2729978f);
		Assert.Equal(0f, Obj("Cutting_board").transform.localEulerAngles.z, 3);
		At("Bowl_Front", 0.1611586f, -1.28f);
		At("NextBtn", 2.59f, 4.24f);
		Assert.True(Emitting("EndParticls1") && Emitting("EndParticls2") && Emitting("ActivityParticls"));
		Assert.True(Sounding("ActivitySound"));
		Assert.False(Sounding("DropSound"));
	}

	[Fact]
	public void Taps_inside_the_wait_still_run_one_stage_each()
	{
		// The second press comes 0.2 s after the first, before that stage ends. At 0.7 s the
		// sprite shows the first stage and 0.2 s later the second, so the early tap is not lost.
		Steps("load:SceneOne", "Select_Fruit:1", "wait:0.5", "press:Knife", "wait:0.2", "press:Knife", "wait:0.5");
		Assert.Equal("apple-2", Sprite("Apple"));
		Host.Step("wait:0.2");
		Assert.Equal("apple-3", Sprite("Apple"));

		// With a single piece, two quick taps must still end the step with NextBtn at its final
		// spot.
		Steps("load:SceneOne", "Select_Fruit:3", "wait:0.5", "press:Knife", "wait:0.1", "press:Knife", "wait:3");
		At("NextBtn", 2.59f, 4.24f);
	}

	[Fact]
	public void A_tap_past_the_last_cut_and_a_pick_outside_1_to_9_do_nothing_more()
	{
		Steps("load:SceneOne", "Select_Fruit:3", "wait:0.5", "press:Knife", "wait:3");
		var pieces = Obj("Bluebry_P1").transform.localPosition;
		Host.Step("press:Knife");
		Host.Step("wait:2");
		// The extra tap leaves cutCount at 2, and the knife and piece stay where the finished step
		// left them.
		Assert.Equal(2, Game.cutCount);
		At("Knife", -4.956091f, -1.672929f);
		At("Bluebry_P1", pieces.x, pieces.y, local: true);
		At("NextBtn", 2.59f, 4.24f);

		// Select_Fruit:10 after a valid pick stores 10 in fruit_type, yet the banana stays shown
		// and the knife stays wired to it.
		Steps("load:SceneOne", "Select_Fruit:2", "Select_Fruit:10", "wait:0.5");
		Assert.True(Obj("fruits1").activeSelf);
		Assert.False(Obj("fruits0").activeSelf);
		Assert.Equal("Banana_Cutting", Obj("Knife").GetComponent<tk2dButton>().ActionUp);
		Assert.Equal(10, Game.fruit_type);

		// A pick of 0 plays the sound but hides no item and leaves no Knife object in the scene.
		Steps("load:SceneOne", "Select_Fruit:0", "wait:0.5");
		Assert.True(Sounding("F_Slct_Sound"));
		Assert.True(Enumerable.Range(0, 9).All(i => Obj("fruits" + i).activeSelf));
		Assert.False(Has("Knife"));
	}
}
