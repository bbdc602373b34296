/*
 * Checks behaviour through Program's builders and the stub engine: level loading and star display
 * on a button, the marker walk, emitter timing, and init's batching.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in's scene and clock are static, so all tests stay in this one class.
public class Tests
{
	[Fact]
	public void LoadLevelUnpausesAndSavesTheLevel()
	{
		var b = Program.MakeButton(4);
		var console = new System.IO.StringWriter();
		System.Console.SetOut(console);
		// Zero first, so the assert of 1 proves LoadLevel reset the time scale.
		Time.timeScale = 0;
		b.LoadLevel();
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(4, PlayerPrefs.GetInt("levelCurrent"));
		Assert.Contains("Уровень 4 ", console.ToString());
		Assert.Equal("Game", Application.loadedLevelName);
	}

	[Fact]
	public void SetStarsShowsOpenAndLockedButtons()
	{
		var b = Program.MakeButton(5);
		b.SetStars(2);
		Assert.Same(b.spriteButtonOpened, b.GetComponent<Image>().sprite);
		Assert.Equal(new[] { true, true, false }, b.starsOpened.Select(s => s.activeSelf));
		Assert.Equal(new[] { false, false, true }, b.starsLocked.Select(s => s.activeSelf));
		Assert.Equal("5", b.textLevelNumber.text);
		b.SetStars(-1);
		Assert.Same(b.spriteButtonLocked, b.GetComponent<Image>().sprite);
		Assert.DoesNotContain(b.starsOpened.Concat(b.starsLocked), s => s.activeSelf);
		Assert.False(b.GetComponent<Button>().enabled);
		Assert.Equal("", b.textLevelNumber.text);
	}

	[Fact]
	public void WalkingThePathCountsCheckedMarkers()
	{
		var path = Program.MakePath();
		path[0].Next();
		Assert.Equal(new[] { false, true, false }, path.Select(p => p.gameObject.activeSelf));
		Assert.Equal(1, path[0].GC.PlayerCount);
		path[1].Next();
		Assert.Equal(new[] { false, false, true }, path.Select(p => p.gameObject.activeSelf));
		// Only A and C have Check set in MakePath, and the count stays at 1 after the second step.
		Assert.Equal(1, path[0].GC.PlayerCount);
	}

	[Fact]
	public void EmitterPlaysPausesAndIsRestartedByHolder()
	{
		var ps = Program.MakeEmitter(1, 2);
		// Random.Range(1, 2) can only return 1 in the stub, so the timing is fixed; the checks
		// fall after 0.5, 1.5, 2.5 and 3.5 seconds of run time.
		var playing = new[] { 0.5f, 1, 1, 1 }.Select(s => { Engine.Run(s); return ps.isPlaying; }).ToArray();
		Assert.Equal(new[] { true, false, false, true }, playing);
	}

	[Fact]
	public void InitInstancesAndBatchesEachPrefab()
	{
		var prefabs = Program.MakeInit();
		Engine.Run(0);
		foreach (var p in prefabs)
		{
			Assert.True(GameObject.Find(p.name + "(Clone)").batched);
			// The prefab itself stays unbatched; only its clone, found by name, is combined.
			Assert.False(p.batched);
		}
	}
}
