using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Runs the map screen: beacons, recorded journeys, the distance readout, and the
/// portrait/landscape copies of each control.
/// </summary>
public class pings : MonoBehaviour
{
    public static int loadingupnumber = -1;
    // load up number is -1
    private bool isdoingjourney; // is doing journey flag
    public GameObject beacon; // beacon game object is the 3d prefab for the map
    // the geopoints are the list of places (i.e beacons)
    public GameObject youinmap; // this is in the map showing the user
    public GameObject mapcamera; // map camera must be the realistic map, 
    public List<GameObject> listforjourney = new List<GameObject>();
    // lists for the journey
    public List<GeoPoint> listofplaces = new List<GeoPoint>();
    public GameObject divereel; // the markers on the map
    public GameObject notification; // notification
    public Slider zoom;     // zoom is the height of the camera on the y axis
    public Slider zoom_vertical; // camera for vertical

    public Text beacontext; // the text for the beacons in gms
    public Text beacontext_vertical; // vertical
    public RectTransform beacontextimage; // image for the text
    public RectTransform beacontextimage_vertical; // for the vertical image
    public Dropdown fromdrop; // dropdown is hte item selected from the viewable drop down box
    public Dropdown todrop;
    public Dropdown measurement;

    public Dropdown fromdrop_v; // v for vertical
    public Dropdown todrop_v;
    public Dropdown measurement_v;

    public Dropdown fromdrop_h; // h for horizontal
    public Dropdown todrop_h;
    public Dropdown measurement_h;

    public CanvasGroup this_vertical; // vertical canvasgroup
    public CanvasGroup this_horizontal; // horizotnal cg
    // measurement is in km, miles, metres, and feet

    public Text distancetext; // text for the distance
    public Text distancetext_vertical;
    public double timetilldrop; // time before dropping the marker
    public float timetillrecord;

    public float heading; // headding is the direction that the user is pointing towards
    public GameObject journeyline; // the line for the journey
    public GameObject linerender; // linerender is the line for that journey
    public CanvasGroup journeyend;  // turn off and on canvasgroup
    public CanvasGroup journeyend_horizontal;
    public CanvasGroup journeyend_vertical;

    public InputField input_horizontal; // input for the text nam of the gms
    public InputField input_vertical;

