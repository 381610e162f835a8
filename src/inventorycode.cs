/*
 * Runs one inventory page of 32 text slots and a list of checkbox toggles, saved in PlayerPrefs
 * under keys ending in the page's own number. Start takes that number from the shared counter in
 * Info and, when an earlier save exists and loading has not finished, reads the slots and toggle
 * count back and rebuilds the toggles through a coroutine. Each frame Update picks the landscape
 * or portrait layout, lays out the toggles, saves every slot and the count, then copies the input
 * field into the selected slot. The goto methods select a slot; addtoggle and deletecheckbox
 * change the toggles and save the count at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class inventorycode : MonoBehaviour

{

    /// <summary>
    /// Grows by 27 for each toggle that addtoggle or addtoggles creates, so four toggles add 108.
    /// </summary>
    public int togglesininventory2;

    /// <summary>
    /// Number of checkbox toggles, saved under inventorytogglenumber plus this page's number and
    /// used to size the content area at 41 units each.
    /// </summary>
    public int togglesininventory;
    /// <summary>
    /// Counts toggles rebuilt by addtoggles, raised after each 0.15 second wait, so it trails the
    /// toggles already created.
    /// </summary>
    public int togglesininventory3;
    public Toggle backpack;
    public Toggle apps;

    /// <summary>
    /// When on, the portrait layout shows the slot editor and clears the checkbox selection each
    /// frame; when off, it shows the checkbox view and clears the slot selection.
    /// </summary>
    public Toggle switchbetween;

    public Image image;

    public Button button;

    /// <summary>
    /// Delete button for checkboxes; visible and clickable only in the portrait checkbox view.
    /// </summary>
    public CanvasGroup deletecheckboxbutton;


    public Canvas thiscanvas;

    /// <summary>
    /// Index into horizontaltoggles of the checkbox to delete, or -10 when none is selected.
    /// </summary>
    public int toggletextnumber = -10;

    public Image contentimage;

    public Image contentimagevertical;

    /// <summary>
    /// Selected slot, 1 to 32 as set by the goto methods, or -10 when no slot is being edited.
    /// </summary>
    private int currenttext = -10;

    /// <summary>
    /// Whichever input field belongs to the current layout; Update points it at the vertical or the
    /// horizontal field every frame.
    /// </summary>
    public InputField addstuff;

    public InputField addstuff_horizontal;

    public InputField addstuff_vertical;



    public Canvas inventory;

    public GameObject mainhud;

    /// <summary>
    /// Needs at least 32 entries: Start fills indexes 0 to 31 and Update writes index currenttext
    /// minus one.
    /// </summary>
    public List<Text> verticaltext = new List<Text>();
    /// <summary>
    /// One entry per created toggle, in display order; a toggle's list index is also its number and
    /// its row.
    /// </summary>
    public List<RectTransform> horizontaltoggles = new List<RectTransform>();
    public List<RectTransform> verticaltoggles = new List<RectTransform>();

    public GameObject generictoggle;

    /// <summary>
    /// Suffix of every PlayerPrefs key this page reads and writes, turned to text with ToString; 0
    /// gives keys such as slot1text0.
    /// </summary>
    public float thisinventorynumber;



    /////////////////////////////////////// SAVE SLOTS HERE

    public Text slot1;
    /// <summary>
    /// Slot texts 1 to 32 are each saved under slotNtext plus the page number and restored in
    /// Start.
    /// </summary>
    public Text slot2;
    public Text slot3;
    public Text slot4;
    public Text slot5;
    public Text slot6;
    public Text slot7;
    public Text slot8;
    public Text slot9;
    public Text slot10;
    public Text slot11;
    public Text slot12;
    public Text slot13;
    public Text slot14;
    public Text slot15;
    public Text slot16;
    public Text slot17;
    public Text slot18;
    public Text slot19;
    public Text slot20;
    public Text slot21;
    public Text slot22;
    public Text slot23;
    public Text slot24;
    public Text slot25;
    public Text slot26;
    public Text slot27;
    public Text slot28;
    public Text slot29;
    public Text slot30;
    public Text slot31;
    public Text slot32;
    /// <summary>
    /// Replaced in Start by the object tagged Notifications; addtoggle writes its message through a
    /// Text found from it.
    /// </summary>
    public GameObject notifications;



    // VERTICAL STUFF

    public CanvasGroup this_vertical;
    /// <summary>
    /// Shown only in the portrait slot editor.
    /// </summary>
    public CanvasGroup inventorygroup;
    /// <summary>
    /// Moved between two anchored positions and to the front or back of the draw order, depending
    /// on layout and mode.
    /// </summary>
    public RectTransform scrollbit;
    // Start is called before the first frame update
    void Start()
    {
        // Found by tag at start, so the scene needs an object tagged Notifications before
        // addtoggle is used.
        notifications = GameObject.FindWithTag("Notifications");
        // While hasresetpages is true, each page takes the shared counter as its number and raises
        // it, so the first page takes 0 and the counter becomes 1 before the branch below.
        if (Info.hasresetpages == true)
        {
            thisinventorynumber = Info.numberofinventorys;
            Info.numberofinventorys += 1;
        }
        if (Info.hasloadedupbefore == 1 && Info.hasloadedup == false)
        {
            // Reads with suffix thisinventorynumber, the suffix that Update, addtoggle and
            // deletecheckbox save under.
            togglesininventory = PlayerPrefs.GetInt("inventorytogglenumber" + thisinventorynumber.ToString());
            // Started before the slots are read, but it creates toggles one at a time across later
            // frames, so the toggle list is filled only after Start returns.
            StartCoroutine(addtoggles());
            slot1.text = PlayerPrefs.GetString("slot1text" + thisinventorynumber.ToString());
            slot2.text = PlayerPrefs.GetString("slot2text" + thisinventorynumber.ToString());
            slot3.text = PlayerPrefs.GetString("slot3text" + thisinventorynumber.ToString());
            slot4.text = PlayerPrefs.GetString("slot4text" + thisinventorynumber.ToString());
            slot5.text = PlayerPrefs.GetString("slot5text" + thisinventorynumber.ToString());
            slot6.text = PlayerPrefs.GetString("slot6text" + thisinventorynumber.ToString());
            slot7.text = PlayerPrefs.GetString("slot7text" + thisinventorynumber.ToString());
            slot8.text = PlayerPrefs.GetString("slot8text" + thisinventorynumber.ToString());
            slot9.text = PlayerPrefs.GetString("slot9text" + thisinventorynumber.ToString());
            slot10.text = PlayerPrefs.GetString("slot10text" + thisinventorynumber.ToString());
            slot11.text = PlayerPrefs.GetString("slot11text" + thisinventorynumber.ToString());
            slot12.text = PlayerPrefs.GetString("slot12text" + thisinventorynumber.ToString());
            slot13.text = PlayerPrefs.GetString("slot13text" + thisinventorynumber.ToString());
            slot14.text = PlayerPrefs.GetString("slot14text" + thisinventorynumber.ToString());
            slot15.text = PlayerPrefs.GetString("slot15text" + thisinventorynumber.ToString());
            slot16.text = PlayerPrefs.GetString("slot16text" + thisinventorynumber.ToString());
            slot17.text = PlayerPrefs.GetString("slot17text" + thisinventorynumber.ToString());
            slot18.text = PlayerPrefs.GetString("slot18text" + thisinventorynumber.ToString());
            slot19.text = PlayerPrefs.GetString("slot19text" + thisinventorynumber.ToString());
            slot20.text = PlayerPrefs.GetString("slot20text" + thisinventorynumber.ToString());
            slot21.text = PlayerPrefs.GetString("slot21text" + thisinventorynumber.ToString());
            slot22.text = PlayerPrefs.GetString("slot22text" + thisinventorynumber.ToString());
            slot23.text = PlayerPrefs.GetString("slot23text" + thisinventorynumber.ToString());
            slot24.text = PlayerPrefs.GetString("slot24text" + thisinventorynumber.ToString());
            slot25.text = PlayerPrefs.GetString("slot25text" + thisinventorynumber.ToString());
            slot26.text = PlayerPrefs.GetString("slot26text" + thisinventorynumber.ToString());
            slot27.text = PlayerPrefs.GetString("slot27text" + thisinventorynumber.ToString());
            slot28.text = PlayerPrefs.GetString("slot28text" + thisinventorynumber.ToString());
            slot29.text = PlayerPrefs.GetString("slot29text" + thisinventorynumber.ToString());
            slot30.text = PlayerPrefs.GetString("slot30text" + thisinventorynumber.ToString());
            slot31.text = PlayerPrefs.GetString("slot31text" + thisinventorynumber.ToString());
            slot32.text = PlayerPrefs.GetString("slot32text" + thisinventorynumber.ToString());

            // Copies each restored slot into the matching vertical text, slot1 to index 0 through
            // slot32 to index 31.
            verticaltext[0].text = (slot1.text);
            verticaltext[1].text = (slot2.text);
            verticaltext[2].text = (slot3.text);
            verticaltext[3].text = (slot4.text);
            verticaltext[4].text = (slot5.text);
            verticaltext[5].text = (slot6.text);
            verticaltext[6].text = (slot7.text);
            verticaltext[7].text = (slot8.text);
            verticaltext[8].text = (slot9.text);
            verticaltext[9].text = (slot10.text);
            verticaltext[10].text = (slot11.text);
            verticaltext[11].text = (slot12.text);
            verticaltext[12].text = (slot13.text);
            verticaltext[13].text = (slot14.text);
            verticaltext[14].text = (slot15.text);
            verticaltext[15].text = (slot16.text);
            verticaltext[16].text = (slot17.text);
            verticaltext[17].text = (slot18.text);
            verticaltext[18].text = (slot19.text);
            verticaltext[19].text = (slot20.text);
            verticaltext[20].text = (slot21.text);
            verticaltext[21].text = (slot22.text);
            verticaltext[22].text = (slot23.text);
            verticaltext[23].text = (slot24.text);
            verticaltext[24].text = (slot25.text);
            verticaltext[25].text = (slot26.text);
            verticaltext[26].text = (slot27.text);
            verticaltext[27].text = (slot28.text);
            verticaltext[28].text = (slot29.text);
            verticaltext[29].text = (slot30.text);
            verticaltext[30].text = (slot31.text);
            verticaltext[31].text = (slot32.text);
        }
        else
        {
            // Without a save to load, the number rises by one more: a first page with
            // hasresetpages true ends up with number 1 and the shared counter at 2.
            thisinventorynumber += 1;
            Info.numberofinventorys += 1;
        }
        // Start turns the backpack toggle on; in portrait, Update resets both toggles from
        // switchbetween every frame.
        backpack.isOn = true;
        apps.isOn = false;

        // Replaces any inspector value with the object tagged mainhud.
        mainhud = GameObject.FindWithTag("mainhud");
    }



    public float timetillsave = 2;
    // Update is called once per frame
    void Update()
    {
        // && binds tighter than ||, so this reads as either landscape orientation together with
        // rotationenabled; any other orientation takes the portrait branch.
        if (Screen.orientation == ScreenOrientation.LandscapeLeft && Info.rotationenabled || Screen.orientation == ScreenOrientation.LandscapeRight && Info.rotationenabled)
        {
            this_vertical.alpha = 1;
            this_vertical.blocksRaycasts = true;

            addstuff = addstuff_vertical;
            // Copies the vertical field into the horizontal one so the typed text stays when the
            // layout switches back; the portrait branch copies the other way.
            addstuff_horizontal.text = addstuff.text;

            scrollbit.anchoredPosition = new Vector2(-50, -330);
            // The last sibling is drawn on top of the other children of the same parent.
            scrollbit.transform.SetAsLastSibling();

        }
        else
        {
            if (switchbetween.isOn)
            {
                // This branch clears toggletextnumber every frame, so a checkbox cannot stay
                // selected while the slot editor is shown.
                backpack.isOn = true;
                apps.isOn = false;
                inventorygroup.alpha = 1;
                inventorygroup.blocksRaycasts = true;
                button.GetComponent<CanvasGroup>().alpha = 0;
                button.GetComponent<CanvasGroup>().blocksRaycasts = false;
                // The first sibling is drawn before, and so under, the other children of the
                // parent.
                scrollbit.transform.SetAsFirstSibling();
                toggletextnumber = -10;
                deletecheckboxbutton.alpha = 0;
                deletecheckboxbutton.blocksRaycasts = false;
            }
            else
            {
                // This branch clears currenttext every frame, so slot edits only flow from the
                // field while switchbetween is on or the screen is in landscape.
                deletecheckboxbutton.alpha = 1;
                deletecheckboxbutton.blocksRaycasts = true;
                scrollbit.transform.SetAsLastSibling();
                apps.isOn = true;
                backpack.isOn = false;
                currenttext = -10;
                inventorygroup.alpha = 0;
                inventorygroup.blocksRaycasts = false;
                button.GetComponent<CanvasGroup>().alpha = 1;
                button.GetComponent<CanvasGroup>().blocksRaycasts = true;
            }

            addstuff = addstuff_horizontal;

            addstuff_vertical.text = addstuff.text;
            this_vertical.alpha = 0;
            this_vertical.blocksRaycasts = false;
            scrollbit.anchoredPosition = new Vector2(-220, -372.5f);
        }

        // currenttext is 1 to 32 when set, or -10, so the index runs 0 to 31 and the -10 case
        // writes nothing.
        if (currenttext >= 0)
        {
            verticaltext[currenttext - 1].text = addstuff.text;
        }


        // Rows sit 40 units apart from y -230, so index 2 is at -150; thisnumber is set from the
        // index every frame, so after a deletion the later toggles take new numbers.
        for (int i = 0; i < horizontaltoggles.Count; i++)
        {

            horizontaltoggles[i].anchoredPosition = new Vector2(-350, (i * 40) - 230);
            horizontaltoggles[i].GetComponent<togglescript>().thisnumber = i;

        }

        // Every frame writes all 32 slots and the toggle count. For inventory 0, k is 0.
        float k = thisinventorynumber;

        PlayerPrefs.SetInt("inventorytogglenumber" + k.ToString(), togglesininventory);
        PlayerPrefs.SetString("slot1text" + k.ToString(), slot1.text);
        PlayerPrefs.SetString("slot2text" + k.ToString(), slot2.text);
        PlayerPrefs.SetString("slot3text" + k.ToString(), slot3.text);
        PlayerPrefs.SetString("slot4text" + k.ToString(), slot4.text);
        PlayerPrefs.SetString("slot5text" + k.ToString(), slot5.text);
        PlayerPrefs.SetString("slot6text" + k.ToString(), slot6.text);
        PlayerPrefs.SetString("slot7text" + k.ToString(), slot7.text);
        PlayerPrefs.SetString("slot8text" + k.ToString(), slot8.text);
        PlayerPrefs.SetString("slot9text" + k.ToString(), slot9.text);
        PlayerPrefs.SetString("slot10text" + k.ToString(), slot10.text);
        PlayerPrefs.SetString("slot11text" + k.ToString(), slot11.text);
        PlayerPrefs.SetString("slot12text" + k.ToString(), slot12.text);
        PlayerPrefs.SetString("slot13text" + k.ToString(), slot13.text);
        PlayerPrefs.SetString("slot14text" + k.ToString(), slot14.text);
        PlayerPrefs.SetString("slot15text" + k.ToString(), slot15.text);
        PlayerPrefs.SetString("slot16text" + k.ToString(), slot16.text);
        PlayerPrefs.SetString("slot17text" + k.ToString(), slot17.text);
        PlayerPrefs.SetString("slot18text" + k.ToString(), slot18.text);
        PlayerPrefs.SetString("slot19text" + k.ToString(), slot19.text);
        PlayerPrefs.SetString("slot20text" + k.ToString(), slot20.text);
        PlayerPrefs.SetString("slot21text" + k.ToString(), slot21.text);
        PlayerPrefs.SetString("slot22text" + k.ToString(), slot22.text);
        PlayerPrefs.SetString("slot23text" + k.ToString(), slot23.text);
        PlayerPrefs.SetString("slot24text" + k.ToString(), slot24.text);
        PlayerPrefs.SetString("slot25text" + k.ToString(), slot25.text);
        PlayerPrefs.SetString("slot26text" + k.ToString(), slot26.text);
        PlayerPrefs.SetString("slot27text" + k.ToString(), slot27.text);
        PlayerPrefs.SetString("slot28text" + k.ToString(), slot28.text);
        PlayerPrefs.SetString("slot29text" + k.ToString(), slot29.text);
        PlayerPrefs.SetString("slot30text" + k.ToString(), slot30.text);
        PlayerPrefs.SetString("slot31text" + k.ToString(), slot31.text);
        PlayerPrefs.SetString("slot32text" + k.ToString(), slot32.text);

        // Content height is 41 units per toggle, so five toggles give 205.
        contentimage.GetComponent<RectTransform>().sizeDelta = new Vector2(960, togglesininventory * 41);







        // This copy runs after the save above, so a slot edit reaches PlayerPrefs on the next
        // frame.
        if (currenttext == 1)
        {
            slot1.text = addstuff.text;
        }
        else if (currenttext == 2)
        {
            slot2.text = addstuff.text;
        }
        else if (currenttext == 3)
        {
            slot3.text = addstuff.text;
        }
        else if (currenttext == 4)
        {
            slot4.text = addstuff.text;
        }
        else if (currenttext == 5)
        {
            slot5.text = addstuff.text;
        }
        else if (currenttext == 6)
        {
            slot6.text = addstuff.text;
        }
        else if (currenttext == 7)
        {
            slot7.text = addstuff.text;
        }
        else if (currenttext == 8)
        {
            slot8.text = addstuff.text;
        }
        else if (currenttext == 9)
        {
            slot9.text = addstuff.text;
        }
        else if (currenttext == 10)
        {
            slot10.text = addstuff.text;
        }
        else if (currenttext == 11)
        {
            slot11.text = addstuff.text;
        }
        else if (currenttext == 12)
        {
            slot12.text = addstuff.text;
        }
        else if (currenttext == 13)
        {
            slot13.text = addstuff.text;
        }
        else if (currenttext == 14)
        {
            slot14.text = addstuff.text;
        }
        else if (currenttext == 15)
        {
            slot15.text = addstuff.text;
        }
        else if (currenttext == 16)
        {
            slot16.text = addstuff.text;
        }
        else if (currenttext == 17)
        {
            slot17.text = addstuff.text;
        }
        else if (currenttext == 18)
        {
            slot18.text = addstuff.text;
        }
        else if (currenttext == 19)
        {
            slot19.text = addstuff.text;
        }
        else if (currenttext == 20)
        {
            slot20.text = addstuff.text;
        }
        else if (currenttext == 21)
        {
            slot21.text = addstuff.text;
        }
        else if (currenttext == 22)
        {
            slot22.text = addstuff.text;
        }
        else if (currenttext == 23)
        {
            slot23.text = addstuff.text;
        }
        else if (currenttext == 24)
        {
            slot24.text = addstuff.text;
        }
        else if (currenttext == 25)
        {
            slot25.text = addstuff.text;
        }
        else if (currenttext == 26)
        {
            slot26.text = addstuff.text;
        }
        else if (currenttext == 27)
        {
            slot27.text = addstuff.text;
        }
        else if (currenttext == 28)
        {
            slot28.text = addstuff.text;
        }
        else if (currenttext == 29)
        {
            slot29.text = addstuff.text;
        }
        else if (currenttext == 30)
        {
            slot30.text = addstuff.text;
        }
        else if (currenttext == 31)
        {
            slot31.text = addstuff.text;
        }
        else if (currenttext == 32)
        {
            slot32.text = addstuff.text;
        }
    }


    /// <summary>
    /// Sets the slot and loads its text into the field together; Update copies the field back into
    /// the slot, so the field must already hold this slot's text or the previous slot's text would
    /// overwrite it.
    /// </summary>
    public void goto1() { currenttext = 1; addstuff.text = slot1.text; }
    public void goto2() { currenttext = 2; addstuff.text = slot2.text; }
    public void goto3() { currenttext = 3; addstuff.text = slot3.text; }
    public void goto4() { currenttext = 4; addstuff.text = slot4.text; }
    public void goto5() { currenttext = 5; addstuff.text = slot5.text; }
    public void goto6() { currenttext = 6; addstuff.text = slot6.text; }
    public void goto7() { currenttext = 7; addstuff.text = slot7.text; }
    public void goto8() { currenttext = 8; addstuff.text = slot8.text; }
    public void goto9() { currenttext = 9; addstuff.text = slot9.text; }
    public void goto10() { currenttext = 10; addstuff.text = slot10.text; }
    public void goto11() { currenttext = 11; addstuff.text = slot11.text; }
    public void goto12() { currenttext = 12; addstuff.text = slot12.text; }
    public void goto13() { currenttext = 13; addstuff.text = slot13.text; }
    public void goto14() { currenttext = 14; addstuff.text = slot14.text; }
    public void goto15() { currenttext = 15; addstuff.text = slot15.text; }
    public void goto16() { currenttext = 16; addstuff.text = slot16.text; }
    public void goto17() { currenttext = 17; addstuff.text = slot17.text; }
    public void goto18() { currenttext = 18; addstuff.text = slot18.text; }
    public void goto19() { currenttext = 19; addstuff.text = slot19.text; }
    public void goto20() { currenttext = 20; addstuff.text = slot20.text; }
    public void goto21() { currenttext = 21; addstuff.text = slot21.text; }
    public void goto22() { currenttext = 22; addstuff.text = slot22.text; }
    public void goto23() { currenttext = 23; addstuff.text = slot23.text; }
    public void goto24() { currenttext = 24; addstuff.text = slot24.text; }
    public void goto25() { currenttext = 25; addstuff.text = slot25.text; }
    public void goto26() { currenttext = 26; addstuff.text = slot26.text; }
    public void goto27() { currenttext = 27; addstuff.text = slot27.text; }
    public void goto28() { currenttext = 28; addstuff.text = slot28.text; }
    public void goto29() { currenttext = 29; addstuff.text = slot29.text; }
    public void goto30() { currenttext = 30; addstuff.text = slot30.text; }
    public void goto31() { currenttext = 31; addstuff.text = slot31.text; }
    public void goto32() { currenttext = 32; addstuff.text = slot32.text; }

    public void addtoggle()
    {
        // The new toggle goes under contentimage and to the end of the list; Update positions it
        // on the next frame.
        horizontaltoggles.Add(Instantiate(generictoggle, contentimage.transform).GetComponent<RectTransform>());
        togglesininventory += 1;
        togglesininventory2 = togglesininventory2 + 27;
        float k = thisinventorynumber;

        // Saves the count at once instead of waiting for the next Update save.
        PlayerPrefs.SetInt("inventorytogglenumber" + k.ToString(), togglesininventory);
        // GetComponentInParent checks the notifications object first and then its parents for a
        // Text.
        notifications.GetComponentInParent<Text>().text = "Added checkbox";
    }

    IEnumerator addtoggles()
    {
        // Creates togglesininventory toggles, one every 0.15 seconds, so a saved count of 4 takes
        // about 0.6 seconds.
        for (int i = 0; i < togglesininventory; i++)
        {
            horizontaltoggles.Add(Instantiate(generictoggle, contentimage.transform).GetComponent<RectTransform>());
            togglesininventory2 = togglesininventory2 + 27;
            yield return new WaitForSeconds(0.15f);
            togglesininventory3 += 1;
        }
        // Set only after every saved toggle has been rebuilt.
        Info.hassetupinventory = true;
        StopCoroutine(addtoggles());
    }


    /// <summary>
    /// Deletes the selected checkbox; with none selected (-10) there is nothing to delete.
    /// </summary>
    public void deletecheckbox()
    {
        if (toggletextnumber < 0)
        {
            return;
        }
        // The object is destroyed before its entry is removed, while the index still points at it;
        // the remaining toggles move up a row on the next Update.
        Destroy(horizontaltoggles[toggletextnumber].gameObject);
        horizontaltoggles.RemoveAt(toggletextnumber);
        togglesininventory -= 1;
        // Clearing the selection stops a second call from removing whichever toggle moved into the
        // same index.
        toggletextnumber = -10;

        float k = thisinventorynumber;

        // The count is saved at once, as in addtoggle.
        PlayerPrefs.SetInt("inventorytogglenumber" + k.ToString(), togglesininventory);
    }
}
