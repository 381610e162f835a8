using UnityEngine;
using UnityEngine.UI;

public class Connectbutton : MonoBehaviour
{
    public Text thistext;
    /// <summary>
    /// The field initializer reads the counter when the component is created, so each button takes
    /// the number current at that moment.
    /// </summary>
    public int thisbuttonnumber = PDAchat.numberofdatabuttons;
    // Start is called before the first frame update
    void Start()
    {
        // The button number must be a valid index into Info.personaltitles.
        thistext.text = Info.personaltitles[thisbuttonnumber] ;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
