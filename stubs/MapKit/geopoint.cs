// A stand-in for the outside map kit's GeoPoint: a latitude and longitude in degrees.
public class GeoPoint
{
    public float lat_d;
    public float lon_d;

    public GeoPoint()
    {
    }

    public GeoPoint(float lat, float lon)
    {
        setLatLon_deg(lat, lon);
    }

    public void setLatLon_deg(float lat, float lon)
    {
        lat_d = lat;
        lon_d = lon;
    }
}
