using UnityEngine;
using UnityEngine.UI;





/// <summary>
/// Moves this object to the first position among its siblings on start, so it is drawn behind them.
/// </summary>
public class pageshower : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        gameObject.transform.SetAsFirstSibling();
    }

    // Update is called once per frame
    void Update()
    {

    }



}
