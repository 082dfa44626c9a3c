// Starts the game as the engine would: registers the scenes in build order, loads scene 0 and plays a
// short scripted session of a player's taps (calling the handlers, as the buttons do), printing each
// scene that loads and what it shows.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

Scenes.Register();
// PlayerPrefs starts empty on each run, so the value is set before the scene that could read it
// exists.
PlayerPrefs.SetInt("count", 150);
// The load waits for the end of the next Engine.Frame; index 0 is splash, the first scene that
// Register adds.
Application.LoadLevel(0);
Play(4.1f);
Console.WriteLine("coins: " + Find<coins>().countText.GetComponentInChildren<Text>().text);

Tap(() => Find<SocailManager>().gotoLevel("newShop"));
Tap(() => Find<SelectionManager>().moveRight());
Console.WriteLine("vehicle: " + SelectionManager.carIndex);
Tap(() => Find<ColorManager>().ChangeColorNow(3));
Tap(() => Find<ColorManager>().applyVinals(2));
Console.WriteLine("colour: " + VinalManager.SELECTED_COLOR.r + ", vinyl: " + VinalManager.SELECTED_VINAL);
Tap(() => Find<SelectionManager>().vehiclesSelection());
Tap(() => Find<modeManager>().careerMode());
ShowOpenLevels();
Tap(() => Find<LevelLockManager>().startLevel(0));
while (Application.loadedLevelName == "loading")
{
    Console.WriteLine("loading: " + Find<LoadingManager>().loadingImage.fillAmount.ToString("0.0"));
    Play(0.02f);
}
// A scene built at the end of a frame gets Awake and Start only in the next frame, so two more
// frames pass before its objects are read.
Play(0.04f);
var objective = Find<ObjectiveManager>();
Console.WriteLine("objective: " + objective.texto.text + " (" + objective.totalDistance.text + ")");
Tap(() => objective.ok());
var car = GameObject.FindGameObjectWithTag("Player");
for (int second = 0; second < 10; second++)
{
    // Nothing else moves the car: ten passes add 100 along z, which is where Scenes.Route puts
    // each finish.
    car.transform.position = car.transform.position + Vector3.forward * 10;
    Play(1);
    if (second == 4)
    {
        // No contacts are delivered, so the pickup is sent as the OnTriggerEnter message with the
        // car's Collider.
        Tap(() => GameObject.Find("coin0").SendMessage("OnTriggerEnter", car.GetComponent<Collider>()));
        Console.WriteLine("coin picked up, coins: " + Find<GameManager>().coinBar.GetComponentInChildren<Text>().text);
    }
    Console.WriteLine("distance " + Find<DistanceManager1>().distanceText.text + ", time " + Find<TimeManager>().timerText.text);
}
Tap(() => GameObject.FindGameObjectWithTag("Destination").SendMessage("OnTriggerEnter", car.GetComponent<Collider>()));
Console.WriteLine("level complete: " + Find<GameManager>().levelCompleteMenu.activeSelf);
Tap(() => Find<GameManager>().nextLevel());
ShowOpenLevels();

static void ShowOpenLevels()
{
    var open = Find<LevelLockManager>().buttons.Where(b => b.GetComponent<Button>().interactable);
    // Level buttons start at level2, so level 1 is printed by hand.
    Console.WriteLine("open levels: 1 " + string.Join(" ", open.Select(b => b.name)));
}

static T Find<T>() where T : Component => UnityEngine.Object.FindObjectOfType<T>();

// The first frame lets a requested scene be built at its end, and the second runs its Awake and
// Start.
static void Tap(Action handler)
{
    handler();
    Play(0.04f);
}

static void Play(float seconds)
{
    // 0.04 s gives 2 frames, and 1 s gives 50.
    for (int n = (int)Math.Round(seconds / 0.02f); n > 0; n--)
    {
        string before = Application.loadedLevelName;
        Engine.Frame();
        if (Application.loadedLevelName != before)
            Console.WriteLine("== scene: " + Application.loadedLevelName);
    }
}
