// The start program: the engine host's part only. It starts the server stand-in, prepares the run
// folder, creates the boot scene's root objects, runs frames (about 30 a second) and passes the
// player's commands typed on standard input to the UI:
//   click <path>         a click on the object (path: '/'-separated names, or the end of one; name[n]: the n-th,
//                        from 1, of the shown children of that name, as tree lists them)
//   press <path>         a right click on the object (what a long press does on a touch screen)
//   type <path> <text>   types the text into the input field at path
//   drag <path> <target> drags the object at path onto the target's object (a card of the hand onto a board cell) and drops it
//   tree                 prints the open UI with its texts, fields and buttons
//   wait <seconds|path>  holds the next commands for a while, or until the object is shown (60 s at most)
//   key <KeyCode>        a key press (F1 opens the game console, F2 the card dropper, F3 the cheat keys; Tab, UpArrow, Return in the console)
//   keys <text>          characters typed to the focused text field (the game console's, the card dropper's search)
//   pick <entry>         a click on the grid entry of an open IMGUI window (the card dropper's cards) showing that text
//   hold <KeyCode> click <path> | hold <KeyCode> pick <entry>
//                        that click with the key held: the engine's input sees the click (the pointer on the object,
//                        the left button down) and the key held in its frame; LeftShift/RightShift: the click has Shift
//   quit                 quits the application
// With --join it starts no server stand-in and joins the one a first start program runs (the shipped
// server list's HTTP port); its run folder is then ./run-join unless $UNITY_STANDIN_DATA names one.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Pelnerix.Boot
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            bool join = Array.IndexOf(args, "--join") >= 0;
            if (join && string.IsNullOrEmpty(Environment.GetEnvironmentVariable("UNITY_STANDIN_DATA")))
                Environment.SetEnvironmentVariable("UNITY_STANDIN_DATA", System.IO.Path.GetFullPath("run-join"));
            using (var server = join ? null : BootScene.StartServer(BootScene.ConfiguredHttpPort()))
            {
                if (server != null)
                    Console.WriteLine("[Boot] server stand-in on 127.0.0.1: http " + server.HttpPort + ", tcp " + server.TcpPort
                        + "; accounts player/player, admin/admin, newbie/newbie (no nickname yet)");
                BootScene.PrepareRunFolder(join ? BootScene.ConfiguredHttpPort() : server.HttpPort);
                BootScene.CreateRootObjects();

                var lines = new BlockingCollection<string>();
                new Thread(() =>
                {
                    string line;
                    while ((line = Console.ReadLine()) != null) lines.Add(line);
                    lines.Add("quit");
                }) { IsBackground = true }.Start();

                var clock = Stopwatch.StartNew();
                double waitUntil = 0;
                string waitFor = null;
                while (!EngineLoop.QuitRequested)
                {
                    double frameStart = clock.Elapsed.TotalSeconds;
                    if (waitFor != null && (BootScene.Find(waitFor) != null || frameStart > waitUntil)) { waitFor = null; waitUntil = 0; }
                    if (waitFor == null && frameStart >= waitUntil && lines.TryTake(out var command))
                        Execute(command.Trim(), frameStart, ref waitUntil, ref waitFor);
                    if (EngineLoop.QuitRequested) break;
                    EngineLoop.Step();
                    int rest = (int)((frameStart + EngineLoop.FrameStep - clock.Elapsed.TotalSeconds) * 1000);
                    if (rest > 0) Thread.Sleep(rest);
                }
            }
            return Application.ExitCode;
        }

        static void Execute(string command, double now, ref double waitUntil, ref string waitFor)
        {
            if (command.Length == 0) return;
            var parts = command.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            Console.WriteLine("> " + command);
            switch (parts[0])
            {
                case "tree":
                    Console.Write(BootScene.Tree());
                    return;
                case "quit":
                    Application.Quit();
                    return;
                case "wait" when parts.Length > 1:
                    if (double.TryParse(parts[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var seconds))
                        waitUntil = now + seconds;
                    else
                    {
                        waitFor = command.Substring(5).Trim();
                        waitUntil = now + 60;
                    }
                    return;
                case "key" when parts.Length > 1:
                    if (Enum.TryParse<KeyCode>(parts[1], true, out var key)) Input.SimulateKey(key);
                    else Console.WriteLine("no key " + parts[1]);
                    return;
                case "keys" when parts.Length > 1:
                    Input.SimulateText(command.Substring(5));
                    return;
                case "click" when parts.Length > 1:
                case "press" when parts.Length > 1:
                case "type" when parts.Length > 1:
                    var path = parts[0] == "type" ? parts[1] : command.Substring(parts[0].Length).Trim();
                    var target = BootScene.Find(path);
                    bool done = target != null && (parts[0] != "type"
                        ? EventSystem.SimulateClick(target, parts[0] == "press" ? PointerEventData.InputButton.Right : PointerEventData.InputButton.Left)
                        : EventSystem.SimulateType(target, parts.Length > 2 ? parts[2] : ""));
                    if (!done) Console.WriteLine(target == null ? "no shown object at " + path : parts[0] + " did not reach " + path);
                    return;
                case "pick" when parts.Length > 1:
                    Report(BootScene.HostClick(command.Substring(4).Trim(), true, KeyCode.None));
                    return;
                case "hold" when parts.Length > 2:
                    var how = parts[2].Split(new[] { ' ' }, 2);
                    if (!Enum.TryParse<KeyCode>(parts[1], true, out var held)) Console.WriteLine("no key " + parts[1]);
                    else if (how.Length < 2 || how[0] != "click" && how[0] != "pick") Console.WriteLine("hold <KeyCode> click <path> | hold <KeyCode> pick <entry>");
                    else Report(BootScene.HostClick(how[1].Trim(), how[0] == "pick", held));
                    return;
                case "drag" when parts.Length > 2:
                    var dragged = BootScene.Find(parts[1]);
                    var onto = BootScene.Find(parts[2]);
                    if (dragged == null || onto == null) { Console.WriteLine("no shown object at " + (dragged == null ? parts[1] : parts[2])); return; }
                    if (!EventSystem.SimulateDrag(dragged, BootScene.ScreenPoint(onto))) { Console.WriteLine("drag did not reach " + parts[1]); return; }
                    // Held there for two frames (the board follows the pointer), then released.
                    EngineLoop.Step();
                    EngineLoop.Step();
                    EventSystem.SimulateDrop();
                    return;
                default:
                    Console.WriteLine("commands: click <path> | press <path> | type <path> <text> | drag <path> <target> | key <KeyCode> | keys <text> | pick <entry> | hold <KeyCode> click <path> | hold <KeyCode> pick <entry> | tree | wait <seconds|path> | quit");
                    return;
            }
        }

        static void Report(string error)
        {
            if (error != null) Console.WriteLine(error);
        }
    }
}
