// Plays Unity's part for the start: makes the GameObject, adds the GameController and runs its
// lifecycle for a few frames, with one pause and one resume.
using System.Threading;
using UnityEngine;

var controller = new GameObject("Game").AddComponent<GameController>();
controller.Start();
for (var frame = 0; frame < 3; frame++)
{
    Time.deltaTime = 1f / 60;
    controller.Update();
}

Thread.Sleep(1200);
controller.OnApplicationPause(true);
controller.Update();
controller.OnApplicationPause(false);
controller.Update();
controller.OnDestroy();
