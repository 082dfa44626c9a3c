// The host's part: builds each scene of the game in code, in build order, as the engine does from its
// scene files, and sets the components' public (Inspector) fields. Missing art is a blank placeholder.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder runs inside Engine's EndOfFrame, after the previous scene's root objects are
/// destroyed, so it must make every object its scene needs; object names count, since Program finds
/// coin0 by name.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The order of these calls is the build index: splash is 0, the scene Program loads first, and
    /// gamePlay is 6; LoadLevel(string) matches these names without regard to case.
    /// </summary>
    public static void Register()
    {
        Engine.AddScene("splash", Splash);
        Engine.AddScene("startMenu", StartMenu);
        Engine.AddScene("newShop", NewShop);
        Engine.AddScene("select_mode", () => Add<modeManager>("modeManager"));
        Engine.AddScene("levelSelection", LevelSelection);
        Engine.AddScene("loading", Loading);
        Engine.AddScene("gamePlay", GamePlay);
    }

    static void Splash()
    {
        Add<SplashManager>("SplashManager");
        Add<MusicManager>("splashMusic");
    }

    static void StartMenu()
    {
        Add<MusicManager>("menuMusic");
        // The Text sits on a child named value, not on countText itself; Program reaches it
        // through GetComponentInChildren, which finds nothing on the parent and takes the active
        // child's.
        var count = Obj("countText");
        Add<Text>("value", count);
        Add<coins>("coins").countText = count;
        var mover = Add<buttonMover>("buttonMover");
        // The Animator goes on the mover's own object, so mAnimator and the mover share one
        // GameObject.
        mover.mAnimator = mover.gameObject.AddComponent<Animator>();
        mover.btn1 = Obj("btn1");
        mover.btn2 = Obj("btn2", active: false);
        Add<SocailManager>("SocailManager").loadingImg = Obj("loadingImg");
    }

    static void NewShop()
    {
        var selection = Add<SelectionManager>("SelectionManager");
        // Only vehicle0 and description0 start active; levelName names select_mode, the scene
        // registered at index 3.
        selection.vehicles = Objs("vehicle", 3);
        selection.descriptions = Objs("description", 3);
        selection.levelName = "select_mode";
        var paint = Add<ColorManager>("ColorManager");
        paint.carbodyMaterial = new Material[3];
        for (int i = 0; i < 3; i++)
            paint.carbodyMaterial[i] = new Material { name = "body" + i };
        paint.colors = new Color[6];
        // Colour i is (i/5, 0.5, 1 - i/5), so red climbs from 0 to 1 as blue falls across the six:
        // colour 3 is (0.6, 0.5, 0.4).
        for (int i = 0; i < 6; i++)
            paint.colors[i] = new Color(i / 5f, 0.5f, 1 - i / 5f);
        paint.vinals = Objs("vinyl", 6);
        paint.ColorHolder = Obj("ColorHolder");
        paint.VinalHolder = Obj("VinalHolder");
        paint.help = Obj("help");
        var locks = Add<ColorLockManager>("ColorLockManager");
        // Ten buttons, paint1 to paint10, each with a label and a lock child.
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
        // Nine buttons, level2 to level10; level 1 has none, which is why Program prints it by
        // hand in front of the open ones.
        levels.buttons = LockedButtons("level", 2, 9);
    }

    static void Loading()
    {
        var loading = Add<LoadingManager>("LoadingManager");
        loading.LevelName = "gamePlay";
        loading.loadingImage = Add<Image>("loadingImage");
    }

    /// <summary>Levels 0-9 are the career, 10 free drive. A car starts at the origin, checkpoints stand
    /// at z 50 and finishes at z 100.</summary>
    static void GamePlay()
    {
        var game = Add<GameManager>("GameManager");
        game.pauseMenu = Obj("pauseMenu");
        game.levelFailedMenu = Obj("levelFailedMenu");
        game.levelCompleteMenu = Obj("levelCompleteMenu");
        game.coinBar = Obj("coinBar");
        game.distanceBar = Obj("distanceBar");
        game.timeBar = Obj("timeBar");
        game.pauseBtn = Obj("pauseBtn");
        game.arrow = Add<ArrowManager>("arrow").gameObject;
        Add<BackToMain>("BackToMain");
        var cars = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            cars[i] = Obj("car" + i);
            // All three cars carry the Player tag, so FindGameObjectWithTag returns whichever
            // active one was made first.
            cars[i].tag = "Player";
            // Masses run 1200, 1300 and 1400, and top speeds 200, 210 and 220, for car0 to car2.
            cars[i].AddComponent<Rigidbody>().mass = 1200 + 100 * i;
            cars[i].AddComponent<Collider>();
            cars[i].AddComponent<RCC_CarControllerV3>().maxspeed = 200 + 10 * i;
            var bar = cars[i].AddComponent<TSAntiRollBar>();
            bar.wheel1 = Add<TSSimpleCar_Wheel>("wheelLeft", cars[i]);
            bar.wheel2 = Add<TSSimpleCar_Wheel>("wheelRight", cars[i]);
        }
        Add<RCC_Camera>("RCC_Camera");
        var paint = Add<VinalManager>("VinalManager");
        paint.CarBodyMateril = new Material { name = "carBody" };
        paint.vinals = Objs("carVinyl", 6);
        Add<CarSelection>("CarSelection").cars = cars;
        Add<CarParameterHandler>("CarParameterHandler").cars = cars;

        var place = Add<PlayerPositionManager>("PlayerPositionManager");
        place.cars = cars;
        place.maps = Objs("map", 11);
        place.levelItems = new GameObject[11];
        place.playerPositions = new GameObject[11];
        var route = new GameObject[11][];
        for (int i = 0; i < 11; i++)
        {
            // Every level's items start inactive, and this also hides the route built under them
            // from tag and name lookups, which need an object active in the hierarchy.
            place.levelItems[i] = Obj("levelItems" + i, active: false);
            place.playerPositions[i] = Obj("start" + i);
            // Start i stands at (i, 0, 0), turned 10·i degrees about y: start 3 is at (3, 0, 0)
            // facing 30 degrees.
            place.playerPositions[i].transform.position = new Vector3(i, 0, 0);
            place.playerPositions[i].transform.rotation = Quaternion.Euler(0, 10 * i, 0);
            // Levels 0 and 1 get a finish only, levels 2 to 9 a checkpoint and then a finish, and
            // level 10 no route, so route[10] stays null and nothing below reads it.
            route[i] = i < 10 ? Route(place.levelItems[i], i >= 2) : null;
        }
        LevelItems(place.levelItems);

        var distance = Add<DistanceManager1>("DistanceManager1");
        distance.cars = cars;
        distance.distanceText = Add<Text>("distanceText", game.distanceBar);
        // Levels one and two take the lone finish object; the later fields take the whole route
        // array, and their numbers run one ahead of the index, so level3finish holds route[2].
        distance.leveloneFinish = route[0][0];
        distance.leveltwoFinish = route[1][0];
        distance.level3finish = route[2];
        distance.level4finish = route[3];
        distance.level5finish = route[4];
        distance.level6finish = route[5];
        distance.level7finish = route[6];
        distance.level8finish = route[7];
        distance.level9finish = route[8];
        distance.level10finish = route[9];

        var timer = Add<TimeManager>("TimeManager");
        timer.timerText = Add<Text>("timerText", game.timeBar);
        timer.times = new float[10];
        timer.mGameManager = game;
        var objective = Add<ObjectiveManager>("ObjectiveManager");
        objective.canvs = Obj("objectivePanel");
        objective.texto = Add<Text>("objectiveText", objective.canvs);
        objective.totalDistance = Add<Text>("objectiveDistance", objective.canvs);
        objective.text = new string[10];
        objective.disText = new string[10];
        for (int i = 0; i < 10; i++)
        {
            // Level index i has 120 + 15·i seconds: 120 for the first and 255 for the tenth.
            timer.times[i] = 120 + 15 * i;
            objective.text[i] = "Level " + (i + 1) + ": reach the finish";
            // The distance text matches the z of 100 at which Route puts each finish.
            objective.disText[i] = "100 m";
        }
        Extras(game, cars[0]);
    }

    /// <summary>Coins, steering modes, the army count of level 7, a pedestrian and the scenery.</summary>
    static void Extras(GameManager game, GameObject car)
    {
        // This Text under coinBar is what Program reads back after a pickup.
        Add<Text>("coinsText", game.coinBar);
        for (int i = 0; i < 3; i++)
        {
            // coin0 and coin1 get the coin tag, while the third, plainCoin, stays Untagged;
            // Program sends its pickup to coin0 by name.
            var coin = Add<CoinCollect>(i < 2 ? "coin" + i : "plainCoin");
            coin.totalcoins = game.coinBar;
            coin.gameObject.AddComponent<Collider>();
            if (i < 2)
                coin.tag = "coin";
        }
        Add<controlManager>("controlManager");
        var heli = Obj("helicopter");
        heli.transform.position = new Vector3(20, 30, 40);
        var army = Add<distanceManager>("distanceManager");
        army.car = car;
        army.heli = heli;
        army.arrow = game.arrow;
        army.text = Add<Text>("armyDistance");
        // ArmyBegText sits under a panel that starts hidden, so it is not active in the hierarchy
        // until that panel is shown.
        army.ArmyBegText = Add<Text>("ArmyBegText", Obj("armyBegPanel", active: false));
        var walker = Obj("pedestrian");
        walker.AddComponent<Rigidbody>();
        walker.AddComponent<Animator>();
        walker.AddComponent<TSTrafficAI>();
        walker.AddComponent<PedestrianController>();
        Add<starRotate>("star");
        Add<ObjectRotation>("windmill");
        Add<directionArrow>("directionArrow");
        Add<FallFromSky>("supplyDrop").helicopter = heli;
        Add<ArrowShowHide>("ArrowShowHide").arrows = new[] { Obj("arrow0"), Obj("arrow1"), Obj("arrow2") };
    }

    /// <summary>The level's targets in order: on levels 2-9 a checkpoint under its own parent, then the
    /// finish, which shows once the checkpoint is passed.</summary>
    static GameObject[] Route(GameObject items, bool checkpoint)
    {
        // The finish starts active only on a route without a checkpoint; either way it is a child
        // of the inactive level items.
        var finish = Obj("finish", items, !checkpoint);
        finish.tag = "Destination";
        finish.transform.position = new Vector3(0, 0, 100);
        finish.AddComponent<DestinationManager>().Tag = "Player";
        if (!checkpoint)
            return new[] { finish };
        // The checkpoint sits under its own checkpointHolder, itself a child of the level items,
        // at half the finish's distance.
        var mid = Add<MidDestination>("checkpoint", Obj("checkpointHolder", items));
        mid.tag = "Destination";
        mid.transform.position = new Vector3(0, 0, 50);
        mid.gameObject.AddComponent<MapMarker>();
        mid.nextDestination = finish;
        // The checkpoint comes first, so index 0 of a route is its first target.
        return new[] { mid.gameObject, finish };
    }

    /// <summary>The missions that some levels add to their route.</summary>
    static void LevelItems(GameObject[] items)
    {
        // Index i in items is level i: the box and finish camera go on 0, water on 1, cargo and a
        // terrain on 2, ten mission coins on 4 and a lion on 5, while 3 and 6 to 10 get none.
        Add<BoxHid>("box", items[0]).gameObject.AddComponent<Collider>();
        var cam = Obj("finishCam", items[0]);
        cam.AddComponent<Animator>().enabled = false;
        Add<finishCamera>("finishCamera", items[0]).cam = cam;
        Add<waterFailedMission>("water", items[1]);
        Add<levelObjects>("cargo", items[2]);
        Obj("terrain", items[2]).tag = "terrain";
        for (int i = 0; i < 10; i++)
            Add<coinDestinationMission>("missionCoin" + i, items[4]).gameObject.AddComponent<MapMarker>();
        var lion = Add<coinDestinationMission>("lion", items[5]);
        lion.tag = "lion";
        lion.gameObject.AddComponent<Animation>();
    }

    /// <summary>Buttons, each with two children: a label and its lock overlay.</summary>
    static GameObject[] LockedButtons(string name, int first, int count)
    {
        // Buttons are named name plus first + i, so LockedButtons("level", 2, 9) gives level2 to
        // level10; the label is child 0 and the lock child 1, in the order they are added.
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
        // Objs("vehicle", 3) gives vehicle0 active and vehicle1 and vehicle2 inactive.
        var all = new GameObject[count];
        for (int i = 0; i < count; i++)
            all[i] = Obj(name + i, parent, i == 0);
        return all;
    }

    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        // The new object registers itself with Engine; with no parent it is a root, and roots are
        // destroyed at the next scene load unless kept.
        var go = new GameObject(name);
        go.transform.SetParent(parent?.transform);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// The component's own object is created under parent, so Add&lt;Text&gt;("label", b) gives b a
    /// child named label holding the Text.
    /// </summary>
    static T Add<T>(string name, GameObject parent = null) where T : Component, new() => Obj(name, parent).AddComponent<T>();
}
