using System;
using UnityEngine;

// The start: builds the scene, runs the first frame (every Start), then one command a line until
// the input ends or the application quits.
Scene.Build();
Engine.Frame(Scene.FrameTime);
bool quit = false;
Application.quitting += () => quit = true;
string line;
while (!quit && (line = Console.ReadLine()) != null) {
    string answer = Commands.Run(line);
    if (answer != null) {
        Console.WriteLine(answer);
    }
}
