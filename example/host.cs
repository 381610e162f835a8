/*
 * Runs a simulated device session for the PDA scripts. The constructor sends PlayerLoop's log to
 * the writer and builds the scene. frame advances PlayerLoop by one step and reports notification
 * changes. command turns one text line into input between frames, either by feeding statics the
 * scripts read (Input.location, Input.touches, WebCamTexture) or by reaching a script's field
 * through a "Type.field" or "Type#n.field" path, which reflection resolves to a static field or to
 * the n-th live instance. Parse and lookup errors of the caught kinds become "cannot ..." lines,
 * and the session goes on.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: builds the scene, runs its frames and takes the user's commands between them,
/// the way a phone delivers taps and sensor readings. It prints the notification line each time it
/// changes, and what the scripts log.
/// </summary>
public class host
{
    TextWriter output;
    /// <summary>
    /// The last notification text printed. It starts empty, so an empty notification line at start
    /// prints nothing, and the first non-empty text prints once.
    /// </summary>
    string notification = "";
    // No command is taken before the frame time reaches this, set by "wait".
    public float waituntil;
    // The wall clock at the start, in seconds, for the timestamp of a GPS fix.
    double epoch = DateTimeOffset.Now.ToUnixTimeMilliseconds() / 1000.0;

    public host(TextWriter output)
    {
        this.output = output;
        // Sends PlayerLoop's log lines to the same writer as the command replies, before the scene
        // is built.
        PlayerLoop.log = line => output.WriteLine(line);
        pdascene.build();
    }

    public void frame(float deltaTime)
    {
        PlayerLoop.frame(deltaTime);
        // a touch lasts one frame
        Input.touches.Clear();
        // Read after the frame, so the printed text is what the scripts left. The object tagged
        // Notifications is the Text that pdascene.build makes.
        string now = GameObject.FindWithTag("Notifications").GetComponent<Text>().text;
        // Only a change prints: a text that stays the same for 100 frames prints once.
        if (now != notification)
        {
            notification = now;
            output.WriteLine("notification: " + now);
        }
    }

    // Takes one command; false on "quit".
    public bool command(string line)
    {
        // Splits into at most three words, so the third keeps the rest of the line with its
        // spaces: "type T.name hello world" types "hello world". A missing word shows up later as
        // an IndexOutOfRangeException, which is caught below.
        string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return true;
        }
        try
        {
            switch (words[0])
            {
                case "quit":
                    return false;
                case "wait":
                    // Holds later commands until the frame time passes this value. At time 2.5,
                    // "wait 1" sets 3.5, and program's loop takes nothing before then.
                    waituntil = PlayerLoop.time + float.Parse(words[1], CultureInfo.InvariantCulture);
                    break;
                case "gps":
                    // The timestamp is the start wall clock plus the frame time, so each fix is
                    // stamped by the simulated clock.
                    Input.location.lastData = new LocationInfo { latitude = float.Parse(words[1], CultureInfo.InvariantCulture), longitude = float.Parse(words[2], CultureInfo.InvariantCulture), timestamp = epoch + PlayerLoop.time };
                    break;
                case "swipe":
                    // "left" moves the touch 20 units to the left; any other word moves it 20
                    // units to the right.
                    Input.touches.Add(new Touch { deltaPosition = new Vector2(words[1] == "left" ? -20 : 20, 0) });
                    break;
                case "camera":
                    WebCamTexture.show(words[1]);
                    break;
                case "tap":
                    // tap is false only when every button wired to the method is off.
                    if (tap(words[1]) == false)
                    {
                        output.WriteLine("cannot tap " + words[1] + ": the button is off");
                    }
                    break;
                case "type":
                    // The path names a field that holds either the input field itself or an object
                    // carrying one.
                    InputField field = control<InputField>(member(words[1], out _));
                    if (field.interactable == false)
                    {
                        output.WriteLine("cannot type " + words[1] + ": the field is off");
                        break;
                    }
                    // With no text given, the field is emptied.
                    field.text = words.Length > 2 ? words[2] : "";
                    break;
                case "set":
                    set(member(words[1], out _), words[2]);
                    break;
                case "show":
                    // For example, "show sliders.handle" prints the name field's text.
                    output.WriteLine(words[1] + ": " + readable(member(words[1], out _)));
                    break;
                default:
                    output.WriteLine("unknown command: " + words[0]);
                    break;
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is ArgumentException || e is FormatException || e is InvalidCastException || e is NullReferenceException || e is MissingMemberException)
        {
            // Only these exception kinds are reported, with the whole line and the message; any
            // other kind propagates out of command.
            output.WriteLine("cannot " + line + ": " + e.Message);
        }
        return true;
    }

    // "T.name" or "T#n.name": the type of script, which live one (0 if not given), and the member.
    static object target(string path, out string name)
    {
        // The last dot splits off the member, so "sliders#1.handle" gives name "handle" and kind
        // ["sliders", "1"]. A path with no dot makes Substring throw an
        // ArgumentOutOfRangeException, which command reports.
        int dot = path.LastIndexOf('.');
        name = path.Substring(dot + 1);
        string[] kind = path.Substring(0, dot).Split('#');
        // The type is looked up by its plain name in the assembly that holds sliders.
        Type type = typeof(sliders).Assembly.GetType(kind[0]) ?? throw new ArgumentException("no script " + kind[0]);
        FieldInfo field = type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
        if (field != null)
        {
            // A static field belongs to the type, so the Type itself is the owner and any #n is
            // ignored.
            return type;
        }
        // Picks the n-th live instance, 0 when no #n is given. A non-number after # throws
        // FormatException.
        int n = kind.Length > 1 ? int.Parse(kind[1]) : 0;
        return PlayerLoop.all(type)[n];
    }

    static object member(string path, out object owner)
    {
        owner = target(path, out string name);
        if (owner is Type type)
        {
            return type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }
        // Instance fields are found whether public or not. A missing one throws
        // MissingMemberException carrying the whole path.
        FieldInfo field = owner.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance) ?? throw new MissingMemberException(path);
        return field.GetValue(owner);
    }

    // A tap goes through the buttons wired to the method, as on the device: false where all of them
    // are off. A method that no button is wired to is called as it is.
    static bool tap(string path)
    {
        object owner = target(path, out string name);
        // Only public methods can be tapped.
        if (owner.GetType().GetMethod(name) == null)
        {
            throw new MissingMemberException(path);
        }
        // Finds the buttons whose click calls include this script and method name, as pdascene
        // wires them with AddListener.
        var wired = PlayerLoop.all<Button>().FindAll(b => b.onClick.calls.Contains(((Component)owner, name)));
        // With two wired buttons, one on and one off, the tap goes through; with no button wired
        // it goes through too.
        if (wired.Count > 0 && wired.TrueForAll(b => b.interactable == false))
        {
            return false;
        }
        // PlayerLoop calls the method by name on the script.
        PlayerLoop.call(owner, name);
        return true;
    }

    // The control itself, or the one on the object that a script holds.
    static T control<T>(object held)
    {
        // A field may hold the control, its GameObject or another component on that object; the
        // last two are searched with GetComponent. A null value throws NullReferenceException,
        // which command reports.
        return held is T t ? t : (held as GameObject ?? ((Component)held).gameObject).GetComponent<T>();
    }

    static void set(object held, string value)
    {
        // The first control kind found wins, checked in the order toggle, dropdown, slider,
        // scrollbar. A toggle turns on for "on" or "true" and off for any other word.
        if (control<Toggle>(held) != null)
        {
            control<Toggle>(held).isOn = value == "on" || value == "true";
        }
        else if (control<Dropdown>(held) != null)
        {
            control<Dropdown>(held).value = int.Parse(value);
        }
        else if (control<Slider>(held) != null)
        {
            control<Slider>(held).value = float.Parse(value, CultureInfo.InvariantCulture);
        }
        else
        {
            control<Scrollbar>(held).value = float.Parse(value, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Cases are tried in order, so the UI types come before Component, and string comes before
    /// IEnumerable, which would otherwise list a string char by char. Lists and GameObjects
    /// recurse.
    /// </summary>
    static string readable(object v)
    {
        switch (v)
        {
            case null:
                return "null";
            case Text t:
                return t.text;
            case InputField f:
                return f.text;
            case TextMesh m:
                return m.text;
            case Toggle t:
                return t.isOn ? "on" : "off";
            case Canvas c:
                return c.enabled ? "enabled" : "disabled";
            case CanvasGroup g:
                return "alpha " + g.alpha.ToString(CultureInfo.InvariantCulture);
            case RawImage r:
                return r.texture == null ? "no picture" : "a " + r.texture.width + "x" + r.texture.height + " picture";
            case Button b:
                return b.interactable ? "on" : "off";
            case Image i:
                return i.fillAmount.ToString(CultureInfo.InvariantCulture);
            case Slider s:
                return s.value.ToString(CultureInfo.InvariantCulture);
            case Scrollbar s:
                return s.value.ToString(CultureInfo.InvariantCulture);
            case Dropdown d:
                // A value past the options shows as "none". With options Miles and Kilometres and
                // value 1, this prints "1 (Kilometres) of [Miles, Kilometres]".
                string chosen = d.value < d.options.Count ? d.options[d.value].text : "none";
                return d.value + " (" + chosen + ") of [" + string.Join(", ", d.options.ConvertAll(o => o.text)) + "]";
            case GameObject g:
                Canvas canvas = g.GetComponent<Canvas>();
                Text text = g.GetComponentInChildren<Text>();
                LineRenderer line = g.GetComponent<LineRenderer>();
                Toggle tick = g.GetComponent<Toggle>();
                // Joins the name, canvas state, tick, the first text found on the object or its
                // children, the position and any line's points.
                return g.name + (canvas == null ? "" : " (" + readable(canvas) + ")") + (tick == null ? "" : " " + readable(tick)) + (text == null ? "" : " \"" + text.text + "\"") + " at " + g.transform.position + (line == null ? "" : ", a line through " + readable(line.positions));
            case Component c:
                return readable(c.gameObject);
            case string s:
                return s;
            case IEnumerable list:
                var items = new System.Collections.Generic.List<string>();
                foreach (object item in list)
                {
                    items.Add(readable(item));
                }
                return "[" + string.Join("; ", items) + "]";
            case IFormattable number:
                // Invariant culture keeps 0.5 as "0.5" on every machine.
                return number.ToString(null, CultureInfo.InvariantCulture);
            default:
                return v.ToString();
        }
    }
}
