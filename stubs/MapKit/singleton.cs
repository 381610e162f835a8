// A stand-in for the outside map kit's Singleton<T>: Instance is the one T in the scene.
using UnityEngine;

public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    public static T Instance
    {
        get { return PlayerLoop.all<T>()[0]; }
    }
}
