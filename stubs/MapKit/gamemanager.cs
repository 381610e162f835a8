// A stand-in for the outside map kit's GameManager: it holds the main map.
public class GameManager : Singleton<GameManager>
{
    public GoogleStaticMap mainMap;

    public GoogleStaticMap getMainMapMap()
    {
        return mainMap;
    }
}
