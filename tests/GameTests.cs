/*
 * Drives the host under xUnit. The constructor captures console output and loads level1 before
 * each test. Tests then feed command lines through Host.Type or bare frames through Host.Frame,
 * and check the static scene and the captured text. The scene and inputs are static, so tests
 * share that state.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    private readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        Console.SetOut(output);
        Host.Load("level1");
    }

    private static GameObject Find(string name) => GameObject.scene.First(gameObject => gameObject.name == name);

    [Fact]
    public void StartGameLoadsLevel1OnlyWhenClickedOnTheButton()
    {
        Host.Load("title");
        // The test expects a click at x 349 to miss the start button and one at x 400 to hit it.
        Host.Type("click 349 380");
        Assert.Equal("Title", Assert.Single(GameObject.scene).name);
        Host.Type("click 400 380");
        Assert.Equal("Board", GameObject.scene.First().name);
    }

    [Fact]
    public void BoardPrintsItsCentre()
    {
        // Board is the first object built, so its Start output comes before any other output from
        // the constructor's load.
        Assert.StartsWith("(9.500, 9.500, 0.000)", output.ToString());
    }

    [Fact]
    public void TilesAreTwelveRedCopiesAtTheOrigin()
    {
        var tiles = GameObject.scene.Where(gameObject => gameObject.name == "Tile(Clone)").ToList();
        Assert.Equal(12, tiles.Count);
        Assert.All(tiles, tile => Assert.Equal((new Vector3(), Color.red), (tile.transform.position, tile.GetComponent<Renderer>().material.color)));
    }

    [Fact]
    public void ChaserStopsOnThePlayerWhoseTurnsStayAtAnUntaggedTrigger()
    {
        var chaser = Find("Chaser").transform;
        Host.Frame();
        // The chaser begins sqrt(50), about 7.071, from the origin. After one frame it must be
        // 1/30 closer, checked to 4 decimal places.
        Assert.Equal(MathF.Sqrt(50) - 1f / 30, Vector3.Distance(chaser.position, new Vector3()), 4);
        for (var frame = 0; frame < 300; frame++)
            Host.Frame();
        Assert.Equal(new Vector3(), chaser.position);
        Assert.Equal(1, Find("Player").GetComponent<squre>().array.length);
    }

    [Fact]
    public void PlayerRecordsOnePointForEachChangeOfTheHeldKey()
    {
        Host.Type("right 3");
        Host.Type("up");
        // Holding right for 3 frames, then up for 1, should leave exactly these two recorded
        // points.
        Assert.Contains("(0.125, 0.000, 0.000),(0.375, 0.125, 0.000)\n", output.ToString());
    }

    [Fact]
    public void HomePrintsAndEmptiesTheTurnsOnce()
    {
        Host.Type("up 20");
        Assert.Contains("(0.000, 0.125, 0.000)\n(0.000, 0.125, 0.000)\n\nBoard", output.ToString());
    }
}
