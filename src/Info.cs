/*
 * Keeps state shared across scripts as static fields, so any script reads and writes a single copy
 * through the class name without holding a reference to a component instance.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Info : MonoBehaviour
{

    public static int whichphoto = 0;

    /// <summary>
    /// Inventory pages switch to their vertical layout only when this is true and the screen is in
    /// a landscape orientation.
    /// </summary>
    public static bool rotationenabled = false;

    public static int currentwindow = 0;

    /// <summary>
    /// Each inventory page raises this in Start, and takes its current value as its own save number
    /// while hasresetpages is true.
    /// </summary>
    public static int numberofinventorys = 0;

    public static bool hasloadedup = false;

    /// <summary>
    /// Inventory pages restore their saved slots only when this is 1 and hasloadedup is false.
    /// </summary>
    public static int hasloadedupbefore = 0;

    public static bool isfirstinventory = false;

    public static float windowsopen = 0;

    public static int whichbeaconnumber = 0;

    public static float photoposition = 193;

    public static int photodisplayerlength = 0;

    public static int numberofphotos = 0;

    public static bool hasping = false;

    public static bool hasdata = false;

    public static List<string> Beaconnamelist = new List<string>();
    public static List<GeoPoint> GPSlist = new List<GeoPoint>();

    public static bool hasphoto = false;

    public static WebCamTexture webcamTexture;

    public static bool hassetupcamera = false;

    public static Texture2D phototexture;

    /// <summary>
    /// Article descriptions, paired by index with personaltitles; the article code adds and removes
    /// at the same index in both lists.
    /// </summary>
    public static List<string> personal = new List<string>();

    public static string code;
    public static List<string> personaltitles = new List<string>();

    /// <summary>
    /// PDAchat sets this to true on every frame.
    /// </summary>
    public static bool hasconnect = true;

    public static bool hassetupphotos = false;
    public static bool hassetuppings = false;
    public static bool hassetupinventory = false;
    public static bool hasresetpages = true;

    public static int beacons = 0;

    public static bool isperformingfactoryreset = false;
    public static bool hassetupdatabank = false;

    public static int numberofjourneys = 0;

    public static bool setupmain = false;

    public static int beaconnumber = 0;

    public static int pageshowerposition = 0;

    public static bool isdestroyingbeacon = false;

    public static List<GameObject> beaconsfordeletion = new List<GameObject>();
    /// <summary>
    /// The number the next photo takes; photoscript sets it back to 0 before it restores the photos.
    /// </summary>
    public static int loadingupnumber = 0;
}
