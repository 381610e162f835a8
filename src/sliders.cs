/*
 * Runs a paged, handheld-style HUD in which each page is a prefab with its own Canvas, shown with
 * tab objects in a landscape row and a portrait column. Start rebuilds the pages from PlayerPrefs,
 * or on first run adopts the four scene pages and adds default tabs and names. Each frame, Update
 * does several jobs: it syncs the portrait and landscape copies of the HUD, reads swipes, lays out
 * and labels the tabs, saves every page's type and name, shows the page picked by the scrollbar,
 * and refreshes the battery and network bars. Button handlers toggle the add-page HUD, delete the
 * current page, collect a five-digit code and run a factory reset. State is shared through four
 * parallel lists and through Info.windowsopen (page count minus one) and Info.currentwindow.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class sliders : MonoBehaviour
{
    public GoogleStaticMap map1;
    public Image loadingbar;
    public Image loadingbar_vertical;
    public Image wifibar;
    public Image wifibar_vertical;


    /// <summary>
    /// Points at the scrollbar for the current orientation. Update swaps it each frame and copies
    /// its value to the other scrollbar, so the page position survives a rotation.
    /// </summary>
    public Scrollbar scrolltop;
    public Scrollbar scrolltop_horizontal;
    public Scrollbar scrolltop_vertical;
    public Text codetext;
    public Text codetext_vertical;
    public GameObject pageshowerv;
    /// <summary>
    /// pagenames, pageshowers, pageshowersv and listofpages are parallel: index i holds page i's
    /// name, landscape tab, portrait tab and page object. Update reads Info.windowsopen + 1 entries
    /// from each, so every add or remove must touch all four at the same index.
    /// </summary>
    public static List<string> pagenames = new List<string>();
    public GameObject inventory;
    public static List<GameObject> pageshowers = new List<GameObject>();
    public static List<GameObject> pageshowersv = new List<GameObject>();
    public GameObject databank;
    public GameObject pings;
    public GameObject photos;
    public GameObject connect;
    public Canvas mainhud;
    public Canvas addhud;
    public Canvas bootupcanvas;
    public GameObject beacon;
    public GameObject addpagesifnonescreen;
    public CanvasGroup addifnonev;
    public GameObject pages;
    public CanvasGroup factoryresetimage;
    public Text notificationsystem;
    public Text Notification_vertical;
    /// <summary>
    /// isswiping blocks further page steps until timeafterswipe reaches half a second, so one long
    /// swipe moves one page rather than one page per frame.
    /// </summary>
    bool isswiping = false;
    float timeafterswipe = 0;
    /// <summary>
    /// Holds inventory pages only, in page order. Update writes each one's index here into its
    /// thisinventorynumber, which togglescript uses in its save keys.
    /// </summary>
    public static List<GameObject> inventorys = new List<GameObject>();
    public List<GameObject> listofpages = new List<GameObject>();
    public Text pageshower;
    public static bool addpagesnormallyisopen = false;
    public static int numberofpageshowers = 0;
    public RectTransform pagescroller;
    /// <summary>
    /// The page-name field for the current orientation, swapped each frame like scrolltop.
    /// </summary>
    public InputField handle;
    /// <summary>
    /// While true, Update copies the name field into the current page's name every frame;
    /// pagechange clears it during a page switch.
    /// </summary>
    public bool haspagechanged = false;
    public CanvasGroup HUD_vertical;
    public CanvasGroup HUD_horizontal;
    public Transform slidingareav;
    public InputField handle_v;
    public InputField handle_h;
    void Start()
    {
        // On a later launch the pages are rebuilt from PlayerPrefs; windowsopen is the page count
        // minus one, hence the + 1 in both loop bounds.
        if (Info.hasloadedupbefore == 1)
        {
            Info.hasresetpages = false;
            for (int g = 0; g < Info.windowsopen + 1f; g++)
            {
                pagenames.Add(PlayerPrefs.GetString("pagename" + g));
            }

            if (pagenames.Count > 0)
            {
                handle.text = pagenames[0];
            }
            // The four pages placed in the scene are discarded so the saved pages replace them;
            // hasresetpages is false while this happens.
            Destroy(listofpages[0]);
            Destroy(listofpages[1]);
            Destroy(listofpages[2]);
            Destroy(listofpages[3]);
            listofpages.Clear();
            Info.hasresetpages = true;
            for (int i = 0; i < Info.windowsopen + 1f; i++)
            {
                string page = "Page" + i;
                // The stored value is the first nine characters of a page object's name, as saved
                // by Update, so these five strings are the page types recognised here; a value
                // matching none of them adds no page and no tabs.
                if (PlayerPrefs.GetString(page) == "inventory")
                {
                    GameObject newinventory = Instantiate(inventory);
                    listofpages.Add(newinventory);
                    inventorys.Add(newinventory);
                    pageshowers.Add(Instantiate(pages, pagescroller.transform));
                    pageshowersv.Add(Instantiate(pageshowerv, slidingareav));
                    
                }
                else if (PlayerPrefs.GetString(page) == "databanks")
                {
                    listofpages.Add(Instantiate(databank));
                    pageshowers.Add(Instantiate(pages, pagescroller.transform));
                    pageshowersv.Add(Instantiate(pageshowerv, slidingareav));
                }
                else if (PlayerPrefs.GetString(page) == "pingsmaps")
                {
                    listofpages.Add(Instantiate(pings));
                    pageshowers.Add(Instantiate(pages, pagescroller.transform));
                    pageshowersv.Add(Instantiate(pageshowerv, slidingareav));
                }
                else if (PlayerPrefs.GetString(page) == "phototab1")
                {
                    listofpages.Add(Instantiate(photos));
                    pageshowers.Add(Instantiate(pages, pagescroller.transform));
                    pageshowersv.Add(Instantiate(pageshowerv, slidingareav));
                }
                else if (PlayerPrefs.GetString(page) == "PDAconnec")
                {
                    listofpages.Add(Instantiate(connect));
                    pageshowers.Add(Instantiate(pages, pagescroller.transform));
                    pageshowersv.Add(Instantiate(pageshowerv, slidingareav));
                }

            }
        }
        else
        {
            // The first-run path adds tabs and default names; the page objects are the ones
            // already in listofpages, and the first one is the default inventory.
            inventorys.Add(listofpages[0]);
            pageshowers.Add(Instantiate(pages, pagescroller.transform));
            pageshowers.Add(Instantiate(pages, pagescroller.transform));
            pageshowers.Add(Instantiate(pages, pagescroller.transform));
            pageshowers.Add(Instantiate(pages, pagescroller.transform));
            pageshowersv.Add(Instantiate(pageshowerv, slidingareav));
            pageshowersv.Add(Instantiate(pageshowerv, slidingareav));
            pageshowersv.Add(Instantiate(pageshowerv, slidingareav));
            pageshowersv.Add(Instantiate(pageshowerv, slidingareav));
            pagenames.Add("inventory");
            pagenames.Add("map");
            pagenames.Add("databank");
            pagenames.Add("camera");
        }
        

        // Marks that the page, tab and name lists have been built.
        Info.setupmain = true;
    }

    // Update is called once per frame
    void Update()
    {
        // The portrait copies of the add-page screen, notification and bars mirror their landscape
        // originals. The bars are only set later in this method, so the portrait copies show last
        // frame's values.
        addifnonev.alpha = addpagesifnonescreen.GetComponent<CanvasGroup>().alpha;
        addifnonev.blocksRaycasts = addpagesifnonescreen.GetComponent<CanvasGroup>().blocksRaycasts;
        Notification_vertical.text = notificationsystem.text;

       

        loadingbar_vertical.fillAmount = loadingbar.fillAmount;
        wifibar_vertical.fillAmount = wifibar.fillAmount;


        // Portrait layout is used only when rotation is enabled; otherwise every orientation uses
        // the landscape HUD, and swipes are read only in that branch.
        if (Screen.orientation == ScreenOrientation.Portrait && Info.rotationenabled || Screen.orientation == ScreenOrientation.PortraitUpsideDown && Info.rotationenabled)
        {


            HUD_vertical.alpha = 1;
            HUD_vertical.blocksRaycasts = true;
            scrolltop = scrolltop_vertical;
            // Taking the portrait scrollbar and pushing its value to the landscape one keeps both
            // on the same page.
            scrolltop_horizontal.value = scrolltop.value;
            HUD_horizontal.alpha = 0;
            HUD_horizontal.blocksRaycasts = false;
            handle = handle_v;
            handle_h.text = handle.text;
        }
        else
        {
            if (Input.touchCount > 0)
            {
                if (Input.GetTouch(0).deltaPosition.x > 13f)
                {
                    // A swipe needs more than 13 units of horizontal motion in one frame with
                    // almost no vertical motion: the right swipe allows 1.5 units of drift, the
                    // left swipe only 1.
                    if (Input.GetTouch(0).deltaPosition.y < 1.5f && Input.GetTouch(0).deltaPosition.y > -1.5f)
                    {

                        if (!isswiping)
                        {
                            Debug.Log("user is swiping to the right");
                            isswiping = true;
                            // Steps to the previous page. With windowsopen 3 and value 0.667,
                            // round(2.0 - 1) = 1, so the value becomes 1/3.
                            float page = Mathf.RoundToInt(((scrolltop.value * Info.windowsopen) - 1f));
                            scrolltop.value = page / Info.windowsopen;
                        }
                    }
                }
                if (Input.GetTouch(0).deltaPosition.x < -13f)
                {
                    if (Input.GetTouch(0).deltaPosition.y < 1f && Input.GetTouch(0).deltaPosition.y > -1f)
                    {
                        if (!isswiping)
                        {
                            Debug.Log("user is swiping to the left");
                            isswiping = true;
                            // Steps to the next page. With windowsopen 3 and value 0.333,
                            // round(1.0 + 1) = 2, giving 0.667.
                            float page = Mathf.RoundToInt(((scrolltop.value * Info.windowsopen) + 1f));
                            scrolltop.value = page / Info.windowsopen;
                        }
                    }
                }

            }
            handle = handle_h;
            handle_v.text = handle.text;
            scrolltop = scrolltop_horizontal;
            scrolltop_vertical.value = scrolltop.value;
            HUD_vertical.alpha = 0;
            HUD_horizontal.alpha = 1;
            HUD_horizontal.blocksRaycasts = true;
            HUD_vertical.blocksRaycasts = false;
            

        }


        // Renumbering every frame keeps each inventory's number equal to its index here after one
        // is removed, which deletepages relies on for RemoveAt.
        for(int p = 0; p < inventorys.Count; p++)
        {
            inventorys[p].GetComponent<inventorycode>().thisinventorynumber = p;
        }
        

            

        for (int i = 0; i < Info.windowsopen + 1; i++)
        {
            // Tab length follows the scrollbar handle size and shrinks slightly as pages are
            // added. With windowsopen 3 and size 0.25, tabs are 1200 * 0.25 / 1.02 ≈ 294 wide and
            // 1600 * 0.25 / 1.02 ≈ 392 tall.
            pageshowers[i].GetComponent<RectTransform>().sizeDelta = new Vector2((1200 * scrolltop.size) / (1.02f + (((Info.windowsopen - 3f) / 100f) * .65f)), 70);
            pageshowersv[i].GetComponent<RectTransform>().sizeDelta = new Vector2(70, (1600 * scrolltop.size) / (1.02f + (((Info.windowsopen - 3f) / 100f) * .65f)));
            if (i > 0)
            {
                // Each tab sits one tab length plus a 6-unit gap beyond the previous tab, so tabs
                // must be placed in order. Tab 0 sits at 294 / 2 - 7 ≈ 140, so tab 1 lands at
                // about 440.
                pageshowers[i].GetComponent<RectTransform>().anchoredPosition = new Vector2(pageshowers[i].GetComponent<RectTransform>().sizeDelta.x + 6f + pageshowers[i - 1].GetComponent<RectTransform>().anchoredPosition.x, 0);
                pageshowersv[i].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, pageshowersv[i].GetComponent<RectTransform>().sizeDelta.y + 6f + pageshowersv[i - 1].GetComponent<RectTransform>().anchoredPosition.y);
                pageshowers[i].GetComponentInChildren<Text>().text = pagenames[i];
                // Portrait tabs take names in reverse: with four pages, tab 0 shows name 3 and tab
                // 3 shows name 0.
                pageshowersv[i].GetComponentInChildren<Text>().text = pagenames[pageshowersv.Count - i - 1];
            }
            else
            {
                pageshowers[i].GetComponent<RectTransform>().anchoredPosition = new Vector2((pageshowers[i].GetComponent<RectTransform>().sizeDelta.x / 2f) - 7, 0);
                pageshowersv[i].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, (pageshowersv[i].GetComponent<RectTransform>().sizeDelta.y / 2f) - 7);
                pageshowers[i].GetComponentInChildren<Text>().text = pagenames[i];
                pageshowersv[i].GetComponentInChildren<Text>().text = pagenames[pageshowersv.Count - i - 1];
            }
        }

        if (isswiping)
        {
            timeafterswipe = timeafterswipe + Time.deltaTime;
            if (timeafterswipe >= .5f)
            {
                isswiping = false;
                timeafterswipe = 0f;
            }
        }

        for (int i = 0; i < Info.windowsopen + 1; i++)
        {

            string currentpage;
            string page = "Page" + i;
            string pagenamekey = "pagename" + i;
            // Every page's type and name are saved each frame. The type is the first nine
            // characters of the object's name, which Start matches on the next launch, so each
            // page object's name needs at least nine characters or Substring throws.
            currentpage = listofpages[i].name.Substring(0, 9);
            PlayerPrefs.SetString(page, currentpage);
            PlayerPrefs.SetString(pagenamekey, pagenames[i]);
        }





        PlayerPrefs.SetString("code", Info.code);
        PlayerPrefs.SetFloat("windowsopen", Info.windowsopen);
        // The page index comes from the scrollbar: windowsopen 3 and value 0.667 give page 2.
        Info.currentwindow = Mathf.RoundToInt(Info.windowsopen * scrolltop.value);

        

        // Once loaded, only the current page's canvas stays on, so listofpages must hold an entry
        // at currentwindow. Before loading, all pages are hidden; with no pages, the add-page
        // screen is shown.
        if (Info.hasloadedup == true && listofpages.Count > 0)
        {
            for (int i = 0; i < listofpages.Count; i++)
            {
                listofpages[i].GetComponent<Canvas>().enabled = false;
            }
            addpagesifnonescreen.GetComponent<CanvasGroup>().alpha = 0;
            addpagesifnonescreen.GetComponent<CanvasGroup>().blocksRaycasts = false;
            listofpages[Info.currentwindow].GetComponent<Canvas>().enabled = true;
            // The main HUD canvas is switched off and back on, so it ends every frame enabled. The
            // add HUD ends the frame enabled only while plus has left addpagesnormallyisopen true.
            mainhud.enabled = false;
            mainhud.enabled = true;

            if (addpagesnormallyisopen)
            {
                addhud.enabled = false;
                addhud.enabled = true;
            }
            else
            {
                addhud.enabled = false;
            }
        }


        else if (listofpages.Count > 0)
        {
            for (int i = 0; i < listofpages.Count; i++)
            {
                listofpages[i].GetComponent<Canvas>().enabled = false;
            }
        }
        else
        {
            addpagesifnonescreen.GetComponent<CanvasGroup>().alpha = 1;
            addpagesifnonescreen.GetComponent<CanvasGroup>().blocksRaycasts = true;
        }
        // One scrollbar step per page, e.g. 4 steps for windowsopen 3.
        scrolltop.numberOfSteps = Mathf.RoundToInt(Info.windowsopen) + 1;

        // A local network shows a full bar, carrier data a half bar, and anything else an empty
        // bar.
        if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
        {
            wifibar.fillAmount = 1;
            
        }
        else if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
        {
            wifibar.fillAmount = .5f;
            
        }
        else
        {
            wifibar.fillAmount = 0;
            
        }

        loadingbar.fillAmount = SystemInfo.batteryLevel;
        // The handle covers one page's share of the bar: windowsopen 3 gives 1 / 4 = 0.25. Zero
        // means a single page and a full handle. A negative count, reached by deleting the last
        // page, shows the add-page screen. These settings run after the ones above, so they win
        // for that screen.
        if (Info.windowsopen >= 2f)
        {
            scrolltop.size = 1f / (Info.windowsopen + 1f);
        }
        else if (Info.windowsopen == 1)
        {
            scrolltop.size = .5f;
        }
        else if (Info.windowsopen == 0f)
        {
            scrolltop.size = 1;
            addpagesifnonescreen.GetComponent<CanvasGroup>().alpha = 0;
            addpagesifnonescreen.GetComponent<CanvasGroup>().blocksRaycasts = false;
        }
        else
        {
            addpagesifnonescreen.GetComponent<CanvasGroup>().alpha = 1;
            addpagesifnonescreen.GetComponent<CanvasGroup>().blocksRaycasts = true;
        }

        if (haspagechanged)
        {
            // Writes the text being typed into the current page's name, which the tab loops
            // display and the save loop stores.
            pagenames[Info.currentwindow] = handle.text;
        }
        
    }

    /// <summary>
    /// Flips the flag that Update uses to keep the add-page HUD visible.
    /// </summary>
    public void plus()
    {
        if (!addpagesnormallyisopen)
        {
            addpagesnormallyisopen = true;
        }
        else
        {
            addpagesnormallyisopen = false;
        }
    }

    /// <summary>
    /// Removes the current page and its tabs. windowsopen goes down first, but the removals use
    /// currentwindow, which was computed before the call. The name field then waits, as after a
    /// page change, for the name of the page that is now current.
    /// </summary>
    public void deletepages()
    {
        // The name field is first set to the name at index windowsopen - 1, the page that becomes
        // last after the removal; when windowsopen is already 0, the field is left unchanged.
        if (Info.windowsopen > 0)
        {
            handle_h.text = pagenames[Mathf.RoundToInt(Info.windowsopen -1)];
            handle_v.text = pagenames[Mathf.RoundToInt(Info.windowsopen - 1)];

        }
        Info.windowsopen = Info.windowsopen - 1;
        // The page type, read from the first nine characters of its name, picks the notice. An
        // inventory is also dropped from inventorys at its thisinventorynumber, which Update keeps
        // equal to its index there.
        if (listofpages[Info.currentwindow].name.Substring(0, 9) == "inventory")
        {
            notificationsystem.text = "Inventory Deleted.";
            inventorys.RemoveAt(Mathf.RoundToInt(listofpages[Info.currentwindow].GetComponent<inventorycode>().thisinventorynumber));
        }
        else if (listofpages[Info.currentwindow].name.Substring(0, 9) == "pingsmaps")
        {
            notificationsystem.text = "Map deleted.  All Beacons are still stored.";
            Info.beaconnumber = -10;
        }
        else if (listofpages[Info.currentwindow].name.Substring(0, 9) == "databanks")
        {
            notificationsystem.text = "Databank deleted.  All databank articles are still stored";
        }
        else if (listofpages[Info.currentwindow].name.Substring(0, 9) == "phototab1")
        {
            notificationsystem.text = "Camera deleted.  All Photos are still stored";
        }
        // The tab pair, name and page are removed at the same index so the four parallel lists
        // stay aligned. Each object is destroyed before its entry is removed, while the index
        // still points at it.
        Destroy(pageshowers[Info.currentwindow]);
        pageshowers.RemoveAt(Info.currentwindow);
        Destroy(pageshowersv[Info.currentwindow]);
        pageshowersv.RemoveAt(Info.currentwindow);
        pagenames.RemoveAt(Info.currentwindow);
        Destroy(listofpages[Info.currentwindow]);
        listofpages.RemoveAt(Info.currentwindow);
        // All four page-presence flags are cleared, whatever type the deleted page was.
        Info.hasping = false;
        Info.hasdata = false;
        Info.hasphoto = false;
        Info.hasconnect = false;
        pagechange();


        


    }

    /// <summary>
    /// Shows the confirmation overlay; factoryreset and donotfactoryreset both close it.
    /// </summary>
    public void factoryresetbutton()
    {
        factoryresetimage.alpha = 1;
        factoryresetimage.blocksRaycasts = true;
    }

    public void key1()
    {
        // Each of key1 through key9 appends its digit only while the text generator counts fewer
        // than five characters, capping the code at five digits.
        if (codetext.cachedTextGenerator.characterCount < 5)
        {
            codetext.text = codetext.text + "1";
        }
    }

    public void key2()
    {
        if (codetext.cachedTextGenerator.characterCount < 5)
        {
            codetext.text = codetext.text + "2";
        }
    }

    public void key3()
    {
        if (codetext.cachedTextGenerator.characterCount < 5)
        {
            codetext.text = codetext.text + "3";
        }
    }

    public void key4()
    {
        if (codetext.cachedTextGenerator.characterCount < 5)
        {
            codetext.text = codetext.text + "4";
        }
    }
    public void key5()
    {
        if (codetext.cachedTextGenerator.characterCount < 5)
        {
            codetext.text = codetext.text + "5";
        }
    }

    public void key6()
    {
        if (codetext.cachedTextGenerator.characterCount < 5)
        {
            codetext.text = codetext.text + "6";
        }
    }

    public void key7()
    {
        if (codetext.cachedTextGenerator.characterCount < 5)
        {
            codetext.text = codetext.text + "7";
        }
    }

    public void key8()
    {
        if (codetext.cachedTextGenerator.characterCount < 5)
        {
            codetext.text = codetext.text + "8";
        }
    }

    public void key9()
    {
        if (codetext.cachedTextGenerator.characterCount < 5)
        {
            codetext.text = codetext.text + "9";
        }
    }


   

    public void factoryreset()
    {

        // The reset runs only when the typed digits match Info.code. The field is always
        // cleared.
        if (codetext.text == Info.code)
        {
            notificationsystem.text = "PDA reset to factory default";
            Info.hasloadedup = false;
            
            bootupcanvas.enabled = true;
            // This loop indexes pageshowers and pageshowersv with the page count, so all three
            // lists must have the same length.
            for (int i = 0; i < listofpages.Count; i++)
            {
                Destroy(listofpages[i]);
                Destroy(pageshowers[i]);
                Destroy(pageshowersv[i]);
            }
            for(int i = 0; i < Info.beaconsfordeletion.Count; i++)
            {
                Destroy(Info.beaconsfordeletion[i]);
            }
            Info.beaconsfordeletion.Clear();

            
            Info.beacons = 0;
            Info.numberofphotos = 0;
            Info.Beaconnamelist.Clear();
            Info.GPSlist.Clear();
            inventorys.Clear();
            listofpages.Clear();
            pagenames.Clear();
            pageshowers.Clear();
            pageshowersv.Clear();
            Info.personal.Clear();
            Info.personaltitles.Clear();
            // PlayerPrefs is wiped here, but Update saves the rebuilt pages, names, code and
            // windowsopen again on its next frame.
            PlayerPrefs.DeleteAll();
            Info.isperformingfactoryreset = true;
            // Rebuilds four default pages with windowsopen 3, in the order inventory, map,
            // databank, camera, so each name lines up with its page. Unlike Start, the landscape
            // tabs are parented to the name field's grandparent.
            Info.windowsopen = 3;
            
            Info.numberofinventorys = 1;
            // Setting this to 0 sends the next Start down the first-run path.
            Info.hasloadedupbefore = 0;
            pagenames.Add("Inventory");
            pagenames.Add("Map");
            pagenames.Add("Databank");
            pagenames.Add("Camera");
            GameObject newinventory = Instantiate(inventory);
            listofpages.Add(newinventory);
            inventorys.Add(newinventory);
            listofpages.Add(Instantiate(pings));
            listofpages.Add(Instantiate(databank));
            listofpages.Add(Instantiate(photos));
            pageshowers.Add(Instantiate(pages, handle.transform.parent.parent));
            pageshowers.Add(Instantiate(pages, handle.transform.parent.parent));
            pageshowers.Add(Instantiate(pages, handle.transform.parent.parent));
            pageshowers.Add(Instantiate(pages, handle.transform.parent.parent));
            pageshowersv.Add(Instantiate(pageshowerv, slidingareav));
            pageshowersv.Add(Instantiate(pageshowerv, slidingareav));
            pageshowersv.Add(Instantiate(pageshowerv, slidingareav));
            pageshowersv.Add(Instantiate(pageshowerv, slidingareav));
            factoryresetimage.alpha = 0;
            factoryresetimage.blocksRaycasts = false;

        }
        codetext.text = string.Empty;

    }

    /// <summary>
    /// Closes the overlay but keeps any digits already typed.
    /// </summary>
    public void donotfactoryreset()
    {
        factoryresetimage.alpha = 0;
        factoryresetimage.blocksRaycasts = false;
    }

    public void pagechange()
    {
        // Clearing the flag first stops Update from writing the old field text into the newly
        // current page's name during the wait.
        haspagechanged = false;
        StartCoroutine(onpagechange());
    }

    public IEnumerator onpagechange()
    {
        // After 0.3 s, by which time Update has recomputed currentwindow from the scrollbar, the
        // field loads that page's name and name editing resumes.
        yield return new WaitForSeconds(.3f);
        // with no page left there is no name to show or change
        if (pagenames.Count > 0)
        {
            handle.text = pagenames[Info.currentwindow];
            haspagechanged = true;
        }
        yield break;

    }

   
}
