/*
 * Drives whole scenes through the stub engine and checks what the player would see. Load builds a
 * scene at once and runs one frame so its scripts have started; Frame then runs one-second frames,
 * each with an optional key. Assertions read the built objects, the shared screen text and
 * SceneManager.loaded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static: one class, so that xunit runs these one at a time.
public class Jobs
{
    static GameObject Load(string scene, string find = "Surfer Van")
    {
        SceneManager.build = Program.Build;
        SceneManager.LoadScene(scene);
        // Building now, not at a frame's end, lets the frame below run the new scene's Start and
        // first Update.
        SceneManager.EndOfFrame();
        Engine.Frame(0.7f);
        return GameObject.Find(find);
    }

    static void Frame(string key = null)
    {
        // Frame moves pressed keys into down before any Update, so the key counts as down in this
        // very frame.
        Input.Press(key);
        Engine.Frame(1);
    }

    [Fact]
    public void MenuButtonsLoadTheirScenesAndQuitStops()
    {
        foreach (var (click, scene) in new[] { ("Play", "timer"), ("help", "helpscreen"), ("home", "homescreen") })
        {
            Load("end");
            typeof(button).GetMethod(click).Invoke(Program.menu, null);
            Frame();
            Assert.Equal(scene, SceneManager.loaded);
        }
        Program.menu.Quit();
        Assert.True(Application.quit);
    }

    [Fact]
    public void CountdownShowsTheFirstDigitThenStartsTheRun()
    {
        Load("timer");
        Assert.Equal("4", Program.screen.text);
        for (var i = 0; i < 4; i++) Frame();
        Assert.Equal("timer", SceneManager.loaded);
        Frame();
        Assert.Equal("SurferVan", SceneManager.loaded);
    }

    [Fact]
    public void VanKeepsToThreeLanesAndOnlyObstaclesEndTheRun()
    {
        var van = Load("SurferVan");
        // parts[0] is the Collider that Box adds, so the script is parts[1].
        var music = ((movement)van.parts[1]).bgmusic;
        Assert.True(music.loop && music.played.Count == 1);
        // Lanes are -7, 0 and 7; a press past either edge leaves the van where it is.
        foreach (var (key, x) in new[] { ("a", -7f), ("a", -7f), ("d", 0f), ("d", 7f), ("d", 7f) })
        {
            Frame(key);
            Assert.Equal(x, van.transform.position.x);
        }
        GameObject.Find("obstacle").transform.position = new(7, 0, 0);
        Frame();
        Assert.Equal("end", SceneManager.loaded);
    }

    [Fact]
    public void ObstacleScrollsThenComesBackInTheVansLane()
    {
        var obstacle = Load("SurferVan", "obstacle").transform;
        obstacle.position = new(0, 0, -3);
        Frame("d");
        // One 1-second frame moves it 2 back; the next returns it to z 200 in lane 7, where "d"
        // put the van.
        Assert.Equal(new(0, 0, -5), obstacle.position);
        Frame();
        Assert.Equal(new(7, 0, 200), obstacle.position);
    }

    [Fact]
    public void CoinsStartAheadAndTheVanCollectsThem()
    {
        // score is static and outlives scenes; starting it at 5 checks that loading SurferVan
        // resets it.
        coin.score = 5;
        var touched = (coin)Load("SurferVan", "coin").parts[1];
        Assert.Equal(0, coin.score);
        Assert.InRange(touched.transform.position.z, 48, 197);
        Frame("d");
        touched.transform.position = new(7, 0, 0);
        Frame();
        Assert.Equal("1", touched.sc.text);
        Assert.Single(touched.sound.played);
        Assert.Equal("SurferVan", SceneManager.loaded);
        Assert.Equal(7, touched.transform.position.x);
        Assert.InRange(touched.transform.position.z, 50, 199);
    }

    [Fact]
    public void SceneryScrollsThenLoops()
    {
        var scenery = Load("SurferVan", "scenery").transform;
        scenery.position = new(0, 0, -1);
        Frame();
        Assert.Equal(-3, scenery.position.z);
        Frame();
        Assert.Equal(100, scenery.position.z);
    }

    [Fact]
    public void EndScreenShowsTheLastRunsScore()
    {
        Load("SurferVan", "coin").transform.position = new(0, 0, 0);
        Frame();
        Load("end");
        Assert.Equal("1", Program.screen.text);
    }
}
