using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One marked location. thisnumber is its index in Info.beaconsfordeletion, Beaconnamelist and
/// GPSlist, and its PlayerPrefs key suffix.
/// </summary>
public class beacon : MonoBehaviour
{
    private int thisnumber; // a value from the objectposition script
    public TextMesh thistext; // the textmesh of the 3d prefabe
    public GameObject thisinput; // the input of the script
    // Use this for initialization
    public GameObject camera1; // the map camera
    public Canvas canvas;
    void Start()
    {
        thisnumber = gameObject.GetComponent<ObjectPosition>().beaconnumber; // the beacon number
        // Names are appended in creation order, so a beacon's position in Beaconnamelist matches
        // its place in beaconsfordeletion.
        Info.Beaconnamelist.Add(thistext.text); // add the text of the beacon to the list of beacon names
        camera1 = GameObject.FindWithTag("camyeah"); // find the camera with the tag cam yeah
        Info.beaconnumber += 1; // add 1 to the beacon number
        canvas.worldCamera = camera1.GetComponent<Camera>(); // the canvas uses the map camera
        // Only during the startup restore in pings is the name loaded from PlayerPrefs. New
        // beacons keep the prefab text.
        if (Info.hassetuppings == false) // if pings went down due to a crash e.g the game having been i.e turned off
        {
            thistext.text = PlayerPrefs.GetString("beaconname" + thisnumber); // get the text of the beacon as the playerprefs 
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (GameObject.FindWithTag("0220") != null) // if theres a gameobject in tag 0220 = // bg
        {
            // the beacon input name
            thisinput = GameObject.FindWithTag("beaconinput");
            thisnumber = gameObject.GetComponent<ObjectPosition>().beaconnumber; // get the beacon number
                                                                              // if the gameobject we have isn't on the map and beaconnumber is deleted, thenn
                                                                              // destroy beacon
            if (gameObject.tag != "ObjectOnMap" && Info.isdestroyingbeacon == true && thisnumber == Info.beaconnumber)
            {
                // destory the player prefs
                PlayerPrefs.DeleteKey("beacon1" + thisnumber);
                PlayerPrefs.DeleteKey("beacon2" + thisnumber);
                PlayerPrefs.DeleteKey("beaconname" + thisnumber);
                // destroy the things in all the lists above by position
                Info.beaconsfordeletion.RemoveAt(thisnumber);
                Info.Beaconnamelist.RemoveAt(thisnumber);
                Info.GPSlist.RemoveAt(thisnumber);
                // the beacons after it move down one place now, before they save this frame
                for (int i = thisnumber; i < Info.beaconsfordeletion.Count; i++)
                {
                    Info.beaconsfordeletion[i].GetComponent<ObjectPosition>().beaconnumber = i;
                }
                // we are not destroying the beacon
                Info.isdestroyingbeacon = false;
                Info.beacons -= 1; // decrement beacon count
                // Resetting the selection and the flag stops another beacon from matching the same
                // request.
                Info.beaconnumber = -10; // beacon number is negative again
                Destroy(gameObject); // destroy the beacon
                // its place in the lists is gone, so nothing more is saved for it
                return;
            }
            // The selected beacon mirrors the name input as the user types.
            if (Info.beaconnumber == thisnumber && thisinput != null) // if there is an input that is not null
            {
                // the textmesh = input text
                thistext.text = thisinput.GetComponent<InputField>().text;
            }
        }
        PlayerPrefs.SetString("beaconname" + thisnumber, thistext.text); // set the beacon name to playerprefs
        Info.Beaconnamelist[thisnumber] = thistext.text; // set from the list to the text
    }

    /// <summary>
    /// Selecting this beacon makes Update copy the input into it. The input is prefilled with the
    /// current name first.
    /// </summary>
    public void onclicked()
    {
        // the beaconnumber is this
        Info.beaconnumber = thisnumber;
        // the input text is this
        thisinput.GetComponent<InputField>().text = thistext.text;
    }
}
