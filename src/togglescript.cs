using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A checklist entry in an inventory page; its text and state are saved under keys made from the
/// entry number and the inventory index.
/// </summary>
public class togglescript : MonoBehaviour
{
    public inventorycode pullfromscript;
    public int thisnumber;
    public InputField input;
    public Text thistext;
    // Use this for initialization
    void Start()
    {
        // Expects to sit three levels under the inventory page, with a child named "horizontal"
        // holding the name field.
        input = transform.parent.parent.parent.Find("horizontal").GetComponentInChildren<InputField>();
        if (Info.hasloadedup == true)
        {
            pullfromscript = transform.parent.parent.parent.GetComponent<inventorycode>();
            thisnumber = pullfromscript.togglesininventory3;
            pullfromscript.togglesininventory3 = pullfromscript.togglesininventory3 + 1;

        }
        else
        {
            pullfromscript = transform.parent.parent.parent.GetComponent<inventorycode>();
            // On a reload the counter is read but not increased here: addtoggles raises it after
            // each entry's wait, so each entry loaded here gets its own number.
            thisnumber = pullfromscript.togglesininventory3;
            // Keys join the two numbers with a separator, so entry 1 of inventory 12 ("toggle1_12")
            // and entry 11 of inventory 2 ("toggle11_2") keep apart.
            thistext.text = PlayerPrefs.GetString("toggle" + thisnumber + "_" + pullfromscript.thisinventorynumber);
            int ison = PlayerPrefs.GetInt("toggleison" + thisnumber + "_" + pullfromscript.thisinventorynumber);
            if (ison == 1)
            {
                gameObject.GetComponent<Toggle>().isOn = true;
            }
            else
            {
                gameObject.GetComponent<Toggle>().isOn = false;
            }
            if (pullfromscript.toggletextnumber == thisnumber)
            {
                input.text = thistext.text;
            }

        }

    }

    // Update is called once per frame
    void Update()
    {
        // Only the selected entry copies live text from the shared field.
        if (pullfromscript.toggletextnumber == thisnumber)
        {
            thistext.text = input.text;
        }

        // Writes both keys every frame; the toggle's state is saved as 1 or 0.
        PlayerPrefs.SetString("toggle" + thisnumber + "_" + pullfromscript.thisinventorynumber, thistext.text);
        int ison;
        if (gameObject.GetComponent<Toggle>().isOn)
        {
            ison = 1;
        }
        else
        {
            ison = 0;
        }
        PlayerPrefs.SetInt("toggleison" + thisnumber + "_" + pullfromscript.thisinventorynumber, ison);

    }


    /// <summary>
    /// Selects this entry: its text goes into the field, and later edits in the field are written
    /// back to this entry.
    /// </summary>
    public void switchtothisone()
    {
        input.text = thistext.text;
        pullfromscript.toggletextnumber = thisnumber;
    }


}
