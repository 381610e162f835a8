// A stand-in for the outside map kit's GoogleStaticMap. Its picture comes from a web server and is
// not fetched here; it only places points: the Web Mercator position of a point relative to the
// map's centre at its zoom, in the map's world units (size units across the map's 640 pixels).
using System;
using UnityEngine;

public class GoogleStaticMap : MonoBehaviour
{
    public GeoPoint centre = new GeoPoint();
    public int zoom = 15;
    public float size = 10;

    public Vector2 getPositionOnMap(GeoPoint point)
    {
        double scale = 256 * Math.Pow(2, zoom) * size / 640;
        return new Vector2((float)((mercatorx(point) - mercatorx(centre)) * scale), (float)((mercatory(centre) - mercatory(point)) * scale));
    }

    static double mercatorx(GeoPoint p)
    {
        return (p.lon_d + 180) / 360;
    }

    static double mercatory(GeoPoint p)
    {
        double lat = p.lat_d * Math.PI / 180;
        return (1 - Math.Log(Math.Tan(lat) + 1 / Math.Cos(lat)) / Math.PI) / 2;
    }
}