    // Use this for initialization
    void Start()
    {
        notification = GameObject.FindWithTag("Notifications"); // notificaion tag set
        mapcamera = GameObject.FindWithTag("camyeah"); // map camera tag where we stored the 2d image of the map

        // Saved beacons and journeys are restored only once per launch. Beacons created meanwhile
        // read their names from PlayerPrefs while hassetuppings is still false.
        if (Info.hassetuppings == false && Info.hasloadedupbefore == 1)
        {
            // if we haven't setup pings (meaning that we just restarted) the game and have loaded up before
            // get the beacon number and the number of journeys from playerprefs
            Info.beacons = PlayerPrefs.GetInt("beaconsnumber");
            Info.numberofjourneys = PlayerPrefs.GetInt("numberofjourneys");
            // hassetuppings becomes true only when the coroutine finishes.
            StartCoroutine(addbeacons());
        }
        else
        {
            // otherwise there is nothing to load, so pings are set up
            Info.hassetuppings = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        beacontext_vertical.text = beacontext.text; // set both text the same
        distancetext_vertical.text = distancetext.text; // for distance
        beacontextimage_vertical.sizeDelta = beacontextimage.sizeDelta;
        // size deltas the same
        // if orientation is portrait
        if (Screen.orientation == ScreenOrientation.Portrait && Info.rotationenabled == true || Screen.orientation == ScreenOrientation.PortraitUpsideDown && Info.rotationenabled == true)
        {   // set joruney end to verticaal
            // The working references (journeyend, measurement, fromdrop, todrop) point at the
            // visible layout's controls, so the rest of Update and haversine use what the user
            // sees.
            journeyend = journeyend_vertical;
            // turn on all the canvases for vertical
            this_vertical.alpha = 1f;
            this_vertical.blocksRaycasts = true;
            // turn off all the canvases for horizontal
            this_horizontal.alpha = 0f;
            this_horizontal.blocksRaycasts = false;


            /// syncronise the values so when switched to the preferred method the values are not changed
            // zoom is equal to zoom vertical
            zoom.value = zoom_vertical.value;
            measurement = measurement_v;
            // from drop is from drop vertical, todrop is vertical and so on
            fromdrop = fromdrop_v;
            todrop = todrop_v;
            // set the horizontal ones equal to both the same since we've switched
            todrop_h.value = todrop.value;
            fromdrop_h.value = fromdrop.value;
            measurement_h.value = measurement.value;
            // the input were saying for distance
            input_horizontal.text = input_vertical.text;

            // the camera position changes as the zoom value
            mapcamera.transform.position = new Vector3(mapcamera.transform.position.x, zoom_vertical.value + 20f, mapcamera.transform.position.z);
        }
        else // if were in horizontal mode
        {
            // same as the vertical ones but now the horizontal ones are different
            input_vertical.text = input_horizontal.text;
            measurement = measurement_h;
            fromdrop = fromdrop_h;
            todrop = todrop_h;
            todrop_v.value = todrop.value;
            fromdrop_v.value = fromdrop.value;
            measurement_v.value = measurement_h.value;
            journeyend = journeyend_horizontal;
            this_vertical.alpha = 0f;
            this_vertical.blocksRaycasts = false;
            this_horizontal.alpha = 1f;
            this_horizontal.blocksRaycasts = true;
            zoom_vertical.value = zoom.value;
            mapcamera.transform.position = new Vector3(mapcamera.transform.position.x, zoom.value + 20f, mapcamera.transform.position.z);
        }
        // if the user is doing a journey
        if (isdoingjourney == true)
        {
            // if the timestamp is greater than when we last checked + 5 seconds
            // then add to the list of markers
            if (Input.location.lastData.timestamp > timetilldrop + 5)
            {
                // and add to list the thing and reset the timetilldrop to the timestamp
                listforjourney.Add(Instantiate(divereel));
                timetilldrop = Input.location.lastData.timestamp;
            }
            // set up the linerenderers position count to be the same as the list
            journeyline.GetComponent<LineRenderer>().positionCount = listforjourney.Count;
            for (int i = 0; i < listforjourney.Count; i++)
            {
                // load into the array the transform positions in the list as worldspace
                journeyline.GetComponent<LineRenderer>().SetPosition(i, listforjourney[i].transform.position);
            }
        }
        // clear the list of geopoints
        listofplaces.Clear();
        for (int i = 0; i < Info.GPSlist.Count; i++)
        {
            // for the amount of beacons we have, add to the listofplaces the gps position 
            // and setup the beacondeletion numbers as their positions in the list
            listofplaces.Add(Info.GPSlist[i]);
            // Beacons are renumbered to their list index every frame. beacon.cs uses that number
            // as a list index and a PlayerPrefs key suffix.
            Info.beaconsfordeletion[i].GetComponent<ObjectPosition>().beaconnumber = i;
        }
        // add the gps location as the current position in the gameplace
        listofplaces.Add(new GeoPoint(Input.location.lastData.latitude, Input.location.lastData.longitude));
        // calculate the distance
        distancetext.text = haversine().ToString();
        // save the number of beacons to playerprefs
        PlayerPrefs.SetInt("beaconsnumber", Info.beacons);
        // create a new list of strings called list
        List<string> list = new List<string>();
        // add a new option to the list called current position
        list.Add("Current position");
        // clear both dropdowns
        fromdrop.ClearOptions();
        todrop.ClearOptions();
        // make the dropdowns' options the list of beacon names
        fromdrop.AddOptions(Info.Beaconnamelist);
        todrop.AddOptions(Info.Beaconnamelist);

        // aswell as the current position
        fromdrop.AddOptions(list);
        todrop.AddOptions(list);

        // beacontext is set to empty, then filled for each beacon
        beacontext.text = "";
        for (int i = 0; i < Info.GPSlist.Count; i++)
        {
            // for the amount of beacons, the beacon text gets the program's added text
            beacontext.text += "Beacon " + Info.Beaconnamelist[i] + " at: " + Info.GPSlist[i].lat_d + ", " + Info.GPSlist[i].lon_d + ".\n";
        }
        // the beacont test gets the added text of a new position e.g the current positionm of the gps location
        beacontext.text += "Current position: " + Input.location.lastData.latitude + ", " + Input.location.lastData.longitude + "\n";
        // the beacertext image is set up ot be thier line counter (so if they have 2 lines of text, it will be 27 * 2 e.g 54) and of 260 width
        beacontextimage.sizeDelta = new Vector2(260, beacontext.cachedTextGenerator.lineCount * 27);
        youinmap = GameObject.FindWithTag("ObjectOnMap"); // object on map is the same tag of this
        Info.hasping = true; // hasping is true
    }

    public void markonmap()
    {
        // mark a beacon on the map

        // adding the information on position to the beaconsfordeletion list
        Info.beaconsfordeletion.Add(Instantiate(this.beacon));
        // Any negative value matches no beacon index, so nothing is selected. Each new beacon's
        // Start adds 1, which stays negative.
        Info.beaconnumber = -10; // beacon number is just negative mumber

        Info.beacons += 1;
        notification.GetComponent<Text>().text = "Added Beacon at current position"; // notification shown

    }
    public void deletebeacon()
    {
        // this is a boolean used in beacon script to destroy beacon
        Info.isdestroyingbeacon = true;
    }
    IEnumerator addbeacons()
    {
        // Beacons are created one at a time, 0.1 s apart. Each one's Start appends its name to
        // Info.Beaconnamelist.
        yield return new WaitForSeconds(1); // wait for a second
        for (int i = 0; i < Info.beacons; i++)
        {
            // for the amount of beacons
            Info.beaconsfordeletion.Add(Instantiate(this.beacon)); // add the beacon to the list
            yield return new WaitForSeconds(0.1f);
        }
        for (int i = 0; i < Info.numberofjourneys; i++)
        {
            // for the amount of journeys
            // get the lengthrof the journey from the player prefs
            int journeylength = PlayerPrefs.GetInt("journeylength" + i);
            // instanstitate a linerenderer
            journeyline = Instantiate(linerender);
            for (int j = 0; j < journeylength; j++)
            {
                // for the length of the journey
                // instatiate a divereel ( the red thingy on map)
                GameObject markericon = Instantiate(divereel);
                // get the position from the player prefs given what instance it is (j) and the journey number (i) 
                markericon.GetComponent<Divereelposition>().pos1.setLatLon_deg(PlayerPrefs.GetFloat("journeywaypoint1" + j + "_" + i), PlayerPrefs.GetFloat("journeywaypoint2" + j + "_" + i));
                // pass this back into the setposition on map
                markericon.GetComponent<Divereelposition>().setPositionOnMap(markericon.GetComponent<Divereelposition>().pos1);
                // add the markers to the list for journey
                listforjourney.Add(markericon);
            }
            // for the length of the journey, set the counter to be this
            // set position of line to the list for journey given's it's transform
            journeyline.GetComponent<LineRenderer>().positionCount = listforjourney.Count;
            for (int j = 0; j < listforjourney.Count; j++)
            {
                // for the amount of markers in the list
                journeyline.GetComponent<LineRenderer>().SetPosition(j, listforjourney[j].transform.position);
            }
            // clear the list
            listforjourney.Clear();
        }
        Info.hassetuppings = true;
        StopCoroutine(addbeacons());
    }
    /// <summary>
    /// The first press starts recording. The next press stops it and shows the save/delete/continue
    /// panel.
    /// </summary>
    public void startjourney()
    {
        // called when the begin journey button has been clicked
        if (isdoingjourney == false)
        {
            // if not doing journey currently then we are now
            // add to the list the marker
            listforjourney.Add(Instantiate(divereel));
            // instatiate the line and set the time to be the whatever time it is on the lastdata of the gps
            journeyline = Instantiate(linerender);
            // Sets the baseline, so the next marker drops 5 seconds of GPS time later.
            timetilldrop = Input.location.lastData.timestamp;
            // doingjourney is now 
            isdoingjourney = true;
        }
        else
        {
            // otherwise
            // doingjourney is not true
            isdoingjourney = false;
            // and let them see the canvas group that allows them to save/delete or continue their journey
            journeyend.alpha = 1;
            journeyend.blocksRaycasts = true;
        }

    }

    /// <summary>
    /// Great-circle distance between the two dropdown selections in the unit picked by measurement.
    /// Index 1, or any index not listed below, keeps 6371 (kilometres).
    /// </summary>
    public float haversine()
    {
        // assume earths radius is a circle
        float r = 6371;
        // if measurement value is 0 (custom pre-defined in dropdown)
        // then change the earths radius from km to miles
        if (measurement.value == 0)
        {
            r = 3959; // miles
        }
        // if measurement is equal to 2
        // then make the radius = metres
        else if (measurement.value == 2)
        {
            r = 6371000; // metres
        }
        // if the measurement is 3
        // make radius = feet
        else if (measurement.value == 3)
        {
            r = 20902231; // feet
        }

        // do stuff to find distance lol
        // haversine algorithm and pure mathematics
        float lat1 = listofplaces[fromdrop.value].lat_d * Mathf.Deg2Rad;
        float lat2 = listofplaces[todrop.value].lat_d * Mathf.Deg2Rad;
        float dlat = lat2 - lat1;
        float dlon = (listofplaces[todrop.value].lon_d - listofplaces[fromdrop.value].lon_d) * Mathf.Deg2Rad;
        float a = Mathf.Sin(dlat / 2) * Mathf.Sin(dlat / 2) + Mathf.Cos(lat1) * Mathf.Cos(lat2) * Mathf.Sin(dlon /
            2) * Mathf.Sin(dlon / 2);
        // Example: two points 1 degree apart along a meridian give c ≈ 0.01745 rad, so d ≈ 111.2
        // with r = 6371.
        float c = 2 * Mathf.Atan2(Mathf.Sqrt(a), Mathf.Sqrt(1 - a));
        float d = r * c;
        return d;
    }
    /// <summary>
    /// Removes only the unsaved journey still in listforjourney. Saved journeys are not in this
    /// list.
    /// </summary>
    public void deletejourney()
    {   // for all the things in the journey list
        for (int i = 0; i < listforjourney.Count; i++)
        {   // destroy it
            Destroy(listforjourney[i]);
        }
        // destroy the actual journeyline itself
        Destroy(journeyline);
        // clear list
        listforjourney.Clear();
        // hide the canvas group
        journeyend.alpha = 0;
        journeyend.blocksRaycasts = false;
    }

    public void continuejourney()
    {
        // the user wants to continue their journey
        // set doing journey to be true
        isdoingjourney = true;
        // hide canvas group
        journeyend.alpha = 0;
        journeyend.blocksRaycasts = false;
    }

    /// <summary>
    /// Keys use the journey number before it is incremented, so journey n's waypoints and its
    /// "journeylength" + n match what addbeacons reads. A separator keeps waypoint 1 of journey
    /// 12 and waypoint 11 of journey 2 apart. The markers and line stay in the scene.
    /// </summary>
    public void savejourney()
    {
        // hide canvas group
        journeyend.alpha = 0;
        journeyend.blocksRaycasts = false;
        for (int i = 0; i < listforjourney.Count; i++)
        {
            // for the amount of geopoints (markers) in the list of journeys
            // save to playerprefs the lattitutde and longitude given the journeynumber that we are on
            PlayerPrefs.SetFloat("journeywaypoint1" + i + "_" + Info.numberofjourneys, listforjourney[i].GetComponent<Divereelposition>().pos1.lat_d);
            PlayerPrefs.SetFloat("journeywaypoint2" + i + "_" + Info.numberofjourneys, listforjourney[i].GetComponent<Divereelposition>().pos1.lon_d);
        }
        // save the length of the list of journey to player prefs former above
        PlayerPrefs.SetInt("journeylength" + Info.numberofjourneys, listforjourney.Count);
        // clear the list
        listforjourney.Clear();
        // increment number of journeys by one and save to be able to load next time
        Info.numberofjourneys += 1;
        PlayerPrefs.SetInt("numberofjourneys", Info.numberofjourneys);
    }
}
