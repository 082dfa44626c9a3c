// The host's part: builds each scene of the game in code, in build order, as the engine does from its
// scene files, and sets the components' public (Inspector) fields. Missing art is a blank placeholder.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static void Register()
    {
        Engine.AddScene("splash", Splash);
        Engine.AddScene("startMenu", StartMenu);
        Engine.AddScene("newShop", NewShop);
        Engine.AddScene("select_mode", () => Add<modeManager>("modeManager"));
        Engine.AddScene("levelSelection", LevelSelection);
        Engine.AddScene("loading", Loading);
        Engine.AddScene("gamePlay", () => { });
    }

    static void Splash()
    {
        Add<SplashManager>("SplashManager");
        Add<MusicManager>("splashMusic");
    }

    static void StartMenu()
    {
        Add<MusicManager>("menuMusic");
        var count = Obj("countText");
        Add<Text>("value", count);
        Add<coins>("coins").countText = count;
        var mover = Add<buttonMover>("buttonMover");
        mover.mAnimator = mover.gameObject.AddComponent<Animator>();
        mover.btn1 = Obj("btn1");
        mover.btn2 = Obj("btn2", active: false);
        Add<SocailManager>("SocailManager").loadingImg = Obj("loadingImg");
    }

    static void NewShop()
    {
        var selection = Add<SelectionManager>("SelectionManager");
        selection.vehicles = Objs("vehicle", 3);
        selection.descriptions = Objs("description", 3);
        selection.levelName = "select_mode";
        var paint = Add<ColorManager>("ColorManager");
        paint.carbodyMaterial = new Material[3];
        for (int i = 0; i < 3; i++)
            paint.carbodyMaterial[i] = new Material { name = "body" + i };
        paint.colors = new Color[6];
        for (int i = 0; i < 6; i++)
            paint.colors[i] = new Color(i / 5f, 0.5f, 1 - i / 5f);
        paint.vinals = Objs("vinyl", 6);
        paint.ColorHolder = Obj("ColorHolder");
        paint.VinalHolder = Obj("VinalHolder");
        paint.help = Obj("help");
        var locks = Add<ColorLockManager>("ColorLockManager");
        locks.colorBTN = LockedButtons("paint", 1, 10);
        locks.watchAdDailog = Obj("watchAdDailog");
        locks.notInternet = Obj("notInternet", active: false);
        var cam = Add<CamRoationManager>("CamRoationManager");
        cam.camHolder = Obj("camHolder");
        cam.rotationFactor = 2;
        cam.minSwipeDistX = 50;
        cam.minSwipeDistY = 50;
    }

    static void LevelSelection()
    {
        Add<Kaizen>("Kaizen");
        var levels = Add<LevelLockManager>("LevelLockManager");
        levels.viewSlider = Add<Scrollbar>("Scrollbar");
        levels.slideValue = 0.25f;
        levels.buttons = LockedButtons("level", 2, 9);
    }

    static void Loading()
    {
        var loading = Add<LoadingManager>("LoadingManager");
        loading.LevelName = "gamePlay";
        loading.loadingImage = Add<Image>("loadingImage");
    }

    /// <summary>Buttons, each with two children: a label and its lock overlay.</summary>
    static GameObject[] LockedButtons(string name, int first, int count)
    {
        var buttons = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            buttons[i] = Obj(name + (first + i));
            buttons[i].AddComponent<Button>();
            Add<Text>("label", buttons[i]);
            Obj("lock", buttons[i]);
        }
        return buttons;
    }

    /// <summary>Placeholders of which only the first is shown.</summary>
    static GameObject[] Objs(string name, int count, GameObject parent = null)
    {
        var all = new GameObject[count];
        for (int i = 0; i < count; i++)
            all[i] = Obj(name + i, parent, i == 0);
        return all;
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
