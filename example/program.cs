using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;

/// <summary>
/// Starts the PDA: dotnet run --project example -- --data DIR [--address 127.0.0.N] [--peers N].
/// Runs about 30 frames a second in real time and takes one command a line from standard input; at
/// the end of input or on "quit" it saves PlayerPrefs, as the app does when it quits.
/// </summary>
public static class program
{
    public static void Main(string[] args)
    {
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--data")
            {
                Application.persistentDataPath = Path.GetFullPath(args[i + 1]);
            }
            else if (args[i] == "--address")
            {
                Network.address = args[i + 1];
            }
            else if (args[i] == "--peers")
            {
                Network.peers = int.Parse(args[i + 1]);
            }
        }
        Directory.CreateDirectory(Application.persistentDataPath);
        var pda = new host(Console.Out);
        var lines = new BlockingCollection<string>();
        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                lines.Add(line);
            }
            lines.CompleteAdding();
        }) { IsBackground = true }.Start();
        var clock = Stopwatch.StartNew();
        double last = 0;
        while (true)
        {
            double now = clock.Elapsed.TotalSeconds;
            pda.frame((float)(now - last));
            last = now;
            // one command between two frames
            string command = null;
            bool taken = PlayerLoop.time >= pda.waituntil && lines.TryTake(out command);
            if (taken && !pda.command(command) || !taken && lines.IsCompleted && PlayerLoop.time >= pda.waituntil)
            {
                PlayerPrefs.Save();
                return;
            }
            Thread.Sleep(Math.Max(0, (int)((last + 1 / 30.0 - clock.Elapsed.TotalSeconds) * 1000)));
        }
    }
}
