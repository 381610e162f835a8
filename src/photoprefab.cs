using UnityEngine;
using System.IO;
using UnityEngine.UI;

/// <summary>
/// One stored photo. Its PNG file name and its PlayerPrefs caption key both end in thisnumber.
/// </summary>
public class photoprefab : MonoBehaviour
{
    public Text photoname;
    // the text of the photo
    public RawImage thisprefab;
    // the rawimage
    public Texture2D texture1;
    // texture
    public int thisnumber;
    // the number the time
    public float timetosave;
    // time between save of picture
    System.DateTime currenttime = System.DateTime.Now;
    // time now
    bool restoring;
    // made while photoscript restores the saved photos

    // Awake runs when the photo is created, before photoscript.Start has set hassetupphotos back to true
    void Awake()
    {
        restoring = Info.hassetupphotos == false;
    }

    // Use this for initialization
    void Start()
    {
        // Each instance takes the next number in creation order, which deletepicture keeps equal
        // to its place in photolist. photoscript.Update also sets thisnumber to the list index
        // every frame.
        thisnumber = Info.loadingupnumber;
        // loading up number is the number of the time
        photoname.text = currenttime.ToString();
        // photo name is the text in the middle of the picture = to time now
        Info.photoposition += 120f;
        // photoposition + 120
        Info.loadingupnumber++;
        // loading up number ++
        Info.photodisplayerlength += 163;
        // photo displayer length ( to scroll around)
        if (restoring == false) // if this photo was taken by takepicture
        {
            // create a new texture and set its colour pixels to those of the webcam feed
            texture1 = new Texture2D(Info.webcamTexture.width, Info.webcamTexture.height);
            // Copies the current webcam frame, so a new photo shows what the camera sees at the
            // moment it is created.
            texture1.SetPixels(Info.webcamTexture.GetPixels());
            texture1.Apply();
            //write all the bytes from texture1, with the path from persistent data, with Complicatedimagingfile then the number
            File.WriteAllBytes(Application.persistentDataPath + "/Complicatedimagingfile" + thisnumber, texture1.EncodeToPNG());
            // load the image into the texture
            texture1.LoadImage(File.ReadAllBytes(Application.persistentDataPath + "/Complicatedimagingfile" + thisnumber));
            // thisprefab.texture(which is the rawimage of the prefab is equal to the texture1
            thisprefab.texture = texture1;
        }
        else
        {
            // Restore: the caption comes from PlayerPrefs and the pixels from the file
            // saved under this number. File.ReadAllBytes throws if that file does not exist.
            photoname.text = PlayerPrefs.GetString("phototext" + (thisnumber)); // photoname.text - gets the text from this prefab
            // create a new texture the size of the webcam feed
            texture1 = new Texture2D(Info.webcamTexture.width, Info.webcamTexture.height);
            // load the image into the texture
            texture1.LoadImage(File.ReadAllBytes(Application.persistentDataPath + "/Complicatedimagingfile" + (thisnumber)));
            // thisprefab.texture(which is the rawimage of the prefab is equal to the texture1
            thisprefab.texture = texture1;
        }
        // Written in both branches, so the next launch finds a caption for this number.
        PlayerPrefs.SetString("phototext" + (thisnumber), photoname.text); // the text of this prefab is saved
    }

    // Update is called once per frame
    void Update()
    {
        PlayerPrefs.SetString("phototext" + (thisnumber), photoname.text); // save the text of this prefab under its current number
        // Rewrites the file about every 5 seconds. Because thisnumber follows the list index, the
        // file under the photo's current index holds its pixels after earlier photos are removed.
        if (timetosave >= 5f)           // if ttime to save is great 5 seconds
        {
            // then write the texture2d to the path with filenamed Complicatedimageingfile _ number
            File.WriteAllBytes(Application.persistentDataPath + "/Complicatedimagingfile" + (thisnumber), texture1.EncodeToPNG());
            // set this save time to zero
            timetosave = 0f;
        }
        else
        {
            // otherwise just add the frame time to the timetosave
            timetosave += Time.deltaTime;
        }
    }

    /// <summary>
    /// deletepicture uses this value as the index into photolist.
    /// </summary>
    public void onpress()
    {
        // this has been selected/pressed
        Info.whichphoto = thisnumber;
    }
}
