/*
 * Checks the ice-tray scene: a tray pick, the jug filling five moulds, dragging the tray into the
 * freezer, and the freeze bar. Poured picks tray 2 and lets the 14 s pour finish, so the tray has
 * its Drag component when each drop test starts. A drop is a drag step to a world point. The tray
 * then snaps into the freezer or stays where it was left.
 */
using UnityEngine;
using Xunit;
using static Play;

public class SceneTwoTests
{
	static readonly string[] Poured = { "load:SceneTwo", "Choose_Tray:2", "wait:2", "JugMove", "wait:14" };

	[Fact]
	public void Choose_Tray_names_the_sprites_and_brings_in_tray_jug_and_looping_indicator()
	{
		Steps("load:SceneTwo", "Choose_Tray:2", "wait:1.8");
		Assert.Equal(2, Game.tray_num);
		Assert.False(Obj("canvasObj").activeSelf);
		// Tray 2's sprite names carry its number. Swings then needs the indicator away from x
		// 1.812224 and back 0.8 s later.
		Assert.Equal("ice-tray-1-2", Sprite("Ice_Tray"));
		Assert.Equal("ice-tray-2-shape", Sprite("Ice_5"));
		Assert.Equal("ice-2-before-frezz", Sprite("Ice_freez3"));
		At("Ice_Tray", -0.15f, -1.35f);
		At("Jug", 1.36f, 1.67f);
		Swings("Indicator", 1.812224f);
	}

	[Fact]
	public void JugMove_fills_the_five_moulds_then_lets_the_tray_be_dragged()
	{
		Steps("load:SceneTwo", "Choose_Tray:1", "wait:2");
		for (int i = 1; i <= 5; i++)
		{
			// The moulds are shrunk to 0 first, so their growth back to 1 shows that the pour
			// filled them.
			Obj("Ice_freez" + i).transform.localScale = new Vector3(0f, 0f, 1f);
		}
		Host.Step("JugMove");
		Host.Step("wait:13");
		// The tray gets its Drag between 13 and 14 s, after the indicator reaches its spot by
		// 13.55 s.
		Assert.Empty(Obj("Ice_Tray").GetComponents<Drag>());
		Host.Step("wait:0.55");
		At("Indicator", 2.136793f, -1.58064f);
		Host.Step("wait:0.45");
		for (int i = 1; i <= 5; i++)
		{
			Assert.Equal(1f, Obj("Ice_freez" + i).transform.localScale.y, 3);
		}
		Assert.Single(Obj("Ice_Tray").GetComponents<Drag>());
		At("Jug", 6.04f, -0.1f);
		Assert.False(Sounding("WaterSound"));
	}

	[Fact]
	public void Dropping_the_tray_on_the_freezer_closes_it_and_starts_the_bar()
	{
		Steps(Poured);
		// A drop at (0, 0.5) lands on the freezer, so the tray snaps to (0.0591014, -0.85) and
		// loses its Drag.
		Host.Step("drag:Ice_Tray:0,0.5");
		Host.Step("wait:2.2");
		Assert.Empty(Obj("Ice_Tray").GetComponents<Drag>());
		Assert.Equal("frezzer-door-close", Sprite("Freezr_door"));
		Assert.Equal(11, Obj("Freezing_door").GetComponent<Renderer>().sortingOrder);
		Assert.True(Obj("barMove").activeSelf);
		Assert.True(Game.barCheck);
		Assert.True(Sounding("FrezerSound"));
		At("Ice_Tray", 0.0591014f, -0.85f);
	}

	[Fact]
	public void The_freeze_bar_runs_to_its_end_and_the_step_ends()
	{
		Steps(Poured);
		Host.Step("drag:Ice_Tray:0,0.5");
		Host.Step("wait:11");
		// By 11 s the depth mask has passed x 4.600366 and the step has ended.
		Assert.True(Obj("DepthMask").transform.localPosition.x >= 4.600366f);
		Assert.False(Game.barCheck);
		Assert.Equal("ice-2-after-frezz", Sprite("Ice_freez1"));
		Assert.Equal("ice-2-after-frezz", Sprite("Ice_freez5"));
		Assert.Equal("frezzer-door-open", Sprite("Freezr_door"));
		Assert.False(Obj("barMove").activeSelf);
		At("Freezer", -7.28f, -0.3621739f);
		At("NextBtn", 2.64f, 4.21f);
		Assert.True(Sounding("ClockEndSound"));
		Assert.False(Sounding("FrezerSound"));

		// A restart while the bar runs leaves no bar running in the new visit.
		Steps(Poured);
		Host.Step("drag:Ice_Tray:0,0.5");
		Host.Step("wait:3");
		Host.Step("Restart_Fun");
		Host.Step("wait:1.1");
		Assert.False(Game.barCheck);
	}

	[Fact]
	public void A_drop_away_from_the_freezer_does_nothing_and_the_tray_can_be_dragged_again()
	{
		Steps(Poured);
		Host.Step("drag:Ice_Tray:3,3");
		Host.Step("wait:2.5");
		At("Ice_Tray", 3f, 3f);
		Assert.False(Obj("barMove").activeSelf);
		Assert.False(Game.barCheck);
		Assert.Single(Obj("Ice_Tray").GetComponents<Drag>());
		// A second drop at (0.5, -0.5) also counts as the freezer and starts the bar.
		Host.Step("drag:Ice_Tray:0.5,-0.5");
		Host.Step("wait:2.2");
		Assert.True(Game.barCheck);
	}
}
