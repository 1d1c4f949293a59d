// Builds the scene and plays it from lines typed on standard input, printing what the screen shows.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

var scene = new Scene();
var shown = new List<string>();
int heard = 0;
Engine.Frame();
string line = "";
do
{
    if (!scene.Run(line) && line != "") Console.WriteLine("? click NAME, press KEY, hold KEY N, mouse DX DY or wait N");
    List<string> screen = Engine.Screen();
    foreach (string changed in screen.Except(shown)) Console.WriteLine(changed);
    foreach (string sound in Engine.sounds.Skip(heard)) Console.WriteLine("sound: " + sound);
    shown = screen;
    heard = Engine.sounds.Count;
    Console.WriteLine("--");
} while (!Engine.quit && (line = Console.ReadLine()) != null);
