// The host's part: builds each scene of the game in code, in build order, as the engine does from its
// scene files, and sets the components' public (Inspector) fields. Missing art is a blank placeholder.
using UnityEngine;

public static class Scenes
{
    public static void Register()
    {
        Engine.AddScene("splash", Splash);
        Engine.AddScene("startMenu", StartMenu);
        Engine.AddScene("newShop", () => { });
        Engine.AddScene("select_mode", () => { });
        Engine.AddScene("levelSelection", () => { });
        Engine.AddScene("loading", () => { });
        Engine.AddScene("gamePlay", () => { });
    }

    static void Splash()
    {
        Add<SplashManager>("SplashManager");
    }

    static void StartMenu()
    {
    }

    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent?.transform);
        go.SetActive(active);
        return go;
    }

    static T Add<T>(string name, GameObject parent = null) where T : Component, new() => Obj(name, parent).AddComponent<T>();
}
