// Starts the game as the engine would: registers the scenes in build order, loads scene 0 and plays a
// short scripted session of a player's taps, printing each scene that loads.
using UnityEngine;

Scenes.Register();
Application.LoadLevel(0);
Play(5);

void Play(float seconds)
{
    for (int n = (int)(seconds / 0.02f); n > 0; n--)
    {
        string before = Application.loadedLevelName;
        Engine.Frame();
        if (Application.loadedLevelName != before)
            System.Console.WriteLine("== scene: " + Application.loadedLevelName);
    }
}
