using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in keeps static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the example's steps as a new run would: in a scene cleared of every object, kept ones too,
/// with GameManager's fields at their defaults.
/// </summary>
static class Play
{
	public static void Steps(params string[] steps)
	{
		foreach (var field in typeof(GameManager).GetFields())
		{
			field.SetValue(Game, System.Activator.CreateInstance(field.FieldType));
		}
		foreach (var obj in EngineLoop.Objects.ToList())
		{
			Object.Destroy(obj);
		}
		EngineLoop.Frame();
		foreach (var step in steps)
		{
			Host.Step(step);
		}
	}

	/// <summary>The object of that name, without creating one.</summary>
	public static GameObject Obj(string name) => EngineLoop.Objects.Single(o => o.name == name);

	public static bool Has(string name) => EngineLoop.Objects.Any(o => o.name == name);

	public static void At(string name, float x, float y, bool local = false)
	{
		var p = local ? Obj(name).transform.localPosition : Obj(name).transform.position;
		Assert.Equal(x, p.x, 3);
		Assert.Equal(y, p.y, 3);
	}

	/// <summary>The object has left x and is back where it was one 0.8 s round trip later.</summary>
	public static void Swings(string name, float x)
	{
		var swing = Obj(name).transform.position;
		Assert.NotEqual(x, swing.x, 2);
		Host.Step("wait:0.8");
		At(name, swing.x, swing.y);
	}

	public static string Sprite(string name) => Obj(name).GetComponent<tk2dSprite>().spriteName;

	public static bool Sounding(string name) => Obj(name).GetComponent<AudioSource>().isPlaying;

	public static bool Emitting(string name) => Obj(name).GetComponent<ParticleSystem>().isPlaying;

	public static bool Enabled(string button) => Obj(button).GetComponent<tk2dButton>().enabled;

	public static GameManager Game => GameManager.Instance;
}
