// The start: loads the menu, then plays one command a line from standard input until its end or Application.Quit.
using System;
using UnityEngine;

Host.Start();
string line;
while (!Engine.Quit && (line = Console.ReadLine()) != null)
    Host.Execute(line);
