/*
 * Lets the player add a new page to the main HUD and keeps the add buttons in step with the Info
 * flags. Each add method appends exactly one entry to sliders.pagenames, the mainhud's
 * listofpages, sliders.pageshowers and sliders.pageshowersv, so these lists grow together. It also
 * bumps Info.windowsopen, hides this canvas, rescales the top scrollbar and posts a notification.
 * Update must have run at least once before an add, because the add methods rescale the scrollbar
 * from the precurrent value it computes.
 */
using UnityEngine;
using UnityEngine.UI;

public class additall : MonoBehaviour {
    public GameObject inventory;
    public Canvas thiscanvas;
    public GameObject pingscanvas;
    public GameObject photos;
    public Button pings1;
    public Button databank1;
    public Button connect;
    /// <summary>
    /// Index of the page the top scrollbar points at, recomputed every frame in Update and read by
    /// the add methods.
    /// </summary>
    public float precurrent;
    public Scrollbar scrolltop;
    public Button photobutton;
    public GameObject databank;
    public GameObject connect1;
    public GameObject notificationsystem;
    public GameObject pageshower;
    public GameObject pageshowerv;
    /// <summary>
    /// Container that receives a pageshower copy for each added page.
    /// </summary>
    public GameObject parent;
    public InputField handle;
    /// <summary>
    /// Container that receives a pageshowerv copy for each added page.
    /// </summary>
    public Transform slidingareav;
    // Start is called before the first frame update
    void Start() {
        // Needs an object tagged "Notifications" that carries a Text, or every add method fails
        // when it posts its message.
        notificationsystem = GameObject.FindWithTag("Notifications");
    }

    // Update is called once per frame
    void Update() {
        // Turns the 0–1 scrollbar value into a page index, e.g. value 0.5 with 3 windows rounds
        // 1.5 to 2.
        precurrent = Mathf.Round(scrolltop.value * Info.windowsopen);
        // A true flag makes the matching add button non-interactive; a false flag enables it. The
        // databank and photo checks below follow the same rule.
        if (Info.hasping == false)
        {
            pings1.interactable = true;
        }
        else {
            pings1.interactable = false;
        }

        if (Info.hasdata == false)
        {
            databank1.interactable = true;
        }
        else
        {
            databank1.interactable = false;
        }

        if(Info.hasphoto == false)
        {
            photobutton.interactable = true;
        }
        else
        {
            photobutton.interactable = false;
        }

    }

    public void addinventory()
    {
        sliders.pagenames.Add("inventory");
        Info.windowsopen++;
        // Cleared along with disabling this canvas, so the add panel closes after every add.
        sliders.addpagesnormallyisopen = false;
        thiscanvas.enabled = false;
        // Keeps the same page index after the count grows, e.g. precurrent 2 with windowsopen now
        // 4 gives 0.5.
        if (Info.windowsopen > 0) {scrolltop.value = precurrent / Info.windowsopen;} else {scrolltop.value = 0;}

        // The HUD is looked up by tag on every call, so an object tagged "mainhud" with a sliders
        // component must exist.
        var mainhud = GameObject.FindWithTag("mainhud").GetComponent<sliders>();
        GameObject newinventory = Instantiate(inventory);
        mainhud.listofpages.Add(newinventory);
        // Inventory copies are also tracked in sliders.inventorys, which the other page types do
        // not use.
        sliders.inventorys.Add(newinventory);
        notificationsystem.GetComponent<Text>().text = "Inventory added.";
        // One indicator goes into each container for every page, matching the new listofpages
        // entry.
        sliders.pageshowers.Add(Instantiate(pageshower,parent.transform));
        sliders.pageshowersv.Add(Instantiate(pageshowerv, slidingareav));
    }

    public void addpings()
    {
        sliders.pagenames.Add("Map");
        Info.windowsopen++;
        var mainhud = GameObject.FindWithTag("mainhud").GetComponent<sliders>();
        mainhud.listofpages.Add(Instantiate(pingscanvas));
        thiscanvas.enabled = false;
        sliders.addpagesnormallyisopen = false;
        if (Info.windowsopen > 0) { scrolltop.value = precurrent / Info.windowsopen; } else { scrolltop.value = 0;}
        notificationsystem.GetComponent<Text>().text = "Map added.  All beacons still exist";
        sliders.pageshowers.Add(Instantiate(pageshower, parent.transform));
        sliders.pageshowersv.Add(Instantiate(pageshowerv, slidingareav));
    }
    public void adddatabank()
    {
        sliders.pagenames.Add("Databank");
        Info.windowsopen++;
        var mainhud = GameObject.FindWithTag("mainhud").GetComponent<sliders>();
        mainhud.listofpages.Add(Instantiate(databank));
        sliders.addpagesnormallyisopen = false;
        thiscanvas.enabled = false;
        if (Info.windowsopen > 0) { scrolltop.value = precurrent / Info.windowsopen; } else { scrolltop.value = 0; }
        notificationsystem.GetComponent<Text>().text = "Databank added.  All articles still exist";
        sliders.pageshowers.Add(Instantiate(pageshower, parent.transform));
        sliders.pageshowersv.Add(Instantiate(pageshowerv, slidingareav));
    }
    public void addphotos()
    {
        sliders.pagenames.Add("Camera");
        Info.windowsopen++;
        var mainhud = GameObject.FindWithTag("mainhud").GetComponent<sliders>();
        mainhud.listofpages.Add(Instantiate(photos));
        sliders.addpagesnormallyisopen = false;
        thiscanvas.enabled = false;
        if (Info.windowsopen > 0) { scrolltop.value = precurrent / Info.windowsopen; } else { scrolltop.value = 0; }
        notificationsystem.GetComponent<Text>().text = "Camera added.  All Photos still exist";
        sliders.pageshowers.Add(Instantiate(pageshower, parent.transform));
        sliders.pageshowersv.Add(Instantiate(pageshowerv, slidingareav));
    }
    public void addconnect()
    {
        sliders.pagenames.Add("Connect");
        Info.windowsopen++;
        var mainhud = GameObject.FindWithTag("mainhud").GetComponent<sliders>();
        mainhud.listofpages.Add(Instantiate(connect1));
        sliders.addpagesnormallyisopen = false;
        thiscanvas.enabled = false;
        scrolltop.value = precurrent / Info.windowsopen;
        notificationsystem.GetComponent<Text>().text = "Connect added.";
        sliders.pageshowers.Add(Instantiate(pageshower, parent.transform));
        sliders.pageshowersv.Add(Instantiate(pageshowerv, slidingareav));
    }
}
