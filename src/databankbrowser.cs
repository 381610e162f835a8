/*
 * Each frame, Update keeps a portrait set and a landscape set of five chained dropdowns in step,
 * and fills an article title and body from the path chosen in them. The device orientation and
 * Info.rotationenabled decide which set level1 to level5 and enterarticletext point at. The other
 * set is hidden and takes over the shown values, so a rotation keeps the selection. The dropdowns
 * below an open list are moved to make room. Then the personal articles in Info are saved to
 * PlayerPrefs, the built-in title lists are cut into category slices, and, while Databank is
 * enabled, the choices walk a category tree to one title and body: level1 value 0 shows read-only
 * built-in text, and any other value edits personal articles whose changes flow back into Info for
 * a later frame's save.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public partial class databank : MonoBehaviour {

    /// <summary>
    /// Unity calls this once per frame, so every step repeats each frame: mirroring, layout, saving
    /// to PlayerPrefs, slicing the title lists, rebuilding dropdown options and choosing the shown
    /// text. The order of these steps matters. The mirroring at the top reads values that the later
    /// steps set, so the vertical copies always reflect the previous frame.
    /// </summary>
    void Update()
    {
        // The vertical buttons copy their interactable state from the horizontal ones, and only
        // the horizontal ones are switched further down. Because this copy runs first, a change
        // made later in the frame, such as entering personal mode, reaches the vertical buttons
        // one frame later.
        deletepage_vertical.interactable = deletearticle.interactable;
        edit_vertical.interactable = edit.interactable;
        // The title and body are only ever chosen into titletext and descriptiontext. The vertical
        // labels are plain copies of those two, and like the buttons above they show what was set
        // on the previous frame.
        description_vertical.text = descriptiontext.text;
        title_vertical.text = titletext.text;
        // The vertical layout is used only for portrait or upside-down portrait, and only while
        // Info.rotationenabled is true. Every other case takes the horizontal branch, including
        // landscape, face-up or unknown orientations, and any orientation with rotation switched
        // off. For example, a portrait device with rotation disabled still shows the horizontal
        // panel.
        if (((Screen.orientation == ScreenOrientation.Portrait) && (Info.rotationenabled == true)) || ((Screen.orientation == ScreenOrientation.PortraitUpsideDown) && (Info.rotationenabled == true)))
        {
            // The vertical panel is shown and takes touches through its canvas group. The
            // horizontal branch sets alpha 0 and blocksRaycasts false, so the two panels never
            // both respond at once.
            Databank_vertical.alpha = 1;
            Databank_vertical.blocksRaycasts = true;
            // From here on, level1 to level5 refer to the vertical dropdowns, so the layout code
            // and the category tree further down read and fill the vertical set. The horizontal
            // branch points the same five fields at the horizontal set instead.
            level1 = level1_vertical;
            level2 = level2_vertical;
            level3 = level3_vertical;
            level4 = level4_vertical;
            level5 = level5_vertical;
            // The hidden horizontal dropdowns take the vertical values whenever any one of the
            // five differs, so after a turn back to landscape the same path is still selected.
            // Only the values are copied. The option lists of the hidden set are not touched here.
            if ((level1_horizontal.value != level1.value) || (level2_horizontal.value != level2.value) || (level3_horizontal.value != level3.value) || (level4_horizontal.value != level4.value) || (level5_horizontal.value != level5.value))
            {
                level1_horizontal.value = level1.value;
                level2_horizontal.value = level2.value;
                level3_horizontal.value = level3.value;
                level4_horizontal.value = level4.value;
                level5_horizontal.value = level5.value;
            }

            // enterarticletext, the input field used for personal editing, is the vertical one in
            // this layout. Its text is copied to the horizontal field each frame, so both fields
            // hold the same draft when the orientation changes.
            enterarticletext = article_vertical;
            article_horizontal.text = enterarticletext.text;

            // Moving the vertical panel to the last sibling makes it draw above its siblings in
            // the UI hierarchy. The horizontal branch sends it to the first sibling so it falls
            // behind them.
            Databank_vertical.transform.SetAsLastSibling();

            // The scrolling content is sized to fit the vertical body text: 850 wide and 80 tall
            // for each line the text generator has produced. For example, a body wrapped into 12
            // lines gives a height of 960. The horizontal layout uses 50 per line instead.
            content_vertical.GetComponent<RectTransform>().sizeDelta = new Vector2(850, description_vertical.cachedTextGenerator.lines.Count * 80);


                // A Unity Dropdown adds its open option list as a child of itself. On the reading
                // that each dropdown has three children while closed, a childCount above 3 marks a
                // dropdown whose list is showing. Only the first open dropdown in the order level1
                // to level4 is handled, and the dropdowns below it are moved down to clear its
                // list.
                if (level1.transform.childCount > 3)
                {
                    // With level1 open, level2 to level5 go to fixed positions 40 apart, starting
                    // at y 325. The closed layout at the end of this chain starts at 380, so each
                    // dropdown is pushed 55 lower. These lines set position, the world-space
                    // position, not anchoredPosition, so the numbers are not relative to the
                    // parent.
                    level2.GetComponent<RectTransform>().position = new Vector2(78, 325);
                    level3.GetComponent<RectTransform>().position = new Vector2(78, 285);
                    level4.GetComponent<RectTransform>().position = new Vector2(78, 245);
                    level5.GetComponent<RectTransform>().position = new Vector2(78, 205);

                    }

                else if (level2.transform.childCount > 3)
                {

                    // The gap left for level2's open list grows with its option count, up to four
                    // options. level4 and level5 always sit 80 and 160 below level3 in anchored
                    // units. For example, with two options level3 goes to y 65, level4 to -15 and
                    // level5 to -95. With four or more options, level3 drops to 0.
                    if (level2.options.Count > 3)
                    {

                        level3.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
                        level4.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -80);
                        level5.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -160);

                    }
                    else if (level2.options.Count > 2)
                    {
                        level3.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 30);
                        level4.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -50);
                        level5.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -130);
                    }
                    else if (level2.options.Count > 1)
                    {
                        level3.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 65);
                        level4.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -15);
                        level5.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -95);
                    }
                    else if (level2.options.Count > 0)
                    {
                        // With a single option, level3 sits highest of the open-level2 cases, at y
                        // 110. If level2 has no options, none of these cases match and no dropdown
                        // is moved on this frame.
                        level3.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 110);
                        level4.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 30);
                        level5.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -50);
                    }
                    
                }
                else if ((level3.transform.childCount > 3) && (level3.options.Count > 0))
                {
                    // When level3 is open and has at least one option, only level4 and level5
                    // move, to fixed world positions 210 and 170, 40 apart. In this branch,
                    // level3's option count does not change the size of the gap.
                    level4.GetComponent<RectTransform>().position = new Vector2(78, 210);
                    level5.GetComponent<RectTransform>().position = new Vector2(78, 170);
                }
                else if ((level4.transform.childCount > 3) && (level4.options.Count > 0))
                {
                    // More than two options in level4's list push level5 down to world y 170. With
                    // one or two options, level5 goes to 215, which is 45 higher.
                    if (level4.options.Count > 2)
                    {
                        level5.GetComponent<RectTransform>().position = new Vector2(78, 170);
                    }
                    else
                    {
                        level5.GetComponent<RectTransform>().position = new Vector2(78, 215);
                    }
                    
                }
                else
                {
                    // This is the closed layout, with level2 to level5 stacked from world y 380
                    // down to 260 in steps of 40. It also runs when level3 or level4 has the extra
                    // child but no options, because those cases fail their option checks.
                    level2.GetComponent<RectTransform>().position = new Vector2(78, 380);
                    level3.GetComponent<RectTransform>().position = new Vector2(78, 340);
                    level4.GetComponent<RectTransform>().position = new Vector2(78, 300);
                    level5.GetComponent<RectTransform>().position = new Vector2(78, 260);
                }

        }
        else
        {
             // This is the landscape path, also taken when rotation is switched off. The vertical
             // panel is sent behind its siblings, hidden and made to ignore touches, and level1 to
             // level5 point at the horizontal dropdowns for the rest of the frame.
             Databank_vertical.transform.SetAsFirstSibling();

            Databank_vertical.alpha = 0;
            Databank_vertical.blocksRaycasts = false;
            level1 = level1_horizontal;
            level2 = level2_horizontal;
            level3 = level3_horizontal;
            level4 = level4_horizontal;
            level5 = level5_horizontal;

            // This mirrors the copy in the vertical branch. The vertical dropdowns take the
            // horizontal values, so a later turn to portrait keeps the same path selected.
            if ((level1_vertical.value != level1.value) || (level2_vertical.value != level2.value) || (level3_vertical.value != level3.value) || (level4_vertical.value != level4.value) || (level5_vertical.value != level5.value))
            {
                level1_vertical.value = level1.value;
                level2_vertical.value = level2.value;
                level3_vertical.value = level3.value;
                level4_vertical.value = level4.value;
                level5_vertical.value = level5.value;
            }

            // The horizontal input field becomes enterarticletext, and its draft is copied into
            // the vertical field so that nothing typed is lost on rotation.
            enterarticletext = article_horizontal;
            article_vertical.text = enterarticletext.text;

            // In this layout the content RectTransform is set directly and sized at 50 per line of
            // the horizontal body text, with a width of 850. For example, 12 lines give a height
            // of 600.
            content.sizeDelta = new Vector2(850, descriptiontext.cachedTextGenerator.lines.Count * 50);
            // This uses the same open-list test as the vertical layout, but every move here uses
            // anchoredPosition, and level2's branch also requires at least one option. With level1
            // open, level2 to level5 step down 40 apart from -150, which is 80 below the closed
            // layout's start at -70.
            if (level1.transform.childCount > 3)
            {


                level2.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -150);
                level3.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -190);
                level4.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -230);
                level5.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -270);

            }

            else if ((level2.transform.childCount > 3) && (level2.options.Count > 0))
            {


                // The gap grows with each option in level2's list, up to four options. One option
                // puts level3 at -150, two at -190 and three at -230. Four or more put it at -260,
                // which is 30 past -230 rather than 40. In every case, level4 and level5 follow 40
                // and 80 below level3.
                if (level2.options.Count > 3)
                {
                    level3.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -260);
                    level4.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -300);
                    level5.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -340);

                }
                else if (level2.options.Count > 2)
                {
                    level3.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -230);
                    level4.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -270);
                    level5.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -310);
                }
                else if (level2.options.Count > 1)
                {
                    level3.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -190);
                    level4.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -230);
                    level5.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -270);
                }
                else if (level2.options.Count > 0)
                {
                    level3.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -150);
                    level4.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -190);
                    level5.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -230);
                }
            }
            else if ((level3.transform.childCount > 3) && (level3.options.Count > 0))
            {

                // When level3 is open with options, level4 and level5 go to -300 and -340. These
                // are the same places the four-option level2 case gives them.
                level4.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -300);
                level5.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -340);
            }
            else if ((level4.transform.childCount > 3) && (level4.options.Count > 0))
            {
                // When level4 has more than two options, level5 moves to -340. With one or two
                // options it moves to -270. These are 150 and 80 below its closed place at -190.
                if (level4.options.Count > 2)
                {
                    level5.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -340);
                }
                else
                {
                    level5.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -270);
                }

            }
            else
            {

                // This is the closed layout for landscape. level2 sits at -70 with 40 between each
                // dropdown, so level5 ends at -190.
                level2.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -70);
                level3.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -110);
                level4.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -150);
                level5.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -190);

            }
        }
        // Every frame, the personal articles are written to PlayerPrefs: the count first, then one
        // title key and one body key per index. For example, two articles give the keys
        // databanktitle0, databankarticle0, databanktitle1 and databankarticle1. Info.personal
        // must have at least as many entries as Info.personaltitles, or the index runs out of
        // range. Keys past the count are left in place, and articlecount tells a reader how many
        // to take.
        PlayerPrefs.SetInt("articlecount", Info.personaltitles.Count);
        if (Info.personaltitles.Count > 0)
        {
            for (int i = 0; i < Info.personaltitles.Count; i++)
            {
                string title = "databanktitle" + i;
                PlayerPrefs.SetString(title, Info.personaltitles[i]);
                string article = "databankarticle" + i;
                PlayerPrefs.SetString(article, Info.personal[i]);
            }

        }
        // This flag is set on every frame after the save, whatever the article count, including
        // zero.
        Info.hasdata = true;
        // The built-in title list is cut into consecutive category slices with GetRange(start,
        // count). GetRange copies count entries from start and throws if start plus count passes
        // the end of the list. Across these calls, subnauticatitles must hold at least 110
        // entries, because the artifact slice is 75 plus 35. Each slice's start is also the offset
        // used to find its bodies in subnauticadictionary. For example, background covers 5 to 14,
        // so its entry at position 4 pairs with body 9.
        List<string> degasicrewtitles = subnauticatitles.GetRange(0, 4);
        List<string> backgroundtitles = subnauticatitles.GetRange(5, 10);
        // degasilogtitles starts right after background's 5 to 14 and runs for 16 entries, 15 to
        // 30. lifepodlogtitles follows at 31 to 42, auroracrewnotetitles at 43 to 47 and
        // auroratitles at 48 to 57.
        List<string> degasilogtitles = subnauticatitles.GetRange(15, 16);
        List<string> lifepodlogtitles = subnauticatitles.GetRange(31, 12);
        List<string> auroracrewnotetitles = subnauticatitles.GetRange(43, 5);
        List<string> auroratitles = subnauticatitles.GetRange(48, 10);
        // quarantinetitles covers 58 to 60, diseaseresearchtitles 61 to 63, thermalplanttitles 64
        // to 67, emperorprojecttitles 68 to 70 and sanctuarytitles 71 to 74. All of them sit under
        // one level4 list in the tree below. artifacttitles, cut further down, continues at 75.
        List<string> quarantinetitles = subnauticatitles.GetRange(58, 3);
        List<string> diseaseresearchtitles = subnauticatitles.GetRange(61, 3);
        List<string> thermalplanttitles = subnauticatitles.GetRange(64, 4);
        List<string> emperorprojecttitles = subnauticatitles.GetRange(68, 3);
        List<string> sanctuarytitles = subnauticatitles.GetRange(71, 4);
        // This block starts at 14. The block before it, carnivoretitles, also covers
        // index 13 through GetRange(0, 14), so the two blocks sit next to each other with no
        // overlap.
        List<string> herbivoretitles = subnauticafaunatitles.GetRange(14, 22);
        // otherfaunatitles is cut at 36 to 39, right after herbivore's 14 to 35, so
        // subnauticafaunatitles must hold at least 40 entries. Each fauna slice's start is also
        // the offset into subnauticafauna where its bodies begin.
        List<string> carnivoretitles = subnauticafaunatitles.GetRange(0, 14);
        List<string> otherfaunatitles = subnauticafaunatitles.GetRange(36, 4);
        // The flora list splits into coraltitles 0 to 7, fossiltitles 8 to 12 and, cut below,
        // floratitles 13 to 57, so subnauticafloratitles needs at least 58 entries. The bodies in
        // subnauticaflora use the same indices.
        List<string> coraltitles = subnauticafloratitles.GetRange(0, 8);
        List<string> fossiltitles = subnauticafloratitles.GetRange(8, 5);
        // artifacttitles is the last slice of subnauticatitles, 75 to 109, and it is the longest
        // list offered in level5.
        List<string> artifacttitles = subnauticatitles.GetRange(75, 35);
        List<string> floratitles = subnauticafloratitles.GetRange(13, 45);
        // The equipment list splits into tooltitles 0 to 7, habitattitles 8 to 18, powertitles 19
        // to 22 and vehicletitles 23 to 27, so subnauticaalterratitles must hold at least 28
        // entries. The bodies in subnauticaalterra use the same indices, so a title at slice
        // position p has its body at start plus p.
        List<string> tooltitles = subnauticaalterratitles.GetRange(0, 8);
        List<string> habitattitles = subnauticaalterratitles.GetRange(8, 11);
        List<string> powertitles = subnauticaalterratitles.GetRange(19, 4);
        List<string> vehicletitles = subnauticaalterratitles.GetRange(23, 5);
        // The category tree runs only while Databank is enabled. Otherwise the dropdown options
        // and the shown title and body stay as the last enabled frame left them, while the layout
        // and saving steps above still run.
        if (Databank.enabled)
        {
            // level1 value 0 browses the built-in text. The editing controls are switched off, and
            // each lower dropdown's options are rebuilt from the fixed lists for the current
            // choice above it. Any other level1 value goes to the personal articles in the else
            // branch.
            if (level1.value == 0)
            {
                // While built-in text is shown, the input field cannot be typed into and the save,
                // delete, rename and edit buttons cannot be pressed. The personal branch switches
                // all five back on.
                enterarticletext.interactable = false;
                Savecurrentarticle.interactable = false;
                deletearticle.interactable = false;
                editarticlename.interactable = false;
                edit.interactable = false;
                // level2's options are rebuilt every frame from level2list. level2's value picks
                // the branch: 0 for text held in subnauticadictionary, 1 for the fauna and flora
                // lists, 2 for the equipment lists and 3 for a fixed help page.
                level2.options.Clear();
                level2.AddOptions(level2list);
                if (level2.value == 0)
                {
                    // level3 is rebuilt with ClearOptions and then AddOptions on every frame, so
                    // its list always matches level2's current value. The same clear-then-add
                    // pattern repeats for each lower level below. Under this branch, level3's
                    // values 0 and 5 open a fifth level, and values 1 to 4 end at level4.
                    level3.ClearOptions();
                    level3.AddOptions(level3list);
                    if (level3.value == 0)
                    {
                        level4.ClearOptions();
                        level4.AddOptions(level4list);
                        // Within level3 value 0, level4 value 1 picks degasicrewtitles and value 0
                        // picks degasilogtitles, and each fills level5. A level4 value that is not
                        // handled leaves level5 and the shown text as they were.
                        if (level4.value == 1)
                        {
                            level5.ClearOptions();
                            level5.AddOptions(degasicrewtitles);
                            // degasicrewtitles starts at 0, so level5 value n shows body n. For
                            // example, value 2 gives title 2 and subnauticadictionary[2].
                            if (level5.value == 0)
                            {
                                titletext.text = degasicrewtitles[0];
                                descriptiontext.text = subnauticadictionary[0];
                            }
                            else if (level5.value == 1)
                            {
                                titletext.text = degasicrewtitles[1];
                                descriptiontext.text = subnauticadictionary[1];
                            }
                            else if (level5.value == 2)
                            {
                                titletext.text = degasicrewtitles[2];
                                descriptiontext.text = subnauticadictionary[2];
                            }
                            else if (level5.value == 3)
                            {
                                titletext.text = degasicrewtitles[3];
                                descriptiontext.text = subnauticadictionary[3];
                            }
                        }
                        else if (level4.value == 0)
                        {
                            level5.ClearOptions();
                            level5.AddOptions(degasilogtitles);
                            // degasilogtitles starts at 15, so level5 value n reads body 15 plus
                            // n. For example, value 3 gives the slice's fourth title, which is
                            // subnauticatitles[18], together with subnauticadictionary[18].
                            if (level5.value == 0)
                            {
                                titletext.text = degasilogtitles[0];
                                descriptiontext.text = subnauticadictionary[15];
                            }
                            else if (level5.value == 1)
                            {
                                titletext.text = degasilogtitles[1];
                                descriptiontext.text = subnauticadictionary[16];
                            }
                            else if (level5.value == 2)
                            {
                                titletext.text = degasilogtitles[2];
                                descriptiontext.text = subnauticadictionary[17];
                            }
                            else if (level5.value == 3)
                            {
                                titletext.text = degasilogtitles[3];
                                descriptiontext.text = subnauticadictionary[18];
                            }
                            else if (level5.value == 4)
                            {
                                titletext.text = degasilogtitles[4];
                                descriptiontext.text = subnauticadictionary[19];
                            }
                            else if (level5.value == 5)
                            {
                                titletext.text = degasilogtitles[5];
                                descriptiontext.text = subnauticadictionary[20];
                            }
                            else if (level5.value == 6)
                            {
                                titletext.text = degasilogtitles[6];
                                descriptiontext.text = subnauticadictionary[21];
                            }
                            else if (level5.value == 7)
                            {
                                titletext.text = degasilogtitles[7];
                                descriptiontext.text = subnauticadictionary[22];
                            }
                            else if (level5.value == 8)
                            {
                                titletext.text = degasilogtitles[8];
                                descriptiontext.text = subnauticadictionary[23];
                            }
                            else if (level5.value == 9)
                            {
                                titletext.text = degasilogtitles[9];
                                descriptiontext.text = subnauticadictionary[24];
                            }
                            else if (level5.value == 10)
                            {
                                titletext.text = degasilogtitles[10];
                                descriptiontext.text = subnauticadictionary[25];
                            }
                            else if (level5.value == 11)
                            {
                                titletext.text = degasilogtitles[11];
                                descriptiontext.text = subnauticadictionary[26];
                            }
                            else if (level5.value == 12)
                            {
                                titletext.text = degasilogtitles[12];
                                descriptiontext.text = subnauticadictionary[27];
                            }
                            else if (level5.value == 13)
                            {
                                titletext.text = degasilogtitles[13];
                                descriptiontext.text = subnauticadictionary[28];
                            }
                            else if (level5.value == 14)
                            {
                                titletext.text = degasilogtitles[14];
                                descriptiontext.text = subnauticadictionary[29];
                            }
                            else if (level5.value == 15)
                            {
                                titletext.text = degasilogtitles[15];
                                descriptiontext.text = subnauticadictionary[30];
                            }
                            else if (level5.value == 16)
                            {
                                titletext.text = degasilogtitles[16];
                                descriptiontext.text = subnauticadictionary[31];
                            }
                        }
                    }
                    else if (level3.value == 1)
                    {
                        // Background entries end at level4, so level5 is emptied before level4 is
                        // refilled with backgroundtitles. The body index is 5 plus the level4
                        // value, so value 4 reads subnauticadictionary[9].
                        level5.ClearOptions();
                        level4.ClearOptions();
                        level4.AddOptions(backgroundtitles);
                        if (level4.value == 0)
                        {
                            titletext.text = backgroundtitles[0];
                            descriptiontext.text = subnauticadictionary[5];
                        }
                        else if (level4.value == 1)
                        {
                            titletext.text = backgroundtitles[1];
                            descriptiontext.text = subnauticadictionary[6];
                        }
                        else if (level4.value == 2)
                        {
                            titletext.text = backgroundtitles[2];
                            descriptiontext.text = subnauticadictionary[7];
                        }
                        else if (level4.value == 3)
                        {
                            titletext.text = backgroundtitles[3];
                            descriptiontext.text = subnauticadictionary[8];
                        }
                        else if (level4.value == 4)
                        {
                            titletext.text = backgroundtitles[4];
                            descriptiontext.text = subnauticadictionary[9];
                        }
                        else if (level4.value == 5)
                        {
                            titletext.text = backgroundtitles[5];
                            descriptiontext.text = subnauticadictionary[10];
                        }
                        else if (level4.value == 6)
                        {
                            titletext.text = backgroundtitles[6];
                            descriptiontext.text = subnauticadictionary[11];
                        }
                        else if (level4.value == 7)
                        {
                            titletext.text = backgroundtitles[7];
                            descriptiontext.text = subnauticadictionary[12];
                        }
                        else if (level4.value == 8)
                        {
                            titletext.text = backgroundtitles[8];
                            descriptiontext.text = subnauticadictionary[13];
                        }
                        else if (level4.value == 9)
                        {
                            titletext.text = backgroundtitles[9];
                            descriptiontext.text = subnauticadictionary[14];
                        }
                        else if (level4.value == 10)
                        {
                            titletext.text = backgroundtitles[10];
                            descriptiontext.text = subnauticadictionary[15];
                        }
                    }
                    else if (level3.value == 2)
                    {
                        // Lifepod logs also end at level4. Their slice starts at 31, so value 0
                        // reads subnauticadictionary[31] and value 11 reads [42], the slice's last
                        // entry.
                        level5.ClearOptions();
                        level4.ClearOptions();
                        level4.AddOptions(lifepodlogtitles);
                        if (level4.value == 0)
                        {
                            titletext.text = lifepodlogtitles[0];
                            descriptiontext.text = subnauticadictionary[31];
                        }
                        else if (level4.value == 1)
                        {
                            titletext.text = lifepodlogtitles[1];
                            descriptiontext.text = subnauticadictionary[32];
                        }
                        else if (level4.value == 2)
                        {
                            titletext.text = lifepodlogtitles[2];
                            descriptiontext.text = subnauticadictionary[33];
                        }
                        else if (level4.value == 3)
                        {
                            titletext.text = lifepodlogtitles[3];
                            descriptiontext.text = subnauticadictionary[34];
                        }
                        else if (level4.value == 4)
                        {
                            titletext.text = lifepodlogtitles[4];
                            descriptiontext.text = subnauticadictionary[35];
                        }
                        else if (level4.value == 5)
                        {
                            titletext.text = lifepodlogtitles[5];
                            descriptiontext.text = subnauticadictionary[36];
                        }
                        else if (level4.value == 6)
                        {
                            titletext.text = lifepodlogtitles[6];
                            descriptiontext.text = subnauticadictionary[37];
                        }
                        else if (level4.value == 7)
                        {
                            titletext.text = lifepodlogtitles[7];
                            descriptiontext.text = subnauticadictionary[38];
                        }
                        else if (level4.value == 8)
                        {
                            titletext.text = lifepodlogtitles[8];
                            descriptiontext.text = subnauticadictionary[39];
                        }
                        else if (level4.value == 9)
                        {
                            titletext.text = lifepodlogtitles[9];
                            descriptiontext.text = subnauticadictionary[40];
                        }
                        else if (level4.value == 10)
                        {
                            titletext.text = lifepodlogtitles[10];
                            descriptiontext.text = subnauticadictionary[41];
                        }
                        else if (level4.value == 11)
                        {
                            titletext.text = lifepodlogtitles[11];
                            descriptiontext.text = subnauticadictionary[42];
                        }
                    }
                    else if (level3.value == 3)
                    {
                        // auroracrewnotetitles starts at 43, so level4 values 0 to 4 read bodies
                        // 43 to 47.
                        level5.ClearOptions();
                        level4.ClearOptions();
                        level4.AddOptions(auroracrewnotetitles);
                        if (level4.value == 0)
                        {
                            titletext.text = auroracrewnotetitles[0];
                            descriptiontext.text = subnauticadictionary[43];
                        }
                        else if (level4.value == 1)
                        {
                            titletext.text = auroracrewnotetitles[1];
                            descriptiontext.text = subnauticadictionary[44];
                        }
                        else if (level4.value == 2)
                        {
                            titletext.text = auroracrewnotetitles[2];
                            descriptiontext.text = subnauticadictionary[45];
                        }
                        else if (level4.value == 3)
                        {
                            titletext.text = auroracrewnotetitles[3];
                            descriptiontext.text = subnauticadictionary[46];
                        }
                        else if (level4.value == 4)
                        {
                            titletext.text = auroracrewnotetitles[4];
                            descriptiontext.text = subnauticadictionary[47];
                        }
                    }
                    else if (level3.value == 4)
                    {
                        // auroratitles starts at 48, so level4 values 0 to 9 read bodies 48 to 57,
                        // which ends just before the quarantine block at 58.
                        level5.ClearOptions();
                        level4.ClearOptions();
                        level4.AddOptions(auroratitles);
                        if (level4.value == 0)
                        {
                            titletext.text = auroratitles[0];
                            descriptiontext.text = subnauticadictionary[48];
                        }
                        else if (level4.value == 1)
                        {
                            titletext.text = auroratitles[1];
                            descriptiontext.text = subnauticadictionary[49];
                        }
                        else if (level4.value == 2)
                        {
                            titletext.text = auroratitles[2];
                            descriptiontext.text = subnauticadictionary[50];
                        }
                        else if (level4.value == 3)
                        {
                            titletext.text = auroratitles[3];
                            descriptiontext.text = subnauticadictionary[51];
                        }
                        else if (level4.value == 4)
                        {
                            titletext.text = auroratitles[4];
                            descriptiontext.text = subnauticadictionary[52];
                        }
                        else if (level4.value == 5)
                        {
                            titletext.text = auroratitles[5];
                            descriptiontext.text = subnauticadictionary[53];
                        }
                        else if (level4.value == 6)
                        {
                            titletext.text = auroratitles[6];
                            descriptiontext.text = subnauticadictionary[54];
                        }
                        else if (level4.value == 7)
                        {
                            titletext.text = auroratitles[7];
                            descriptiontext.text = subnauticadictionary[55];
                        }
                        else if (level4.value == 8)
                        {
                            titletext.text = auroratitles[8];
                            descriptiontext.text = subnauticadictionary[56];
                        }
                        else if (level4.value == 9)
                        {
                            titletext.text = auroratitles[9];
                            descriptiontext.text = subnauticadictionary[57];
                        }
                    }
                    else if (level3.value == 5)
                    {
                        // Apart from value 0, level3 value 5 is the only branch here that opens a
                        // fifth level. level4 takes level4list2, whose values 0 to 5 choose among
                        // six slices, and each handled value clears and refills level5 with its
                        // own slice.
                        level4.ClearOptions();
                        level4.AddOptions(level4list2);
                        if (level4.value == 0)
                        {
                            level5.ClearOptions();
                            level5.AddOptions(quarantinetitles);
                            // quarantinetitles starts at 58, so level5 value 1 reads
                            // subnauticadictionary[59].
                            if (level5.value == 0)
                            {
                                titletext.text = quarantinetitles[0];
                                descriptiontext.text = subnauticadictionary[58];
                            }
                            else if (level5.value == 1)
                            {
                                titletext.text = quarantinetitles[1];
                                descriptiontext.text = subnauticadictionary[59];
                            }
                            else if (level5.value == 2)
                            {
                                titletext.text = quarantinetitles[2];
                                descriptiontext.text = subnauticadictionary[60];
                            }
                        }
                        else if (level4.value == 1)
                        {
                            level5.ClearOptions();
                            level5.AddOptions(diseaseresearchtitles);
                            // diseaseresearchtitles covers 61 to 63, so level5 value n reads body
                            // 61 plus n.
                            if (level5.value == 0)
                            {
                                titletext.text = diseaseresearchtitles[0];
                                descriptiontext.text = subnauticadictionary[61];
                            }
                            else if (level5.value == 1)
                            {
                                titletext.text = diseaseresearchtitles[1];
                                descriptiontext.text = subnauticadictionary[62];
                            }
                            else if (level5.value == 2)
                            {
                                titletext.text = diseaseresearchtitles[2];
                                descriptiontext.text = subnauticadictionary[63];
                            }
                        }
                        else if (level4.value == 2)
                        {
                            level5.ClearOptions();
                            level5.AddOptions(thermalplanttitles);
                            // thermalplanttitles covers 64 to 67, so value 3 reads
                            // subnauticadictionary[67].
                            if (level5.value == 0)
                            {
                                titletext.text = thermalplanttitles[0];
                                descriptiontext.text = subnauticadictionary[64];
                            }
                            else if (level5.value == 1)
                            {
                                titletext.text = thermalplanttitles[1];
                                descriptiontext.text = subnauticadictionary[65];
                            }
                            else if (level5.value == 2)
                            {
                                titletext.text = thermalplanttitles[2];
                                descriptiontext.text = subnauticadictionary[66];
                            }
                            else if (level5.value == 3)
                            {
                                titletext.text = thermalplanttitles[3];
                                descriptiontext.text = subnauticadictionary[67];
                            }
                        }
                        else if (level4.value == 3)
                        {
                            level5.ClearOptions();
                            level5.AddOptions(emperorprojecttitles);
                            // emperorprojecttitles covers 68 to 70, so value n reads body 68 plus
                            // n.
                            if (level5.value == 0)
                            {
                                titletext.text = emperorprojecttitles[0];
                                descriptiontext.text = subnauticadictionary[68];
                            }
                            else if (level5.value == 1)
                            {
                                titletext.text = emperorprojecttitles[1];
                                descriptiontext.text = subnauticadictionary[69];
                            }
                            else if (level5.value == 2)
                            {
                                titletext.text = emperorprojecttitles[2];
                                descriptiontext.text = subnauticadictionary[70];
                            }
                        }
                        else if (level4.value == 4)
                        {
                            level5.ClearOptions();
                            level5.AddOptions(sanctuarytitles);
                            // sanctuarytitles covers 71 to 74, so value n reads body 71 plus n.
                            if (level5.value == 0)
                            {
                                titletext.text = sanctuarytitles[0];
                                descriptiontext.text = subnauticadictionary[71];
                            }
                            else if (level5.value == 1)
                            {
                                titletext.text = sanctuarytitles[1];
                                descriptiontext.text = subnauticadictionary[72];
                            }
                            else if (level5.value == 2)
                            {
                                titletext.text = sanctuarytitles[2];
                                descriptiontext.text = subnauticadictionary[73];
                            }
                            else if (level5.value == 3)
                            {
                                titletext.text = sanctuarytitles[3];
                                descriptiontext.text = subnauticadictionary[74];
                            }
                        }
                        else if (level4.value == 5)
                        {
                            // artifacttitles fills level5 with 35 entries, values 0 to 34, and
                            // each reads subnauticadictionary at 75 plus the value. For example,
                            // value 20 reads body 95, and value 34 reads body 109, the highest
                            // index any slice uses.
                            level5.ClearOptions();
                            level5.AddOptions(artifacttitles);
                            if (level5.value == 0)
                            {
                                titletext.text = artifacttitles[0];
                                descriptiontext.text = subnauticadictionary[75];
                            }
                            else if (level5.value == 1)
                            {
                                titletext.text = artifacttitles[1];
                                descriptiontext.text = subnauticadictionary[76];
                            }
                            else if (level5.value == 2)
                            {
                                titletext.text = artifacttitles[2];
                                descriptiontext.text = subnauticadictionary[77];
                            }
                            else if (level5.value == 3)
                            {
                                titletext.text = artifacttitles[3];
                                descriptiontext.text = subnauticadictionary[78];
                            }
                            else if (level5.value == 4)
                            {
                                titletext.text = artifacttitles[4];
                                descriptiontext.text = subnauticadictionary[79];
                            }
                            else if (level5.value == 5)
                            {
                                titletext.text = artifacttitles[5];
                                descriptiontext.text = subnauticadictionary[80];
                            }
                            else if (level5.value == 6)
                            {
                                titletext.text = artifacttitles[6];
                                descriptiontext.text = subnauticadictionary[81];
                            }
                            else if (level5.value == 7)
                            {
                                titletext.text = artifacttitles[7];
                                descriptiontext.text = subnauticadictionary[82];
                            }
                            else if (level5.value == 8)
                            {
                                titletext.text = artifacttitles[8];
                                descriptiontext.text = subnauticadictionary[83];
                            }
                            else if (level5.value == 9)
                            {
                                titletext.text = artifacttitles[9];
                                descriptiontext.text = subnauticadictionary[84];
                            }
                            else if (level5.value == 10)
                            {
                                titletext.text = artifacttitles[10];
                                descriptiontext.text = subnauticadictionary[85];
                            }
                            else if (level5.value == 11)
                            {
                                titletext.text = artifacttitles[11];
                                descriptiontext.text = subnauticadictionary[86];
                            }
                            else if (level5.value == 12)
                            {
                                titletext.text = artifacttitles[12];
                                descriptiontext.text = subnauticadictionary[87];
                            }
                            else if (level5.value == 13)
                            {
                                titletext.text = artifacttitles[13];
                                descriptiontext.text = subnauticadictionary[88];
                            }
                            else if (level5.value == 14)
                            {
                                titletext.text = artifacttitles[14];
                                descriptiontext.text = subnauticadictionary[89];
                            }
                            else if (level5.value == 15)
                            {
                                titletext.text = artifacttitles[15];
                                descriptiontext.text = subnauticadictionary[90];
                            }
                            else if (level5.value == 16)
                            {
                                titletext.text = artifacttitles[16];
                                descriptiontext.text = subnauticadictionary[91];
                            }
                            else if (level5.value == 17)
                            {
                                titletext.text = artifacttitles[17];
                                descriptiontext.text = subnauticadictionary[92];
                            }
                            else if (level5.value == 18)
                            {
                                titletext.text = artifacttitles[18];
                                descriptiontext.text = subnauticadictionary[93];
                            }
                            else if (level5.value == 19)
                            {
                                titletext.text = artifacttitles[19];
                                descriptiontext.text = subnauticadictionary[94];
                            }
                            else if (level5.value == 20)
                            {
                                titletext.text = artifacttitles[20];
                                descriptiontext.text = subnauticadictionary[95];
                            }
                            else if (level5.value == 21)
                            {
                                titletext.text = artifacttitles[21];
                                descriptiontext.text = subnauticadictionary[96];
                            }
                            else if (level5.value == 22)
                            {
                                titletext.text = artifacttitles[22];
                                descriptiontext.text = subnauticadictionary[97];
                            }
                            else if (level5.value == 23)
                            {
                                titletext.text = artifacttitles[23];
                                descriptiontext.text = subnauticadictionary[98];
                            }
                            else if (level5.value == 24)
                            {
                                titletext.text = artifacttitles[24];
                                descriptiontext.text = subnauticadictionary[99];
                            }
                            else if (level5.value == 25)
                            {
                                titletext.text = artifacttitles[25];
                                descriptiontext.text = subnauticadictionary[100];
                            }
                            else if (level5.value == 26)
                            {
                                titletext.text = artifacttitles[26];
                                descriptiontext.text = subnauticadictionary[101];
                            }
                            else if (level5.value == 27)
                            {
                                titletext.text = artifacttitles[27];
                                descriptiontext.text = subnauticadictionary[102];
                            }
                            else if (level5.value == 28)
                            {
                                titletext.text = artifacttitles[28];
                                descriptiontext.text = subnauticadictionary[103];
                            }
                            else if (level5.value == 29)
                            {
                                titletext.text = artifacttitles[29];
                                descriptiontext.text = subnauticadictionary[104];
                            }
                            else if (level5.value == 30)
                            {
                                titletext.text = artifacttitles[30];
                                descriptiontext.text = subnauticadictionary[105];
                            }
                            else if (level5.value == 31)
                            {
                                titletext.text = artifacttitles[31];
                                descriptiontext.text = subnauticadictionary[106];
                            }
                            else if (level5.value == 32)
                            {
                                titletext.text = artifacttitles[32];
                                descriptiontext.text = subnauticadictionary[107];
                            }
                            else if (level5.value == 33)
                            {
                                titletext.text = artifacttitles[33];
                                descriptiontext.text = subnauticadictionary[108];
                            }
                            else if (level5.value == 34)
                            {
                                titletext.text = artifacttitles[34];
                                descriptiontext.text = subnauticadictionary[109];
                            }
                        }
                    }
                }
                else if (level2.value == 1)
                {

                    // level2 value 1 switches level3 to level3list2. Its values 0 to 2 pick slices
                    // of subnauticafaunatitles, and values 3 to 5 pick slices of
                    // subnauticafloratitles. Every branch here ends at level4, so each one empties
                    // level5.
                    level3.ClearOptions();
                    level3.AddOptions(level3list2);
                    if (level3.value == 0)
                    {
                        level4.ClearOptions();
                        level4.AddOptions(carnivoretitles);
                        level5.ClearOptions();

                        // Carnivore bodies use the fauna indices unchanged, starting at 0, so
                        // level4 value 6 reads subnauticafauna[6].
                        if (level4.value == 0)
                        {
                            titletext.text = carnivoretitles[0];
                            descriptiontext.text = subnauticafauna[0];
                        }
                        else if (level4.value == 1)
                        {
                            titletext.text = carnivoretitles[1];
                            descriptiontext.text = subnauticafauna[1];

                        }
                        else if (level4.value == 2)
                        {
                            titletext.text = carnivoretitles[2];
                            descriptiontext.text = subnauticafauna[2];
                        }
                        else if (level4.value == 3)
                        {
                            titletext.text = carnivoretitles[3];
                            descriptiontext.text = subnauticafauna[3];
                        }
                        else if (level4.value == 4)
                        {
                            titletext.text = carnivoretitles[4];
                            descriptiontext.text = subnauticafauna[4];
                        }
                        else if (level4.value == 5)
                        {
                            titletext.text = carnivoretitles[5];
                            descriptiontext.text = subnauticafauna[5];
                        }
                        else if (level4.value == 6)
                        {
                            titletext.text = carnivoretitles[6];
                            descriptiontext.text = subnauticafauna[6];
                        }
                        else if (level4.value == 7)
                        {
                            titletext.text = carnivoretitles[7];
                            descriptiontext.text = subnauticafauna[7];
                        }
                        else if (level4.value == 8)
                        {
                            titletext.text = carnivoretitles[8];
                            descriptiontext.text = subnauticafauna[8];
                        }
                        else if (level4.value == 9)
                        {
                            titletext.text = carnivoretitles[9];
                            descriptiontext.text = subnauticafauna[9];
                        }
                        else if (level4.value == 10)
                        {
                            titletext.text = carnivoretitles[10];
                            descriptiontext.text = subnauticafauna[10];
                        }
                        else if (level4.value == 11)
                        {
                            titletext.text = carnivoretitles[11];
                            descriptiontext.text = subnauticafauna[11];
                        }
                        else if (level4.value == 12)
                        {
                            titletext.text = carnivoretitles[12];
                            descriptiontext.text = subnauticafauna[12];
                        }
                        else if (level4.value == 13)
                        {
                            titletext.text = carnivoretitles[13];
                            descriptiontext.text = subnauticafauna[13];
                        }
                        else if (level4.value == 14)
                        {
                            titletext.text = carnivoretitles[14];
                            descriptiontext.text = subnauticafauna[14];
                        }
                    }
                    else if (level3.value == 1)
                    {
                        level4.ClearOptions();
                        level4.AddOptions(herbivoretitles);
                        level5.ClearOptions();

                        // Herbivore bodies are offset by the slice start of 14. level4 value 0
                        // reads subnauticafauna[14], and value 21 reads [35], the last index
                        // before otherfaunatitles begins at 36.
                        if (level4.value == 0)
                        {
                            titletext.text = herbivoretitles[0];
                            descriptiontext.text = subnauticafauna[14];
                        }
                        else if (level4.value == 1)
                        {
                            titletext.text = herbivoretitles[1];
                            descriptiontext.text = subnauticafauna[15];

                        }
                        else if (level4.value == 2)
                        {
                            titletext.text = herbivoretitles[2];
                            descriptiontext.text = subnauticafauna[16];
                        }
                        else if (level4.value == 3)
                        {
                            titletext.text = herbivoretitles[3];
                            descriptiontext.text = subnauticafauna[17];
                        }
                        else if (level4.value == 4)
                        {
                            titletext.text = herbivoretitles[4];
                            descriptiontext.text = subnauticafauna[18];
                        }
                        else if (level4.value == 5)
                        {
                            titletext.text = herbivoretitles[5];
                            descriptiontext.text = subnauticafauna[19];
                        }
                        else if (level4.value == 6)
                        {
                            titletext.text = herbivoretitles[6];
                            descriptiontext.text = subnauticafauna[20];
                        }
                        else if (level4.value == 7)
                        {
                            titletext.text = herbivoretitles[7];
                            descriptiontext.text = subnauticafauna[21];
                        }
                        else if (level4.value == 8)
                        {
                            titletext.text = herbivoretitles[8];
                            descriptiontext.text = subnauticafauna[22];
                        }
                        else if (level4.value == 9)
                        {
                            titletext.text = herbivoretitles[9];
                            descriptiontext.text = subnauticafauna[23];
                        }
                        else if (level4.value == 10)
                        {
                            titletext.text = herbivoretitles[10];
                            descriptiontext.text = subnauticafauna[24];
                        }
                        else if (level4.value == 11)
                        {
                            titletext.text = herbivoretitles[11];
                            descriptiontext.text = subnauticafauna[25];
                        }
                        else if (level4.value == 12)
                        {
                            titletext.text = herbivoretitles[12];
                            descriptiontext.text = subnauticafauna[26];
                        }
                        else if (level4.value == 13)
                        {
                            titletext.text = herbivoretitles[13];
                            descriptiontext.text = subnauticafauna[27];
                        }
                        else if (level4.value == 14)
                        {
                            titletext.text = herbivoretitles[14];
                            descriptiontext.text = subnauticafauna[28];
                        }
                        else if (level4.value == 15)
                        {
                            titletext.text = herbivoretitles[15];
                            descriptiontext.text = subnauticafauna[29];

                        }
                        else if (level4.value == 16)
                        {
                            titletext.text = herbivoretitles[16];
                            descriptiontext.text = subnauticafauna[30];
                        }
                        else if (level4.value == 17)
                        {
                            titletext.text = herbivoretitles[17];
                            descriptiontext.text = subnauticafauna[31];
                        }
                        else if (level4.value == 18)
                        {
                            titletext.text = herbivoretitles[18];
                            descriptiontext.text = subnauticafauna[32];
                        }
                        else if (level4.value == 19)
                        {
                            titletext.text = herbivoretitles[19];
                            descriptiontext.text = subnauticafauna[33];
                        }
                        else if (level4.value == 20)
                        {
                            titletext.text = herbivoretitles[20];
                            descriptiontext.text = subnauticafauna[34];
                        }
                        else if (level4.value == 21)
                        {
                            titletext.text = herbivoretitles[21];
                            descriptiontext.text = subnauticafauna[35];
                        }
                    }
                    else if (level3.value == 2)
                    {
                        level4.ClearOptions();
                        level4.AddOptions(otherfaunatitles);
                        level5.ClearOptions();

                        // otherfaunatitles starts at 36, so values 0 to 3 read subnauticafauna[36]
                        // to [39].
                        if (level4.value == 0)
                        {
                            titletext.text = otherfaunatitles[0];
                            descriptiontext.text = subnauticafauna[36];
                        }
                        else if (level4.value == 1)
                        {
                            titletext.text = otherfaunatitles[1];
                            descriptiontext.text = subnauticafauna[37];

                        }
                        else if (level4.value == 2)
                        {
                            titletext.text = otherfaunatitles[2];
                            descriptiontext.text = subnauticafauna[38];
                        }
                        else if (level4.value == 3)
                        {
                            titletext.text = otherfaunatitles[3];
                            descriptiontext.text = subnauticafauna[39];

                        }
                    }
                    else if (level3.value == 3)
                    {
                        level4.ClearOptions();
                        level4.AddOptions(coraltitles);
                        level5.ClearOptions();

                        // Coral bodies share the flora indices from 0, so value 5 reads
                        // subnauticaflora[5].
                        if (level4.value == 0)
                        {
                            titletext.text = coraltitles[0];
                            descriptiontext.text = subnauticaflora[0];
                        }
                        else if (level4.value == 1)
                        {
                            titletext.text = coraltitles[1];
                            descriptiontext.text = subnauticaflora[1];

                        }
                        else if (level4.value == 2)
                        {
                            titletext.text = coraltitles[2];
                            descriptiontext.text = subnauticaflora[2];
                        }
                        else if (level4.value == 3)
                        {
                            titletext.text = coraltitles[3];
                            descriptiontext.text = subnauticaflora[3];
                        }
                        else if (level4.value == 4)
                        {
                            titletext.text = coraltitles[4];
                            descriptiontext.text = subnauticaflora[4];
                        }
                        else if (level4.value == 5)
                        {
                            titletext.text = coraltitles[5];
                            descriptiontext.text = subnauticaflora[5];
                        }
                        else if (level4.value == 6)
                        {
                            titletext.text = coraltitles[6];
                            descriptiontext.text = subnauticaflora[6];
                        }
                        else if (level4.value == 7)
                        {
                            titletext.text = coraltitles[7];
                            descriptiontext.text = subnauticaflora[7];
                        }
                    }
                    else if (level3.value == 5)
                    {
                        // The branches are tested in the order 3, 5, 4. Each one tests a single
                        // value, so this order does not change which branch runs.
                        level4.ClearOptions();
                        level4.AddOptions(fossiltitles);
                        level5.ClearOptions();

                        if (level4.value == 0)
                        {
                            titletext.text = fossiltitles[0];
                            // Titles here come from the flora block starting at 8, and so do the
                            // bodies. Title 0 is paired with body 8.
                            descriptiontext.text = subnauticaflora[8];
                        }
                        else if (level4.value == 1)
                        {
                            titletext.text = fossiltitles[1];
                            descriptiontext.text = subnauticaflora[9];
                        }
                        else if (level4.value == 2)
                        {
                            titletext.text = fossiltitles[2];
                            descriptiontext.text = subnauticaflora[10];
                        }
                        else if (level4.value == 3)
                        {
                            titletext.text = fossiltitles[3];
                            descriptiontext.text = subnauticaflora[11];
                        }
                        else if (level4.value == 4)
                        {
                            titletext.text = fossiltitles[4];
                            descriptiontext.text = subnauticaflora[12];
                        }
                    }
                    else if (level3.value == 4)
                    {
                        // floratitles is the longest level4 list, with 45 entries from 13 to 57,
                        // and value n reads subnauticaflora[13 + n]. For example, value 37 reads
                        // body 50.
                        level4.ClearOptions();
                        level4.AddOptions(floratitles);
                        level5.ClearOptions();

                        if (level4.value == 0)
                        {
                            titletext.text = floratitles[0];
                            descriptiontext.text = subnauticaflora[13];
                        }
                        else if (level4.value == 1)
                        {
                            titletext.text = floratitles[1];
                            descriptiontext.text = subnauticaflora[14];

                        }
                        else if (level4.value == 2)
                        {
                            titletext.text = floratitles[2];
                            descriptiontext.text = subnauticaflora[15];
                        }
                        else if (level4.value == 3)
                        {
                            titletext.text = floratitles[3];
                            descriptiontext.text = subnauticaflora[16];
                        }
                        else if (level4.value == 4)
                        {
                            titletext.text = floratitles[4];
                            descriptiontext.text = subnauticaflora[17];
                        }
                        else if (level4.value == 5)
                        {
                            titletext.text = floratitles[5];
                            descriptiontext.text = subnauticaflora[18];
                        }
                        else if (level4.value == 6)
                        {
                            titletext.text = floratitles[6];
                            descriptiontext.text = subnauticaflora[19];
                        }
                        else if (level4.value == 7)
                        {
                            titletext.text = floratitles[7];
                            descriptiontext.text = subnauticaflora[20];
                        }
                        else if (level4.value == 8)
                        {
                            titletext.text = floratitles[8];
                            descriptiontext.text = subnauticaflora[21];
                        }
                        else if (level4.value == 9)
                        {
                            titletext.text = floratitles[9];
                            descriptiontext.text = subnauticaflora[22];
                        }
                        else if (level4.value == 10)
                        {
                            titletext.text = floratitles[10];
                            descriptiontext.text = subnauticaflora[23];
                        }
                        else if (level4.value == 11)
                        {
                            titletext.text = floratitles[11];
                            descriptiontext.text = subnauticaflora[24];
                        }
                        else if (level4.value == 12)
                        {
                            titletext.text = floratitles[12];
                            descriptiontext.text = subnauticaflora[25];
                        }
                        else if (level4.value == 13)
                        {
                            titletext.text = floratitles[13];
                            descriptiontext.text = subnauticaflora[26];
                        }
                        else if (level4.value == 14)
                        {
                            titletext.text = floratitles[14];
                            descriptiontext.text = subnauticaflora[27];
                        }
                        else if (level4.value == 15)
                        {
                            titletext.text = floratitles[15];
                            descriptiontext.text = subnauticaflora[28];
                        }
                        else if (level4.value == 16)
                        {
                            titletext.text = floratitles[16];
                            descriptiontext.text = subnauticaflora[29];
                        }
                        else if (level4.value == 17)
                        {
                            titletext.text = floratitles[17];
                            descriptiontext.text = subnauticaflora[30];
                        }
                        else if (level4.value == 18)
                        {
                            titletext.text = floratitles[18];
                            descriptiontext.text = subnauticaflora[31];
                        }
                        else if (level4.value == 19)
                        {
                            titletext.text = floratitles[19];
                            descriptiontext.text = subnauticaflora[32];
                        }
                        else if (level4.value == 20)
                        {
                            titletext.text = floratitles[20];
                            descriptiontext.text = subnauticaflora[33];
                        }
                        else if (level4.value == 21)
                        {
                            titletext.text = floratitles[21];
                            descriptiontext.text = subnauticaflora[34];
                        }
                        else if (level4.value == 22)
                        {
                            titletext.text = floratitles[22];
                            descriptiontext.text = subnauticaflora[35];
                        }
                        else if (level4.value == 23)
                        {
                            titletext.text = floratitles[23];
                            descriptiontext.text = subnauticaflora[36];
                        }
                        else if (level4.value == 24)
                        {
                            titletext.text = floratitles[24];
                            descriptiontext.text = subnauticaflora[37];
                        }
                        else if (level4.value == 25)
                        {
                            titletext.text = floratitles[25];
                            descriptiontext.text = subnauticaflora[38];
                        }
                        else if (level4.value == 26)
                        {
                            titletext.text = floratitles[26];
                            descriptiontext.text = subnauticaflora[39];
                        }
                        else if (level4.value == 27)
                        {
                            titletext.text = floratitles[27];
                            descriptiontext.text = subnauticaflora[40];
                        }
                        else if (level4.value == 28)
                        {
                            titletext.text = floratitles[28];
                            descriptiontext.text = subnauticaflora[41];
                        }
                        else if (level4.value == 29)
                        {
                            titletext.text = floratitles[29];
                            descriptiontext.text = subnauticaflora[42];
                        }
                        else if (level4.value == 30)
                        {
                            titletext.text = floratitles[30];
                            descriptiontext.text = subnauticaflora[43];
                        }
                        else if (level4.value == 31)
                        {
                            titletext.text = floratitles[31];
                            descriptiontext.text = subnauticaflora[44];
                        }
                        else if (level4.value == 32)
                        {
                            titletext.text = floratitles[32];
                            descriptiontext.text = subnauticaflora[45];
                        }
                        else if (level4.value == 33)
                        {
                            titletext.text = floratitles[33];
                            descriptiontext.text = subnauticaflora[46];
                        }
                        else if (level4.value == 34)
                        {
                            titletext.text = floratitles[34];
                            descriptiontext.text = subnauticaflora[47];
                        }
                        else if (level4.value == 35)
                        {
                            titletext.text = floratitles[35];
                            descriptiontext.text = subnauticaflora[48];
                        }
                        else if (level4.value == 36)
                        {
                            titletext.text = floratitles[36];
                            descriptiontext.text = subnauticaflora[49];
                        }
                        else if (level4.value == 37)
                        {
                            titletext.text = floratitles[37];
                            descriptiontext.text = subnauticaflora[50];

                        }
                        else if (level4.value == 38)
                        {
                            titletext.text = floratitles[38];
                            descriptiontext.text = subnauticaflora[51];
                        }
                        else if (level4.value == 39)
                        {
                            titletext.text = floratitles[39];
                            descriptiontext.text = subnauticaflora[52];
                        }
                        else if (level4.value == 40)
                        {
                            titletext.text = floratitles[40];
                            descriptiontext.text = subnauticaflora[53];
                        }
                        else if (level4.value == 41)
                        {
                            titletext.text = floratitles[41];
                            descriptiontext.text = subnauticaflora[54];
                        }
                        else if (level4.value == 42)
                        {
                            titletext.text = floratitles[42];
                            descriptiontext.text = subnauticaflora[55];
                        }
                        else if (level4.value == 43)
                        {
                            titletext.text = floratitles[43];
                            descriptiontext.text = subnauticaflora[56];
                        }
                        else if (level4.value == 44)
                        {
                            titletext.text = floratitles[44];
                            descriptiontext.text = subnauticaflora[57];

                        }
                    }
                }
                else if (level2.value == 2)
                {

                    // level2 value 2 fills level3 from level3list3 and empties level5 once, before
                    // branching, because all four equipment branches end at level4.
                    level3.ClearOptions();
                    level3.AddOptions(level3list3);
                    level5.ClearOptions();

                    if (level3.value == 0)
                    {
                        level4.ClearOptions();
                        level4.AddOptions(tooltitles);
                        // Tool bodies use the list indices unchanged, so value 3 reads
                        // subnauticaalterra[3].
                        if (level4.value == 0)
                        {
                            titletext.text = tooltitles[0];
                            descriptiontext.text = subnauticaalterra[0];
                        }
                        else if (level4.value == 1)
                        {
                            titletext.text = tooltitles[1];
                            descriptiontext.text = subnauticaalterra[1];
                        }
                        else if (level4.value == 2)
                        {
                            titletext.text = tooltitles[2];
                            descriptiontext.text = subnauticaalterra[2];
                        }
                        else if (level4.value == 3)
                        {
                            titletext.text = tooltitles[3];
                            descriptiontext.text = subnauticaalterra[3];
                        }
                        else if (level4.value == 4)
                        {
                            titletext.text = tooltitles[4];
                            descriptiontext.text = subnauticaalterra[4];
                        }
                        else if (level4.value == 5)
                        {
                            titletext.text = tooltitles[5];
                            descriptiontext.text = subnauticaalterra[5];
                        }
                        else if (level4.value == 6)
                        {
                            titletext.text = tooltitles[6];
                            descriptiontext.text = subnauticaalterra[6];
                        }
                        else if (level4.value == 7)
                        {
                            titletext.text = tooltitles[7];
                            descriptiontext.text = subnauticaalterra[7];
                        }
                    }
                    else if (level3.value == 1)
                    {
                        level4.ClearOptions();
                        level4.AddOptions(habitattitles);
                        // Habitat bodies start at 8, so value 10 reads subnauticaalterra[18], the
                        // slice's last entry.
                        if (level4.value == 0)
                        {
                            titletext.text = habitattitles[0];
                            descriptiontext.text = subnauticaalterra[8];
                        }
                        else if (level4.value == 1)
                        {
                            titletext.text = habitattitles[1];
                            descriptiontext.text = subnauticaalterra[9];
                        }
                        else if (level4.value == 2)
                        {
                            titletext.text = habitattitles[2];
                            descriptiontext.text = subnauticaalterra[10];
                        }
                        else if (level4.value == 3)
                        {
                            titletext.text = habitattitles[3];
                            descriptiontext.text = subnauticaalterra[11];
                        }
                        else if (level4.value == 4)
                        {
                            titletext.text = habitattitles[4];
                            descriptiontext.text = subnauticaalterra[12];
                        }
                        else if (level4.value == 5)
                        {
                            titletext.text = habitattitles[5];
                            descriptiontext.text = subnauticaalterra[13];
                        }
                        else if (level4.value == 6)
                        {
                            titletext.text = habitattitles[6];
                            descriptiontext.text = subnauticaalterra[14];
                        }
                        else if (level4.value == 7)
                        {
                            titletext.text = habitattitles[7];
                            descriptiontext.text = subnauticaalterra[15];
                        }
                        else if (level4.value == 8)
                        {
                            titletext.text = habitattitles[8];
                            descriptiontext.text = subnauticaalterra[16];
                        }
                        else if (level4.value == 9)
                        {
                            titletext.text = habitattitles[9];
                            descriptiontext.text = subnauticaalterra[17];
                        }
                        else if (level4.value == 10)
                        {
                            titletext.text = habitattitles[10];
                            descriptiontext.text = subnauticaalterra[18];
                        }
                    }
                    else if (level3.value == 2)
                    {
                        level4.ClearOptions();
                        level4.AddOptions(powertitles);
                        // Power bodies start at 19, so values 0 to 3 read entries 19 to 22.
                        if (level4.value == 0)
                        {
                            titletext.text = powertitles[0];
                            descriptiontext.text = subnauticaalterra[19];
                        }
                        else if (level4.value == 1)
                        {
                            titletext.text = powertitles[1];
                            descriptiontext.text = subnauticaalterra[20];
                        }
                        else if (level4.value == 2)
                        {
                            titletext.text = powertitles[2];
                            descriptiontext.text = subnauticaalterra[21];
                        }
                        else if (level4.value == 3)
                        {
                            titletext.text = powertitles[3];
                            descriptiontext.text = subnauticaalterra[22];
                        }
                    }
                    else if (level3.value == 3)
                    {
                        level4.ClearOptions();
                        level4.AddOptions(vehicletitles);
                        // Vehicle bodies start at 23, so value 4 reads subnauticaalterra[27].
                        if (level4.value == 0)
                        {
                            titletext.text = vehicletitles[0];
                            descriptiontext.text = subnauticaalterra[23];
                        }
                        else if (level4.value == 1)
                        {
                            titletext.text = vehicletitles[1];
                            descriptiontext.text = subnauticaalterra[24];

                        }
                        else if (level4.value == 2)
                        {
                            titletext.text = vehicletitles[2];
                            descriptiontext.text = subnauticaalterra[25];
                        }
                        else if (level4.value == 3)
                        {
                            titletext.text = vehicletitles[3];
                            descriptiontext.text = subnauticaalterra[26];
                        }
                        else if (level4.value == 4)
                        {
                            titletext.text = vehicletitles[4];
                            descriptiontext.text = subnauticaalterra[27];
                        }
                    }
                }
                else if (level2.value == 3)
                {
                    // level2 value 3 has no lower levels. level3 to level5 are emptied, and a
                    // fixed title and help text are shown instead of list entries. Both are
                    // reassigned every frame, and the input controls were switched off at the top
                    // of this branch.
                    level4.ClearOptions();
                    level5.ClearOptions();
                    level3.ClearOptions();
                    titletext.text = "the Alterra PDA:  Never be without A highly advanced AI and companion";
                    descriptiontext.text = "Congratulations on your purchase of the Alterra Handheld PDA.  This version includes many features (Fully integrated databank, Inventory, GPS map, and camera), making your life easier. \nWhen you boot up the Alterra handheld PDA, a booting sequence will occur.  If you are loading it up for the first time, a page will come up asking for you to input a 4-letter PDA ID, which will be asked for when needed. \nNote: your Alterra PDA supports vertical and horizontal use.  These instructions are only for horizontal use, so we recommend you become familiar with it’s horizontal mode before moving on to vertical.\n The inventory can be toggled back and forth between item mode and checklist mode by the toggle on the left-hand side of the screen.  In checklist mode, pressing “Add Checkbox” will create a new checkbox (Which can be named, by pressing the checkbox label, and entering a new name in the input field above), and when in the inventory mode, simply rename boxes by pressing on them, and then type in the new name in the box above.\n The map is very simple, just press on the Beacon symbol to create a new beacon, and then press the beacon to name it (type in the name in the input box below).  Use the slider to zoom in and out.  The box in the lower right is a distance calculator.  Merely choose the starting position and the ending position, and the distance will be calculated(As the ice-bear propels itself(or, to use a more quaint expression, as the crow flies)).  To record a journey, press the symbol under the beacon symbol.  The journey will then be recorded.  To end a journey, press the symbol again, and a box will come up asking if you want to save the journey, continue it, or delete it.  \nThe databank is also very simple, just press “Edit Title” to edit the title (input text in the text box below), and press on the main text viewer o edit the main body.  Press “Save Article” to save the current article, and “Delete current article”, to delete the current article.  Use the dropdown system to scroll between them (note: This databank also contains the full recorded articles of Riley Fleeceman (The Aurora survivor), who recently returned from planet 4546B, using an Alterra-designed rocket).  \nThe photos tab is another easy one, press “Take Picture” to take a picture, which will then appear on the left hand scroller.  Press “Switch camera” to switch from your front-facing camera to your back-facing one(Note:  some devices do not have a back-facing camera, so then the camera will quietly break until you switch it back again).  \nTo move between pages, simply swipe back and forth, or use the scrollbar at the top.  To delete a page, press the “-“ button at the top right.  To add a page, press the “+” button at the top left, which will then bring up a page asking you to choose a page to add(Note:  Only one Camera, databank, and map are allowed at any time).  Pressing “Factory Reset” at the top right will bring up a page prompting you to input your PDA ID. \n(note: PDA-connect was advertised for this version of the Alterra handheld PDA, but in reality will not be ready for quite some time)\nShare and enjoy!\nThe Alterra PDA:  The next best thing since sliced omicron-deli-particles.\n";
                }
            }
            else
            {
                // Personal mode. Before anything else, the shown title and body are written back
                // into the selected slot. This means text typed on an earlier frame is saved into
                // the lists, and from there into PlayerPrefs on the next frame. level2 value is
                // used as the index, so nothing is written back while it is not below the list
                // size, as when it still holds a choice from the built-in lists.
                if (level2.value < Info.personal.Count)
                {
                    Info.personaltitles[level2.value] = titletext.text;
                    Info.personal[level2.value] = descriptiontext.text;
                }
                // isdoingarticlex chooses which field the input box feeds: 1 copies the draft into
                // the body, 2 copies it into the title, and any other value leaves both alone. The
                // write-back above runs before this copy, so a draft shown now only reaches Info
                // on the next frame.
                if (isdoingarticlex == 1)
                {
                    descriptiontext.text = enterarticletext.text;
                }
                else if (isdoingarticlex == 2)
                {
                    titletext.text = enterarticletext.text;
                }
                // All lower levels are emptied, and level2 is rebuilt from Info.personaltitles
                // every frame. A renamed title therefore appears in the dropdown as soon as it has
                // been written back, and level2's value serves as the index into both personal
                // lists.
                level5.ClearOptions();
                level4.ClearOptions();
                level3.ClearOptions();
                level2.ClearOptions();
                level2.AddOptions(Info.personaltitles);
                // The editing controls are switched on only in this branch, and the built-in
                // branch switches them off again each frame. Their vertical copies follow one
                // frame later through the mirroring at the top of Update.
                editarticlename.interactable = true;
                Savecurrentarticle.interactable = true;
                deletearticle.interactable = true;
                enterarticletext.interactable = true;
                edit.interactable = true;
            }
           
        }
    }
}
