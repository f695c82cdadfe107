// The start: plays the engine's part. It loads the scenes, runs the frames, reads the player's
// input and prints what is on screen.
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

static class Program
{
    /// <summary>
    /// Set by Build only in the menu scenes; the console commands Play, help, home and Quit call
    /// the button method of that exact name on it.
    /// </summary>
    internal static button menu;
    internal static TextMeshProUGUI screen;
    /// <summary>
    /// Last screen text and van x printed, so unchanged values are not printed again; Build resets
    /// them to null so a new scene prints its own.
    /// </summary>
    static string shown;
    static float? lane;

    static void Main()
    {
        // LoadScene only records the name, so the homescreen is built at the end of the first
        // frame.
        SceneManager.build = Build;
        SceneManager.LoadScene("homescreen");
        // ReadLine runs beside the frame loop so frames go on while nothing is typed; a new read
        // starts only once the last line is taken.
        var read = Task.Run(Console.ReadLine);
        var clock = Stopwatch.StartNew();
        while (!Application.quit)
        {
            if (read.IsCompleted)
            {
                var line = read.Result;
                read = Task.Run(Console.ReadLine);
                // A null line means input has ended.
                if (line == null) Application.Quit();
                else if (line is "a" or "d") Input.Press(line);
                else if (menu != null && line is "Play" or "help" or "home" or "Quit") typeof(button).GetMethod(line).Invoke(menu, null);
            }
            Task.Delay(20).Wait();
            var frame = clock.Elapsed;
            clock.Restart();
            Engine.Frame((float)frame.TotalSeconds);
            if (screen?.text != shown) Console.WriteLine(shown = screen.text);
            var x = GameObject.Find("Surfer Van")?.transform.position.x;
            if (x != lane) Console.WriteLine($"lane {lane = x}");
        }
    }

    internal static void Build(string scene)
    {
        Console.WriteLine(scene);
        (menu, screen, shown, lane) = (null, null, null, null);
        if (scene is "homescreen" or "helpscreen" or "end") menu = new GameObject("buttons").AddComponent<button>();
        // The timer's count and screen are one object, so what the script writes there is what the
        // loop prints; the score object in the end scene shares screen the same way.
        if (scene == "timer") new GameObject("timer").AddComponent<timer>().count = screen = new();
        if (scene == "end") new GameObject("score").AddComponent<text>().sc = screen = new();
        if (scene != "SurferVan") return;
        Box(new GameObject("Surfer Van")).AddComponent<movement>().bgmusic = new();
        screen = new();
        for (var i = 0; i < 3; i++)
        {
            var coin = Box(new GameObject("coin")).AddComponent<coin>();
            (coin.sound, coin.sc) = (new() { clip = new() }, screen);
        }
        Box(new GameObject("obstacle") { tag = "obstacle" }).AddComponent<move>().transform.position = new(7, -1.94f, 200);
        new GameObject("scenery").AddComponent<backgroundmove>().transform.position = new(0, 0, 100);
    }

    // 2 deep: nothing moving 2 a frame passes through unseen.
    static GameObject Box(GameObject thing)
    {
        thing.AddComponent<Collider>().size = new(2, 4, 2);
        return thing;
    }
}
