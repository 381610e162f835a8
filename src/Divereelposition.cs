using UnityEngine;

/// <summary>
/// A journey marker placed on the map at pos1.
/// </summary>
public class Divereelposition : MonoBehaviour
{
    //main map is google static map
    private GoogleStaticMap mainMap;

    // latitude longitude floats for each marker
    public float lat_d;
    public float lon_d;

    // location of the red marker
    public GeoPoint pos1 = new GeoPoint();
    // Use this for initialization
    void Start()
    {   // if we've loaded up before
        // Markers restored by pings.addbeacons set their position themselves right after
        // Instantiate.
        if (Info.hasloadedup == true)
        {
            // set the lat and lon from the gps location
            pos1.setLatLon_deg(Input.location.lastData.latitude, Input.location.lastData.longitude);
            setPositionOnMap(pos1);
        }
    }
    public void setPositionOnMap()
    {
        // get the position on the map
        Vector2 mainPos = Singleton<GameManager>.Instance.getMainMapMap().getPositionOnMap(pos1);
        // transform the red marker = the pos x to the y
        transform.position = new Vector3(mainPos.x, transform.position.y, mainPos.y);
    }
    // public void pass through the geopoint
    public void setPositionOnMap(GeoPoint pos)
    {
        // pos1 is the location
        pos1 = pos;
        // load the position
        setPositionOnMap();
    }
}
