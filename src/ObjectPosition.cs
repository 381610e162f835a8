using UnityEngine;

/// <summary>
/// A beacon's place on the map. beaconnumber is its index in Info.GPSlist and
/// Info.beaconsfordeletion, and the suffix of its "beacon1" (latitude) and "beacon2" (longitude)
/// keys; pings renumbers it every frame.
/// </summary>
public class ObjectPosition : MonoBehaviour
{
    public int beaconnumber;
    // the position of the beacon
    public GeoPoint pos1 = new GeoPoint();

    // Awake runs when the beacon is created, before beacon.Start reads beaconnumber
    void Awake()
    {
        // the next place in the list
        beaconnumber = Info.GPSlist.Count;
        // while pings is restoring, the position comes from playerprefs, otherwise from the gps
        if (Info.hassetuppings == false)
        {
            pos1.setLatLon_deg(PlayerPrefs.GetFloat("beacon1" + beaconnumber), PlayerPrefs.GetFloat("beacon2" + beaconnumber));
        }
        else
        {
            pos1.setLatLon_deg(Input.location.lastData.latitude, Input.location.lastData.longitude);
        }
        Info.GPSlist.Add(pos1);
        // place the beacon on the map
        Vector2 mainPos = Singleton<GameManager>.Instance.getMainMapMap().getPositionOnMap(pos1);
        transform.position = new Vector3(mainPos.x, transform.position.y, mainPos.y);
    }

    // Update is called once per frame
    void Update()
    {
        // save the position under the current beacon number
        PlayerPrefs.SetFloat("beacon1" + beaconnumber, pos1.lat_d);
        PlayerPrefs.SetFloat("beacon2" + beaconnumber, pos1.lon_d);
    }
}
