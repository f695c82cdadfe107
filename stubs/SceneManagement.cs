// Stand-in for the Unity engine's scene loading.
using System;

namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    // Puts a scene's objects in place: scenes are engine assets, so the start supplies this.
    internal static Action<string> build;
    internal static string loaded;
    static string pending;

    public static void LoadScene(string name) => pending = name;

    internal static void EndOfFrame()
    {
        if (pending == null) return;
        GameObject.scene.Clear();
        (loaded, pending) = (pending, null);
        build(loaded);
    }
}
