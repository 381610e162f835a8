using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One launch of the PDA in this process: the example's scene and host, run frame by frame in
/// frame time, taking the user's commands. A new launch with the same data folder is a relaunch.
/// </summary>
public class pda
{
    public StringWriter output = new StringWriter();
    host device;
    // The static fields as declared, taken before any script runs; collections start empty.
    static List<(FieldInfo, object)> declared = typeof(sliders).Assembly.GetTypes().Append(typeof(WebCamTexture))
        .Where(type => !type.IsGenericTypeDefinition)
        .SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(field => !field.IsLiteral && !field.IsInitOnly)
        .Select(field => (field, field.GetValue(null))).ToList();

    public pda(string data)
    {
        // a new process would start with the scripts' static state as declared
        foreach (var (field, value) in declared)
        {
            field.SetValue(null, value is ICollection ? Activator.CreateInstance(value.GetType()) : value);
        }
        Application.persistentDataPath = data;
        PlayerLoop.reset();
        device = new host(output);
    }

    public static string folder()
    {
        string data = Path.Combine(Path.GetTempPath(), "pda-" + Guid.NewGuid());
        Directory.CreateDirectory(data);
        return data;
    }

    // Takes each command between two frames, and lets a "wait" pass; returns what was printed.
    public string run(params string[] commands)
    {
        int start = output.GetStringBuilder().Length;
        foreach (string command in commands)
        {
            device.command(command);
            do
            {
                device.frame(1 / 30f);
            }
            while (PlayerLoop.time < device.waituntil);
        }
        return output.ToString().Substring(start);
    }

    // The boot as a user goes through it: the setup code on a first launch.
    public string boot(bool first)
    {
        run("wait 9", "set bootupscript.hasagreed_horizontal on", "tap bootupscript.goahead");
        return first ? run("tap bootupscript.key1", "tap bootupscript.key2", "tap bootupscript.key3", "tap bootupscript.key4", "tap bootupscript.key5", "tap bootupscript.goahead2") : "";
    }

    // The app quits: PlayerPrefs are written.
    public void quit()
    {
        PlayerPrefs.Save();
    }
}
