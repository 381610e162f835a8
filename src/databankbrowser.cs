using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public partial class databank : MonoBehaviour {

    /// <summary>
    /// Runs every frame. It keeps the portrait and landscape copies of the browser in step, lays
    /// out the five dropdowns, writes the personal articles to PlayerPrefs, and then fills the
    /// dropdown chain and the title and body for the current selection.
    /// </summary>
    void Update()
    {
        // The portrait buttons copy their interactable state from the landscape buttons. That
        // state is only set further down in this method, so the portrait copy shows the value from
        // the previous frame.
        deletepage_vertical.interactable = deletearticle.interactable;
        edit_vertical.interactable = edit.interactable;
        // The portrait title and body only mirror the landscape text fields. All article selection
        // and editing writes to titletext and descriptiontext.
        description_vertical.text = descriptiontext.text;
        title_vertical.text = titletext.text;
        // The portrait layout is used only when rotation is enabled and the screen is in either
        // portrait orientation. Every other case, including rotation being disabled, falls through
        // to the landscape branch.
        if (((Screen.orientation == ScreenOrientation.Portrait) && (Info.rotationenabled == true)) || ((Screen.orientation == ScreenOrientation.PortraitUpsideDown) && (Info.rotationenabled == true)))
        {
            Databank_vertical.alpha = 1;
            Databank_vertical.blocksRaycasts = true;
            // level1 to level5 are aliases that point at whichever set of dropdowns is on screen.
            // All the selection logic below reads and writes through them, so it works the same in
            // both orientations.
            level1 = level1_vertical;
            level2 = level2_vertical;
            level3 = level3_vertical;
            level4 = level4_vertical;
            level5 = level5_vertical;
            // Copies the portrait selection onto the landscape dropdowns, so switching orientation
            // keeps the user's place. The check means values are only written when something
            // differs, which avoids setting every value on every frame.
            if ((level1_horizontal.value != level1.value) || (level2_horizontal.value != level2.value) || (level3_horizontal.value != level3.value) || (level4_horizontal.value != level4.value) || (level5_horizontal.value != level5.value))
            {
                level1_horizontal.value = level1.value;
                level2_horizontal.value = level2.value;
                level3_horizontal.value = level3.value;
                level4_horizontal.value = level4.value;
                level5_horizontal.value = level5.value;
            }

            // The visible input field becomes the editing target. Its text is copied into the
            // hidden twin so edits survive a rotation.
            enterarticletext = article_vertical;
            article_horizontal.text = enterarticletext.text;

            // Moves the portrait canvas to the end of its sibling list, so it draws above the
            // landscape layout it shares a parent with.
            Databank_vertical.transform.SetAsLastSibling();

            // Sizes the scroll content to the body text. Each wrapped line gets 80 units of height
            // in portrait, so 12 lines give a height of 960 at a fixed width of 850. The line
            // count comes from the last text generation, so the height can trail a text change by
            // a frame.
            content_vertical.GetComponent<RectTransform>().sizeDelta = new Vector2(850, description_vertical.cachedTextGenerator.lines.Count * 80);


                // A dropdown that is open has more than three children, because Unity UI adds its
                // option list and blocker as children while it is expanded. The branches below
                // check level1 first, then level2, level3 and level4, and push the lower dropdowns
                // down so the open list does not cover them.
                if (level1.transform.childCount > 3)
                {
                    // While level1 is open, the lower dropdowns are placed at absolute screen
                    // positions using position, not anchoredPosition. These values therefore
                    // depend on screen size and scale.
                    level2.GetComponent<RectTransform>().position = new Vector2(78, 325);
                    level3.GetComponent<RectTransform>().position = new Vector2(78, 285);
                    level4.GetComponent<RectTransform>().position = new Vector2(78, 245);
                    level5.GetComponent<RectTransform>().position = new Vector2(78, 205);

                    }

                else if (level2.transform.childCount > 3)
                {

                    // The offset shrinks as level2 has fewer options, because its open list is
                    // shorter. With more than three options, level3 sits at 0; with exactly one
                    // option it moves up to 110. Each dropdown below it keeps an 80-unit gap.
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
                        level3.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 110);
                        level4.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 30);
                        level5.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -50);
                    }
                    
                }
                else if ((level3.transform.childCount > 3) && (level3.options.Count > 0))
                {
                    level4.GetComponent<RectTransform>().position = new Vector2(78, 210);
                    level5.GetComponent<RectTransform>().position = new Vector2(78, 170);
                }
                else if ((level4.transform.childCount > 3) && (level4.options.Count > 0))
                {
                    // level4 lists with three or more entries need the larger drop, down to 170.
                    // Shorter lists use 215.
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
                    // This is the closed layout. Each dropdown is 40 units below the one above it,
                    // from 380 down to 260 in screen coordinates.
                    level2.GetComponent<RectTransform>().position = new Vector2(78, 380);
                    level3.GetComponent<RectTransform>().position = new Vector2(78, 340);
                    level4.GetComponent<RectTransform>().position = new Vector2(78, 300);
                    level5.GetComponent<RectTransform>().position = new Vector2(78, 260);
                }

        }
        else
        {
             // Sends the portrait canvas to the back. Together with alpha 0 and blocksRaycasts
             // false, this hides it and lets touches reach the landscape controls.
             Databank_vertical.transform.SetAsFirstSibling();

            Databank_vertical.alpha = 0;
            Databank_vertical.blocksRaycasts = false;
            level1 = level1_horizontal;
            level2 = level2_horizontal;
            level3 = level3_horizontal;
            level4 = level4_horizontal;
            level5 = level5_horizontal;

            // This mirrors the portrait branch in the other direction. The landscape selection is
            // copied onto the portrait dropdowns whenever any of the five values differ.
            if ((level1_vertical.value != level1.value) || (level2_vertical.value != level2.value) || (level3_vertical.value != level3.value) || (level4_vertical.value != level4.value) || (level5_vertical.value != level5.value))
            {
                level1_vertical.value = level1.value;
                level2_vertical.value = level2.value;
                level3_vertical.value = level3.value;
                level4_vertical.value = level4.value;
                level5_vertical.value = level5.value;
            }

            enterarticletext = article_horizontal;
            article_vertical.text = enterarticletext.text;

            // Landscape uses 50 units per text line instead of 80. For example, 12 lines give a
            // content height of 600.
            content.GetComponent<RectTransform>().sizeDelta = new Vector2(850, descriptiontext.cachedTextGenerator.lines.Count * 50);
            // In landscape, offsets are anchoredPosition values relative to each dropdown's
            // anchor, not absolute screen positions. For level2 open with more than three options,
            // level3 moves to -260, which is 110 below its closed place at -150. The dropdowns
            // below it follow 40 units apart each.
            if (level1.transform.childCount > 3)
            {


                level2.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -150);
                level3.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -190);
                level4.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -230);
                level5.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -270);

            }

            else if ((level2.transform.childCount > 3) && (level2.options.Count > 0))
            {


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

                level4.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -300);
                level5.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -340);
            }
            else if ((level4.transform.childCount > 3) && (level4.options.Count > 0))
            {
                // level4 lists with three or more entries move level5 to -340. Shorter lists move
                // it to -270.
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

                // This is the closed landscape layout, with a 40-unit step between dropdowns, from
                // -70 down to -190.
                level2.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -70);
                level3.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -110);
                level4.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -150);
                level5.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -190);

            }
        }
        // The personal articles are written to PlayerPrefs on every frame. They are stored as a
        // count plus numbered keys, "databanktitle0", "databankarticle0" and so on. Entries with
        // indices at or above the new count are never removed, so a reader has to rely on
        // "articlecount" and not on whether a key exists. Info.personal must be at least as long
        // as Info.personaltitles, or indexing it throws.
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
        // Info.hasdata is set on every frame this component updates.
        Info.hasdata = true;
        // Each GetRange(start, count) slices a fixed block out of the built-in title lists. For
        // example, GetRange(5, 10) holds entries 5 to 14. If a title list is shorter than start +
        // count, GetRange throws ArgumentException and the rest of this frame's update is skipped.
        // Adding or removing titles shifts every later block, so the starting indices here and the
        // body indices below must be changed together.
        List<string> subnauticatitles_0206893974 = subnauticatitles.GetRange(0, 4);
        List<string> subnauticatitles_58101520 = subnauticatitles.GetRange(5, 10);
        List<string> subnauticatitles_50152031 = subnauticatitles.GetRange(15, 16);
        List<string> subnauticatitles_88101214 = subnauticatitles.GetRange(31, 12);
        List<string> subnauticatitles_59012345 = subnauticatitles.GetRange(43, 5);
        List<string> subnauticatitles_60101520 = subnauticatitles.GetRange(48, 10);
        List<string> subnauticatitles_62012345 = subnauticatitles.GetRange(58, 3);
        List<string> subnauticatitles_6212345 = subnauticatitles.GetRange(61, 3);
        List<string> subnauticatitles_68122345 = subnauticatitles.GetRange(64, 4);
        List<string> subnauticatitles_71012345 = subnauticatitles.GetRange(68, 3);
        List<string> subnauticatitles_75123456 = subnauticatitles.GetRange(71, 4);
        // This block starts at 14. The block before it, subnauticafaunatitles_113, also covers
        // index 13 through GetRange(0, 14), so the two blocks sit next to each other with no
        // overlap.
        List<string> subnauticafaunatitles_1822 = subnauticafaunatitles.GetRange(14, 22);
        List<string> subnauticafaunatitles_113 = subnauticafaunatitles.GetRange(0, 14);
        List<string> subnauticafaunatitles_3640 = subnauticafaunatitles.GetRange(36, 4);
        List<string> subnauticafloratitles_780 = subnauticafloratitles.GetRange(0, 8);
        List<string> subnauticafloratitles_812 = subnauticafloratitles.GetRange(8, 5);
        List<string> subnauticatitles_35069 = subnauticatitles.GetRange(75, 35);
        List<string> subnauticafloratitles_4457 = subnauticafloratitles.GetRange(13, 45);
        List<string> subnauticaalterratitles_080 = subnauticaalterratitles.GetRange(0, 8);
        List<string> subnauticaalterratitles_146 = subnauticaalterratitles.GetRange(8, 11);
        List<string> subnauticaalterratitles_1922 = subnauticaalterratitles.GetRange(19, 4);
        List<string> subnauticaalterratitles_2327 = subnauticaalterratitles.GetRange(23, 5);
        // Dropdown options are rebuilt from scratch on every frame from the current values. A
        // value that falls outside the new option list matches no branch below, so the title and
        // body keep whatever was shown last.
        if (Databank.enabled)
        {
            // level1 value 0 is the built-in, read-only databank. The editing controls are
            // disabled, and the chain of dropdowns selects among fixed articles. Any other level1
            // value switches to the personal articles.
            if (level1.value == 0)
            {
                enterarticletext.interactable = false;
                Savecurrentarticle.interactable = false;
                deletearticle.interactable = false;
                editarticlename.interactable = false;
                edit.interactable = false;
                // Replacing the options does not reset the dropdown's value, so the same index
                // selects a new entry whenever the list underneath changes.
                level2.options.Clear();
                level2.AddOptions(level2list);
                if (level2.value == 0)
                {
                    level3.ClearOptions();
                    level3.AddOptions(level3list);
                    if (level3.value == 0)
                    {
                        level4.ClearOptions();
                        level4.AddOptions(level4list);
                        // Here level4 value 1 is tested before value 0. Both cases fill level5
                        // with a title block, and the body index is the block's first index plus
                        // level5 value. For example, value 3 in the block starting at 15 shows
                        // body 18.
                        if (level4.value == 1)
                        {
                            level5.ClearOptions();
                            level5.AddOptions(subnauticatitles_0206893974);
                            if (level5.value == 0)
                            {
                                titletext.text = subnauticatitles_0206893974[0];
                                descriptiontext.text = subnauticadictionary[0];
                            }
                            else if (level5.value == 1)
                            {
                                titletext.text = subnauticatitles_0206893974[1];
                                descriptiontext.text = subnauticadictionary[1];
                            }
                            else if (level5.value == 2)
                            {
                                titletext.text = subnauticatitles_0206893974[2];
                                descriptiontext.text = subnauticadictionary[2];
                            }
                            else if (level5.value == 3)
                            {
                                titletext.text = subnauticatitles_0206893974[3];
                                descriptiontext.text = subnauticadictionary[3];
                            }
                        }
                        else if (level4.value == 0)
                        {
                            level5.ClearOptions();
                            level5.AddOptions(subnauticatitles_50152031);
                            if (level5.value == 0)
                            {
                                titletext.text = subnauticatitles_50152031[0];
                                // The body index runs ahead of the title index by 15, the block's
                                // starting point. Title 0 is paired with body 15, and title 16
                                // with body 31.
                                descriptiontext.text = subnauticadictionary[15];
                            }
                            else if (level5.value == 1)
                            {
                                titletext.text = subnauticatitles_50152031[1];
                                descriptiontext.text = subnauticadictionary[16];
                            }
                            else if (level5.value == 2)
                            {
                                titletext.text = subnauticatitles_50152031[2];
                                descriptiontext.text = subnauticadictionary[17];
                            }
                            else if (level5.value == 3)
                            {
                                titletext.text = subnauticatitles_50152031[3];
                                descriptiontext.text = subnauticadictionary[18];
                            }
                            else if (level5.value == 4)
                            {
                                titletext.text = subnauticatitles_50152031[4];
                                descriptiontext.text = subnauticadictionary[19];
                            }
                            else if (level5.value == 5)
                            {
                                titletext.text = subnauticatitles_50152031[5];
                                descriptiontext.text = subnauticadictionary[20];
                            }
                            else if (level5.value == 6)
                            {
                                titletext.text = subnauticatitles_50152031[6];
                                descriptiontext.text = subnauticadictionary[21];
                            }
                            else if (level5.value == 7)
                            {
                                titletext.text = subnauticatitles_50152031[7];
                                descriptiontext.text = subnauticadictionary[22];
                            }
                            else if (level5.value == 8)
                            {
                                titletext.text = subnauticatitles_50152031[8];
                                descriptiontext.text = subnauticadictionary[23];
                            }
                            else if (level5.value == 9)
                            {
                                titletext.text = subnauticatitles_50152031[9];
                                descriptiontext.text = subnauticadictionary[24];
                            }
                            else if (level5.value == 10)
                            {
                                titletext.text = subnauticatitles_50152031[10];
                                descriptiontext.text = subnauticadictionary[25];
                            }
                            else if (level5.value == 11)
                            {
                                titletext.text = subnauticatitles_50152031[11];
                                descriptiontext.text = subnauticadictionary[26];
                            }
                            else if (level5.value == 12)
                            {
                                titletext.text = subnauticatitles_50152031[12];
                                descriptiontext.text = subnauticadictionary[27];
                            }
                            else if (level5.value == 13)
                            {
                                titletext.text = subnauticatitles_50152031[13];
                                descriptiontext.text = subnauticadictionary[28];
                            }
                            else if (level5.value == 14)
                            {
                                titletext.text = subnauticatitles_50152031[14];
                                descriptiontext.text = subnauticadictionary[29];
                            }
                            else if (level5.value == 15)
                            {
                                titletext.text = subnauticatitles_50152031[15];
                                descriptiontext.text = subnauticadictionary[30];
                            }
                            else if (level5.value == 16)
                            {
                                titletext.text = subnauticatitles_50152031[16];
                                descriptiontext.text = subnauticadictionary[31];
                            }
                        }
                    }
                    else if (level3.value == 1)
                    {
                        // For these level3 choices the article is picked directly by level4, so
                        // level5 is left empty.
                        level5.ClearOptions();
                        level4.ClearOptions();
                        level4.AddOptions(subnauticatitles_58101520);
                        if (level4.value == 0)
                        {
                            titletext.text = subnauticatitles_58101520[0];
                            // Body index is 5 plus level4 value. For example, value 10 gives body
                            // 15.
                            descriptiontext.text = subnauticadictionary[5];
                        }
                        else if (level4.value == 1)
                        {
                            titletext.text = subnauticatitles_58101520[1];
                            descriptiontext.text = subnauticadictionary[6];
                        }
                        else if (level4.value == 2)
                        {
                            titletext.text = subnauticatitles_58101520[2];
                            descriptiontext.text = subnauticadictionary[7];
                        }
                        else if (level4.value == 3)
                        {
                            titletext.text = subnauticatitles_58101520[3];
                            descriptiontext.text = subnauticadictionary[8];
                        }
                        else if (level4.value == 4)
                        {
                            titletext.text = subnauticatitles_58101520[4];
                            descriptiontext.text = subnauticadictionary[9];
                        }
                        else if (level4.value == 5)
                        {
                            titletext.text = subnauticatitles_58101520[5];
                            descriptiontext.text = subnauticadictionary[10];
                        }
                        else if (level4.value == 6)
                        {
                            titletext.text = subnauticatitles_58101520[6];
                            descriptiontext.text = subnauticadictionary[11];
                        }
                        else if (level4.value == 7)
                        {
                            titletext.text = subnauticatitles_58101520[7];
                            descriptiontext.text = subnauticadictionary[12];
                        }
                        else if (level4.value == 8)
                        {
                            titletext.text = subnauticatitles_58101520[8];
                            descriptiontext.text = subnauticadictionary[13];
                        }
                        else if (level4.value == 9)
                        {
                            titletext.text = subnauticatitles_58101520[9];
                            descriptiontext.text = subnauticadictionary[14];
                        }
                        else if (level4.value == 10)
                        {
                            titletext.text = subnauticatitles_58101520[10];
                            descriptiontext.text = subnauticadictionary[15];
                        }
                    }
                    else if (level3.value == 2)
                    {
                        level5.ClearOptions();
                        level4.ClearOptions();
                        level4.AddOptions(subnauticatitles_88101214);
                        if (level4.value == 0)
                        {
                            titletext.text = subnauticatitles_88101214[0];
                            // Body index is 31 plus level4 value. For example, value 11 gives body
                            // 42.
                            descriptiontext.text = subnauticadictionary[31];
                        }
                        else if (level4.value == 1)
                        {
                            titletext.text = subnauticatitles_88101214[1];
                            descriptiontext.text = subnauticadictionary[32];
                        }
                        else if (level4.value == 2)
                        {
                            titletext.text = subnauticatitles_88101214[2];
                            descriptiontext.text = subnauticadictionary[33];
                        }
                        else if (level4.value == 3)
                        {
                            titletext.text = subnauticatitles_88101214[3];
                            descriptiontext.text = subnauticadictionary[34];
                        }
                        else if (level4.value == 4)
                        {
                            titletext.text = subnauticatitles_88101214[4];
                            descriptiontext.text = subnauticadictionary[35];
                        }
                        else if (level4.value == 5)
                        {
                            titletext.text = subnauticatitles_88101214[5];
                            descriptiontext.text = subnauticadictionary[36];
                        }
                        else if (level4.value == 6)
                        {
                            titletext.text = subnauticatitles_88101214[6];
                            descriptiontext.text = subnauticadictionary[37];
                        }
                        else if (level4.value == 7)
                        {
                            titletext.text = subnauticatitles_88101214[7];
                            descriptiontext.text = subnauticadictionary[38];
                        }
                        else if (level4.value == 8)
                        {
                            titletext.text = subnauticatitles_88101214[8];
                            descriptiontext.text = subnauticadictionary[39];
                        }
                        else if (level4.value == 9)
                        {
                            titletext.text = subnauticatitles_88101214[9];
                            descriptiontext.text = subnauticadictionary[40];
                        }
                        else if (level4.value == 10)
                        {
                            titletext.text = subnauticatitles_88101214[10];
                            descriptiontext.text = subnauticadictionary[41];
                        }
                        else if (level4.value == 11)
                        {
                            titletext.text = subnauticatitles_88101214[11];
                            descriptiontext.text = subnauticadictionary[42];
                        }
                    }
                    else if (level3.value == 3)
                    {
                        level5.ClearOptions();
                        level4.ClearOptions();
                        level4.AddOptions(subnauticatitles_59012345);
                        if (level4.value == 0)
                        {
                            titletext.text = subnauticatitles_59012345[0];
                            // Body index is 43 plus level4 value.
                            descriptiontext.text = subnauticadictionary[43];
                        }
                        else if (level4.value == 1)
                        {
                            titletext.text = subnauticatitles_59012345[1];
                            descriptiontext.text = subnauticadictionary[44];
                        }
                        else if (level4.value == 2)
                        {
                            titletext.text = subnauticatitles_59012345[2];
                            descriptiontext.text = subnauticadictionary[45];
                        }
                        else if (level4.value == 3)
                        {
                            titletext.text = subnauticatitles_59012345[3];
                            descriptiontext.text = subnauticadictionary[46];
                        }
                        else if (level4.value == 4)
                        {
                            titletext.text = subnauticatitles_59012345[4];
                            descriptiontext.text = subnauticadictionary[47];
                        }
                    }
                    else if (level3.value == 4)
                    {
                        level5.ClearOptions();
                        level4.ClearOptions();
                        level4.AddOptions(subnauticatitles_60101520);
                        if (level4.value == 0)
                        {
                            titletext.text = subnauticatitles_60101520[0];
                            // Body index is 48 plus level4 value. For example, value 9 gives body
                            // 57.
                            descriptiontext.text = subnauticadictionary[48];
                        }
                        else if (level4.value == 1)
                        {
                            titletext.text = subnauticatitles_60101520[1];
                            descriptiontext.text = subnauticadictionary[49];
                        }
                        else if (level4.value == 2)
                        {
                            titletext.text = subnauticatitles_60101520[2];
                            descriptiontext.text = subnauticadictionary[50];
                        }
                        else if (level4.value == 3)
                        {
                            titletext.text = subnauticatitles_60101520[3];
                            descriptiontext.text = subnauticadictionary[51];
                        }
                        else if (level4.value == 4)
                        {
                            titletext.text = subnauticatitles_60101520[4];
                            descriptiontext.text = subnauticadictionary[52];
                        }
                        else if (level4.value == 5)
                        {
                            titletext.text = subnauticatitles_60101520[5];
                            descriptiontext.text = subnauticadictionary[53];
                        }
                        else if (level4.value == 6)
                        {
                            titletext.text = subnauticatitles_60101520[6];
                            descriptiontext.text = subnauticadictionary[54];
                        }
                        else if (level4.value == 7)
                        {
                            titletext.text = subnauticatitles_60101520[7];
                            descriptiontext.text = subnauticadictionary[55];
                        }
                        else if (level4.value == 8)
                        {
                            titletext.text = subnauticatitles_60101520[8];
                            descriptiontext.text = subnauticadictionary[56];
                        }
                        else if (level4.value == 9)
                        {
                            titletext.text = subnauticatitles_60101520[9];
                            descriptiontext.text = subnauticadictionary[57];
                        }
                    }
                    else if (level3.value == 5)
                    {
                        // level3 value 5 adds a fifth level. level4 picks one of six sub-blocks
                        // and level5 picks the article inside it. level5 is only cleared inside
                        // each level4 branch, so a level4 value with no branch here keeps the
                        // previous frame's level5 options.
                        level4.ClearOptions();
                        level4.AddOptions(level4list2);
                        if (level4.value == 0)
                        {
                            level5.ClearOptions();
                            level5.AddOptions(subnauticatitles_62012345);
                            if (level5.value == 0)
                            {
                                titletext.text = subnauticatitles_62012345[0];
                                // Body index is 58 plus level5 value.
                                descriptiontext.text = subnauticadictionary[58];
                            }
                            else if (level5.value == 1)
                            {
                                titletext.text = subnauticatitles_62012345[1];
                                descriptiontext.text = subnauticadictionary[59];
                            }
                            else if (level5.value == 2)
                            {
                                titletext.text = subnauticatitles_62012345[2];
                                descriptiontext.text = subnauticadictionary[60];
                            }
                        }
                        else if (level4.value == 1)
                        {
                            level5.ClearOptions();
                            level5.AddOptions(subnauticatitles_6212345);
                            if (level5.value == 0)
                            {
                                titletext.text = subnauticatitles_6212345[0];
                                // Body index is 61 plus level5 value.
                                descriptiontext.text = subnauticadictionary[61];
                            }
                            else if (level5.value == 1)
                            {
                                titletext.text = subnauticatitles_6212345[1];
                                descriptiontext.text = subnauticadictionary[62];
                            }
                            else if (level5.value == 2)
                            {
                                titletext.text = subnauticatitles_6212345[2];
                                descriptiontext.text = subnauticadictionary[63];
                            }
                        }
                        else if (level4.value == 2)
                        {
                            level5.ClearOptions();
                            level5.AddOptions(subnauticatitles_68122345);
                            if (level5.value == 0)
                            {
                                titletext.text = subnauticatitles_68122345[0];
                                // Body index is 64 plus level5 value.
                                descriptiontext.text = subnauticadictionary[64];
                            }
                            else if (level5.value == 1)
                            {
                                titletext.text = subnauticatitles_68122345[1];
                                descriptiontext.text = subnauticadictionary[65];
                            }
                            else if (level5.value == 2)
                            {
                                titletext.text = subnauticatitles_68122345[2];
                                descriptiontext.text = subnauticadictionary[66];
                            }
                            else if (level5.value == 3)
                            {
                                titletext.text = subnauticatitles_68122345[3];
                                descriptiontext.text = subnauticadictionary[67];
                            }
                        }
                        else if (level4.value == 3)
                        {
                            level5.ClearOptions();
                            level5.AddOptions(subnauticatitles_71012345);
                            if (level5.value == 0)
                            {
                                titletext.text = subnauticatitles_71012345[0];
                                // Body index is 68 plus level5 value.
                                descriptiontext.text = subnauticadictionary[68];
                            }
                            else if (level5.value == 1)
                            {
                                titletext.text = subnauticatitles_71012345[1];
                                descriptiontext.text = subnauticadictionary[69];
                            }
                            else if (level5.value == 2)
                            {
                                titletext.text = subnauticatitles_71012345[2];
                                descriptiontext.text = subnauticadictionary[70];
                            }
                        }
                        else if (level4.value == 4)
                        {
                            level5.ClearOptions();
                            level5.AddOptions(subnauticatitles_75123456);
                            if (level5.value == 0)
                            {
                                titletext.text = subnauticatitles_75123456[0];
                                // Body index is 71 plus level5 value.
                                descriptiontext.text = subnauticadictionary[71];
                            }
                            else if (level5.value == 1)
                            {
                                titletext.text = subnauticatitles_75123456[1];
                                descriptiontext.text = subnauticadictionary[72];
                            }
                            else if (level5.value == 2)
                            {
                                titletext.text = subnauticatitles_75123456[2];
                                descriptiontext.text = subnauticadictionary[73];
                            }
                            else if (level5.value == 3)
                            {
                                titletext.text = subnauticatitles_75123456[3];
                                descriptiontext.text = subnauticadictionary[74];
                            }
                        }
                        else if (level4.value == 5)
                        {
                            level5.ClearOptions();
                            level5.AddOptions(subnauticatitles_35069);
                            if (level5.value == 0)
                            {
                                titletext.text = subnauticatitles_35069[0];
                                // Body index is 75 plus level5 value. For example, value 34 gives
                                // body 109, the last entry of the 35-title block.
                                descriptiontext.text = subnauticadictionary[75];
                            }
                            else if (level5.value == 1)
                            {
                                titletext.text = subnauticatitles_35069[1];
                                descriptiontext.text = subnauticadictionary[76];
                            }
                            else if (level5.value == 2)
                            {
                                titletext.text = subnauticatitles_35069[2];
                                descriptiontext.text = subnauticadictionary[77];
                            }
                            else if (level5.value == 3)
                            {
                                titletext.text = subnauticatitles_35069[3];
                                descriptiontext.text = subnauticadictionary[78];
                            }
                            else if (level5.value == 4)
                            {
                                titletext.text = subnauticatitles_35069[4];
                                descriptiontext.text = subnauticadictionary[79];
                            }
                            else if (level5.value == 5)
                            {
                                titletext.text = subnauticatitles_35069[5];
                                descriptiontext.text = subnauticadictionary[80];
                            }
                            else if (level5.value == 6)
                            {
                                titletext.text = subnauticatitles_35069[6];
                                descriptiontext.text = subnauticadictionary[81];
                            }
                            else if (level5.value == 7)
                            {
                                titletext.text = subnauticatitles_35069[7];
                                descriptiontext.text = subnauticadictionary[82];
                            }
                            else if (level5.value == 8)
                            {
                                titletext.text = subnauticatitles_35069[8];
                                descriptiontext.text = subnauticadictionary[83];
                            }
                            else if (level5.value == 9)
                            {
                                titletext.text = subnauticatitles_35069[9];
                                descriptiontext.text = subnauticadictionary[84];
                            }
                            else if (level5.value == 10)
                            {
                                titletext.text = subnauticatitles_35069[10];
                                descriptiontext.text = subnauticadictionary[85];
                            }
                            else if (level5.value == 11)
                            {
                                titletext.text = subnauticatitles_35069[11];
                                descriptiontext.text = subnauticadictionary[86];
                            }
                            else if (level5.value == 12)
                            {
                                titletext.text = subnauticatitles_35069[12];
                                descriptiontext.text = subnauticadictionary[87];
                            }
                            else if (level5.value == 13)
                            {
                                titletext.text = subnauticatitles_35069[13];
                                descriptiontext.text = subnauticadictionary[88];
                            }
                            else if (level5.value == 14)
                            {
                                titletext.text = subnauticatitles_35069[14];
                                descriptiontext.text = subnauticadictionary[89];
                            }
                            else if (level5.value == 15)
                            {
                                titletext.text = subnauticatitles_35069[15];
                                descriptiontext.text = subnauticadictionary[90];
                            }
                            else if (level5.value == 16)
                            {
                                titletext.text = subnauticatitles_35069[16];
                                descriptiontext.text = subnauticadictionary[91];
                            }
                            else if (level5.value == 17)
                            {
                                titletext.text = subnauticatitles_35069[17];
                                descriptiontext.text = subnauticadictionary[92];
                            }
                            else if (level5.value == 18)
                            {
                                titletext.text = subnauticatitles_35069[18];
                                descriptiontext.text = subnauticadictionary[93];
                            }
                            else if (level5.value == 19)
                            {
                                titletext.text = subnauticatitles_35069[19];
                                descriptiontext.text = subnauticadictionary[94];
                            }
                            else if (level5.value == 20)
                            {
                                titletext.text = subnauticatitles_35069[20];
                                descriptiontext.text = subnauticadictionary[95];
                            }
                            else if (level5.value == 21)
                            {
                                titletext.text = subnauticatitles_35069[21];
                                descriptiontext.text = subnauticadictionary[96];
                            }
                            else if (level5.value == 22)
                            {
                                titletext.text = subnauticatitles_35069[22];
                                descriptiontext.text = subnauticadictionary[97];
                            }
                            else if (level5.value == 23)
                            {
                                titletext.text = subnauticatitles_35069[23];
                                descriptiontext.text = subnauticadictionary[98];
                            }
                            else if (level5.value == 24)
                            {
                                titletext.text = subnauticatitles_35069[24];
                                descriptiontext.text = subnauticadictionary[99];
                            }
                            else if (level5.value == 25)
                            {
                                titletext.text = subnauticatitles_35069[25];
                                descriptiontext.text = subnauticadictionary[100];
                            }
                            else if (level5.value == 26)
                            {
                                titletext.text = subnauticatitles_35069[26];
                                descriptiontext.text = subnauticadictionary[101];
                            }
                            else if (level5.value == 27)
                            {
                                titletext.text = subnauticatitles_35069[27];
                                descriptiontext.text = subnauticadictionary[102];
                            }
                            else if (level5.value == 28)
                            {
                                titletext.text = subnauticatitles_35069[28];
                                descriptiontext.text = subnauticadictionary[103];
                            }
                            else if (level5.value == 29)
                            {
                                titletext.text = subnauticatitles_35069[29];
                                descriptiontext.text = subnauticadictionary[104];
                            }
                            else if (level5.value == 30)
                            {
                                titletext.text = subnauticatitles_35069[30];
                                descriptiontext.text = subnauticadictionary[105];
                            }
                            else if (level5.value == 31)
                            {
                                titletext.text = subnauticatitles_35069[31];
                                descriptiontext.text = subnauticadictionary[106];
                            }
                            else if (level5.value == 32)
                            {
                                titletext.text = subnauticatitles_35069[32];
                                descriptiontext.text = subnauticadictionary[107];
                            }
                            else if (level5.value == 33)
                            {
                                titletext.text = subnauticatitles_35069[33];
                                descriptiontext.text = subnauticadictionary[108];
                            }
                            else if (level5.value == 34)
                            {
                                titletext.text = subnauticatitles_35069[34];
                                descriptiontext.text = subnauticadictionary[109];
                            }
                        }
                    }
                }
                else if (level2.value == 1)
                {

                    // level2 value 1 reads from the separate fauna and flora lists. Their body
                    // indices count from the start of those lists, not of subnauticadictionary.
                    level3.ClearOptions();
                    level3.AddOptions(level3list2);
                    if (level3.value == 0)
                    {
                        level4.ClearOptions();
                        level4.AddOptions(subnauticafaunatitles_113);
                        level5.ClearOptions();

                        if (level4.value == 0)
                        {
                            titletext.text = subnauticafaunatitles_113[0];
                            // Body index equals level4 value.
                            descriptiontext.text = subnauticafauna[0];
                        }
                        else if (level4.value == 1)
                        {
                            titletext.text = subnauticafaunatitles_113[1];
                            descriptiontext.text = subnauticafauna[1];

                        }
                        else if (level4.value == 2)
                        {
                            titletext.text = subnauticafaunatitles_113[2];
                            descriptiontext.text = subnauticafauna[2];
                        }
                        else if (level4.value == 3)
                        {
                            titletext.text = subnauticafaunatitles_113[3];
                            descriptiontext.text = subnauticafauna[3];
                        }
                        else if (level4.value == 4)
                        {
                            titletext.text = subnauticafaunatitles_113[4];
                            descriptiontext.text = subnauticafauna[4];
                        }
                        else if (level4.value == 5)
                        {
                            titletext.text = subnauticafaunatitles_113[5];
                            descriptiontext.text = subnauticafauna[5];
                        }
                        else if (level4.value == 6)
                        {
                            titletext.text = subnauticafaunatitles_113[6];
                            descriptiontext.text = subnauticafauna[6];
                        }
                        else if (level4.value == 7)
                        {
                            titletext.text = subnauticafaunatitles_113[7];
                            descriptiontext.text = subnauticafauna[7];
                        }
                        else if (level4.value == 8)
                        {
                            titletext.text = subnauticafaunatitles_113[8];
                            descriptiontext.text = subnauticafauna[8];
                        }
                        else if (level4.value == 9)
                        {
                            titletext.text = subnauticafaunatitles_113[9];
                            descriptiontext.text = subnauticafauna[9];
                        }
                        else if (level4.value == 10)
                        {
                            titletext.text = subnauticafaunatitles_113[10];
                            descriptiontext.text = subnauticafauna[10];
                        }
                        else if (level4.value == 11)
                        {
                            titletext.text = subnauticafaunatitles_113[11];
                            descriptiontext.text = subnauticafauna[11];
                        }
                        else if (level4.value == 12)
                        {
                            titletext.text = subnauticafaunatitles_113[12];
                            descriptiontext.text = subnauticafauna[12];
                        }
                        else if (level4.value == 13)
                        {
                            titletext.text = subnauticafaunatitles_113[13];
                            descriptiontext.text = subnauticafauna[13];
                        }
                        else if (level4.value == 14)
                        {
                            titletext.text = subnauticafaunatitles_113[14];
                            descriptiontext.text = subnauticafauna[14];
                        }
                    }
                    else if (level3.value == 1)
                    {
                        level4.ClearOptions();
                        level4.AddOptions(subnauticafaunatitles_1822);
                        level5.ClearOptions();

                        if (level4.value == 0)
                        {
                            titletext.text = subnauticafaunatitles_1822[0];
                            // Body index is 14 plus level4 value. For example, value 21 gives body
                            // 35.
                            descriptiontext.text = subnauticafauna[14];
                        }
                        else if (level4.value == 1)
                        {
                            titletext.text = subnauticafaunatitles_1822[1];
                            descriptiontext.text = subnauticafauna[15];

                        }
                        else if (level4.value == 2)
                        {
                            titletext.text = subnauticafaunatitles_1822[2];
                            descriptiontext.text = subnauticafauna[16];
                        }
                        else if (level4.value == 3)
                        {
                            titletext.text = subnauticafaunatitles_1822[3];
                            descriptiontext.text = subnauticafauna[17];
                        }
                        else if (level4.value == 4)
                        {
                            titletext.text = subnauticafaunatitles_1822[4];
                            descriptiontext.text = subnauticafauna[18];
                        }
                        else if (level4.value == 5)
                        {
                            titletext.text = subnauticafaunatitles_1822[5];
                            descriptiontext.text = subnauticafauna[19];
                        }
                        else if (level4.value == 6)
                        {
                            titletext.text = subnauticafaunatitles_1822[6];
                            descriptiontext.text = subnauticafauna[20];
                        }
                        else if (level4.value == 7)
                        {
                            titletext.text = subnauticafaunatitles_1822[7];
                            descriptiontext.text = subnauticafauna[21];
                        }
                        else if (level4.value == 8)
                        {
                            titletext.text = subnauticafaunatitles_1822[8];
                            descriptiontext.text = subnauticafauna[22];
                        }
                        else if (level4.value == 9)
                        {
                            titletext.text = subnauticafaunatitles_1822[9];
                            descriptiontext.text = subnauticafauna[23];
                        }
                        else if (level4.value == 10)
                        {
                            titletext.text = subnauticafaunatitles_1822[10];
                            descriptiontext.text = subnauticafauna[24];
                        }
                        else if (level4.value == 11)
                        {
                            titletext.text = subnauticafaunatitles_1822[11];
                            descriptiontext.text = subnauticafauna[25];
                        }
                        else if (level4.value == 12)
                        {
                            titletext.text = subnauticafaunatitles_1822[12];
                            descriptiontext.text = subnauticafauna[26];
                        }
                        else if (level4.value == 13)
                        {
                            titletext.text = subnauticafaunatitles_1822[13];
                            descriptiontext.text = subnauticafauna[27];
                        }
                        else if (level4.value == 14)
                        {
                            titletext.text = subnauticafaunatitles_1822[14];
                            descriptiontext.text = subnauticafauna[28];
                        }
                        else if (level4.value == 15)
                        {
                            titletext.text = subnauticafaunatitles_1822[15];
                            descriptiontext.text = subnauticafauna[29];

                        }
                        else if (level4.value == 16)
                        {
                            titletext.text = subnauticafaunatitles_1822[16];
                            descriptiontext.text = subnauticafauna[30];
                        }
                        else if (level4.value == 17)
                        {
                            titletext.text = subnauticafaunatitles_1822[17];
                            descriptiontext.text = subnauticafauna[31];
                        }
                        else if (level4.value == 18)
                        {
                            titletext.text = subnauticafaunatitles_1822[18];
                            descriptiontext.text = subnauticafauna[32];
                        }
                        else if (level4.value == 19)
                        {
                            titletext.text = subnauticafaunatitles_1822[19];
                            descriptiontext.text = subnauticafauna[33];
                        }
                        else if (level4.value == 20)
                        {
                            titletext.text = subnauticafaunatitles_1822[20];
                            descriptiontext.text = subnauticafauna[34];
                        }
                        else if (level4.value == 21)
                        {
                            titletext.text = subnauticafaunatitles_1822[21];
                            descriptiontext.text = subnauticafauna[35];
                        }
                    }
                    else if (level3.value == 2)
                    {
                        level4.ClearOptions();
                        level4.AddOptions(subnauticafaunatitles_3640);
                        level5.ClearOptions();

                        if (level4.value == 0)
                        {
                            titletext.text = subnauticafaunatitles_3640[0];
                            // Body index is 36 plus level4 value.
                            descriptiontext.text = subnauticafauna[36];
                        }
                        else if (level4.value == 1)
                        {
                            titletext.text = subnauticafaunatitles_3640[1];
                            descriptiontext.text = subnauticafauna[37];

                        }
                        else if (level4.value == 2)
                        {
                            titletext.text = subnauticafaunatitles_3640[2];
                            descriptiontext.text = subnauticafauna[38];
                        }
                        else if (level4.value == 3)
                        {
                            titletext.text = subnauticafaunatitles_3640[3];
                            descriptiontext.text = subnauticafauna[39];

                        }
                    }
                    else if (level3.value == 3)
                    {
                        level4.ClearOptions();
                        level4.AddOptions(subnauticafloratitles_780);
                        level5.ClearOptions();

                        if (level4.value == 0)
                        {
                            titletext.text = subnauticafloratitles_780[0];
                            // Body index equals level4 value, counted in the flora list.
                            descriptiontext.text = subnauticaflora[0];
                        }
                        else if (level4.value == 1)
                        {
                            titletext.text = subnauticafloratitles_780[1];
                            descriptiontext.text = subnauticaflora[1];

                        }
                        else if (level4.value == 2)
                        {
                            titletext.text = subnauticafloratitles_780[2];
                            descriptiontext.text = subnauticaflora[2];
                        }
                        else if (level4.value == 3)
                        {
                            titletext.text = subnauticafloratitles_780[3];
                            descriptiontext.text = subnauticaflora[3];
                        }
                        else if (level4.value == 4)
                        {
                            titletext.text = subnauticafloratitles_780[4];
                            descriptiontext.text = subnauticaflora[4];
                        }
                        else if (level4.value == 5)
                        {
                            titletext.text = subnauticafloratitles_780[5];
                            descriptiontext.text = subnauticaflora[5];
                        }
                        else if (level4.value == 6)
                        {
                            titletext.text = subnauticafloratitles_780[6];
                            descriptiontext.text = subnauticaflora[6];
                        }
                        else if (level4.value == 7)
                        {
                            titletext.text = subnauticafloratitles_780[7];
                            descriptiontext.text = subnauticaflora[7];
                        }
                    }
                    else if (level3.value == 5)
                    {
                        level4.ClearOptions();
                        level4.AddOptions(subnauticafloratitles_812);
                        level5.ClearOptions();

                        if (level4.value == 0)
                        {
                            titletext.text = subnauticafloratitles_812[0];
                            // Titles here come from the flora block starting at 8, and so do the
                            // bodies. Title 0 is paired with body 8.
                            descriptiontext.text = subnauticaflora[8];
                        }
                        else if (level4.value == 1)
                        {
                            titletext.text = subnauticafloratitles_812[1];
                            descriptiontext.text = subnauticaflora[9];
                        }
                        else if (level4.value == 2)
                        {
                            titletext.text = subnauticafloratitles_812[2];
                            descriptiontext.text = subnauticaflora[10];
                        }
                        else if (level4.value == 3)
                        {
                            titletext.text = subnauticafloratitles_812[3];
                            descriptiontext.text = subnauticaflora[11];
                        }
                        else if (level4.value == 4)
                        {
                            titletext.text = subnauticafloratitles_812[4];
                            descriptiontext.text = subnauticaflora[12];
                        }
                    }
                    else if (level3.value == 4)
                    {
                        level4.ClearOptions();
                        level4.AddOptions(subnauticafloratitles_4457);
                        level5.ClearOptions();

                        if (level4.value == 0)
                        {
                            titletext.text = subnauticafloratitles_4457[0];
                            // Body index is 13 plus level4 value. For example, value 44 gives body
                            // 57.
                            descriptiontext.text = subnauticaflora[13];
                        }
                        else if (level4.value == 1)
                        {
                            titletext.text = subnauticafloratitles_4457[1];
                            descriptiontext.text = subnauticaflora[14];

                        }
                        else if (level4.value == 2)
                        {
                            titletext.text = subnauticafloratitles_4457[2];
                            descriptiontext.text = subnauticaflora[15];
                        }
                        else if (level4.value == 3)
                        {
                            titletext.text = subnauticafloratitles_4457[3];
                            descriptiontext.text = subnauticaflora[16];
                        }
                        else if (level4.value == 4)
                        {
                            titletext.text = subnauticafloratitles_4457[4];
                            descriptiontext.text = subnauticaflora[17];
                        }
                        else if (level4.value == 5)
                        {
                            titletext.text = subnauticafloratitles_4457[5];
                            descriptiontext.text = subnauticaflora[18];
                        }
                        else if (level4.value == 6)
                        {
                            titletext.text = subnauticafloratitles_4457[6];
                            descriptiontext.text = subnauticaflora[19];
                        }
                        else if (level4.value == 7)
                        {
                            titletext.text = subnauticafloratitles_4457[7];
                            descriptiontext.text = subnauticaflora[20];
                        }
                        else if (level4.value == 8)
                        {
                            titletext.text = subnauticafloratitles_4457[8];
                            descriptiontext.text = subnauticaflora[21];
                        }
                        else if (level4.value == 9)
                        {
                            titletext.text = subnauticafloratitles_4457[9];
                            descriptiontext.text = subnauticaflora[22];
                        }
                        else if (level4.value == 10)
                        {
                            titletext.text = subnauticafloratitles_4457[10];
                            descriptiontext.text = subnauticaflora[23];
                        }
                        else if (level4.value == 11)
                        {
                            titletext.text = subnauticafloratitles_4457[11];
                            descriptiontext.text = subnauticaflora[24];
                        }
                        else if (level4.value == 12)
                        {
                            titletext.text = subnauticafloratitles_4457[12];
                            descriptiontext.text = subnauticaflora[25];
                        }
                        else if (level4.value == 13)
                        {
                            titletext.text = subnauticafloratitles_4457[13];
                            descriptiontext.text = subnauticaflora[26];
                        }
                        else if (level4.value == 14)
                        {
                            titletext.text = subnauticafloratitles_4457[14];
                            descriptiontext.text = subnauticaflora[27];
                        }
                        else if (level4.value == 15)
                        {
                            titletext.text = subnauticafloratitles_4457[15];
                            descriptiontext.text = subnauticaflora[28];
                        }
                        else if (level4.value == 16)
                        {
                            titletext.text = subnauticafloratitles_4457[16];
                            descriptiontext.text = subnauticaflora[29];
                        }
                        else if (level4.value == 17)
                        {
                            titletext.text = subnauticafloratitles_4457[17];
                            descriptiontext.text = subnauticaflora[30];
                        }
                        else if (level4.value == 18)
                        {
                            titletext.text = subnauticafloratitles_4457[18];
                            descriptiontext.text = subnauticaflora[31];
                        }
                        else if (level4.value == 19)
                        {
                            titletext.text = subnauticafloratitles_4457[19];
                            descriptiontext.text = subnauticaflora[32];
                        }
                        else if (level4.value == 20)
                        {
                            titletext.text = subnauticafloratitles_4457[20];
                            descriptiontext.text = subnauticaflora[33];
                        }
                        else if (level4.value == 21)
                        {
                            titletext.text = subnauticafloratitles_4457[21];
                            descriptiontext.text = subnauticaflora[34];
                        }
                        else if (level4.value == 22)
                        {
                            titletext.text = subnauticafloratitles_4457[22];
                            descriptiontext.text = subnauticaflora[35];
                        }
                        else if (level4.value == 23)
                        {
                            titletext.text = subnauticafloratitles_4457[23];
                            descriptiontext.text = subnauticaflora[36];
                        }
                        else if (level4.value == 24)
                        {
                            titletext.text = subnauticafloratitles_4457[24];
                            descriptiontext.text = subnauticaflora[37];
                        }
                        else if (level4.value == 25)
                        {
                            titletext.text = subnauticafloratitles_4457[25];
                            descriptiontext.text = subnauticaflora[38];
                        }
                        else if (level4.value == 26)
                        {
                            titletext.text = subnauticafloratitles_4457[26];
                            descriptiontext.text = subnauticaflora[39];
                        }
                        else if (level4.value == 27)
                        {
                            titletext.text = subnauticafloratitles_4457[27];
                            descriptiontext.text = subnauticaflora[40];
                        }
                        else if (level4.value == 28)
                        {
                            titletext.text = subnauticafloratitles_4457[28];
                            descriptiontext.text = subnauticaflora[41];
                        }
                        else if (level4.value == 29)
                        {
                            titletext.text = subnauticafloratitles_4457[29];
                            descriptiontext.text = subnauticaflora[42];
                        }
                        else if (level4.value == 30)
                        {
                            titletext.text = subnauticafloratitles_4457[30];
                            descriptiontext.text = subnauticaflora[43];
                        }
                        else if (level4.value == 31)
                        {
                            titletext.text = subnauticafloratitles_4457[31];
                            descriptiontext.text = subnauticaflora[44];
                        }
                        else if (level4.value == 32)
                        {
                            titletext.text = subnauticafloratitles_4457[32];
                            descriptiontext.text = subnauticaflora[45];
                        }
                        else if (level4.value == 33)
                        {
                            titletext.text = subnauticafloratitles_4457[33];
                            descriptiontext.text = subnauticaflora[46];
                        }
                        else if (level4.value == 34)
                        {
                            titletext.text = subnauticafloratitles_4457[34];
                            descriptiontext.text = subnauticaflora[47];
                        }
                        else if (level4.value == 35)
                        {
                            titletext.text = subnauticafloratitles_4457[35];
                            descriptiontext.text = subnauticaflora[48];
                        }
                        else if (level4.value == 36)
                        {
                            titletext.text = subnauticafloratitles_4457[36];
                            descriptiontext.text = subnauticaflora[49];
                        }
                        else if (level4.value == 37)
                        {
                            titletext.text = subnauticafloratitles_4457[37];
                            descriptiontext.text = subnauticaflora[50];

                        }
                        else if (level4.value == 38)
                        {
                            titletext.text = subnauticafloratitles_4457[38];
                            descriptiontext.text = subnauticaflora[51];
                        }
                        else if (level4.value == 39)
                        {
                            titletext.text = subnauticafloratitles_4457[39];
                            descriptiontext.text = subnauticaflora[52];
                        }
                        else if (level4.value == 40)
                        {
                            titletext.text = subnauticafloratitles_4457[40];
                            descriptiontext.text = subnauticaflora[53];
                        }
                        else if (level4.value == 41)
                        {
                            titletext.text = subnauticafloratitles_4457[41];
                            descriptiontext.text = subnauticaflora[54];
                        }
                        else if (level4.value == 42)
                        {
                            titletext.text = subnauticafloratitles_4457[42];
                            descriptiontext.text = subnauticaflora[55];
                        }
                        else if (level4.value == 43)
                        {
                            titletext.text = subnauticafloratitles_4457[43];
                            descriptiontext.text = subnauticaflora[56];
                        }
                        else if (level4.value == 44)
                        {
                            titletext.text = subnauticafloratitles_4457[44];
                            descriptiontext.text = subnauticaflora[57];

                        }
                    }
                }
                else if (level2.value == 2)
                {

                    // level5 is cleared once for the whole branch, because none of these entries
                    // use a fifth level.
                    level3.ClearOptions();
                    level3.AddOptions(level3list3);
                    level5.ClearOptions();

                    if (level3.value == 0)
                    {
                        level4.ClearOptions();
                        level4.AddOptions(subnauticaalterratitles_080);
                        if (level4.value == 0)
                        {
                            titletext.text = subnauticaalterratitles_080[0];
                            // Body index equals level4 value, counted in the alterra list.
                            descriptiontext.text = subnauticaalterra[0];
                        }
                        else if (level4.value == 1)
                        {
                            titletext.text = subnauticaalterratitles_080[1];
                            descriptiontext.text = subnauticaalterra[1];
                        }
                        else if (level4.value == 2)
                        {
                            titletext.text = subnauticaalterratitles_080[2];
                            descriptiontext.text = subnauticaalterra[2];
                        }
                        else if (level4.value == 3)
                        {
                            titletext.text = subnauticaalterratitles_080[3];
                            descriptiontext.text = subnauticaalterra[3];
                        }
                        else if (level4.value == 4)
                        {
                            titletext.text = subnauticaalterratitles_080[4];
                            descriptiontext.text = subnauticaalterra[4];
                        }
                        else if (level4.value == 5)
                        {
                            titletext.text = subnauticaalterratitles_080[5];
                            descriptiontext.text = subnauticaalterra[5];
                        }
                        else if (level4.value == 6)
                        {
                            titletext.text = subnauticaalterratitles_080[6];
                            descriptiontext.text = subnauticaalterra[6];
                        }
                        else if (level4.value == 7)
                        {
                            titletext.text = subnauticaalterratitles_080[7];
                            descriptiontext.text = subnauticaalterra[7];
                        }
                    }
                    else if (level3.value == 1)
                    {
                        level4.ClearOptions();
                        level4.AddOptions(subnauticaalterratitles_146);
                        if (level4.value == 0)
                        {
                            titletext.text = subnauticaalterratitles_146[0];
                            // Body index is 8 plus level4 value.
                            descriptiontext.text = subnauticaalterra[8];
                        }
                        else if (level4.value == 1)
                        {
                            titletext.text = subnauticaalterratitles_146[1];
                            descriptiontext.text = subnauticaalterra[9];
                        }
                        else if (level4.value == 2)
                        {
                            titletext.text = subnauticaalterratitles_146[2];
                            descriptiontext.text = subnauticaalterra[10];
                        }
                        else if (level4.value == 3)
                        {
                            titletext.text = subnauticaalterratitles_146[3];
                            descriptiontext.text = subnauticaalterra[11];
                        }
                        else if (level4.value == 4)
                        {
                            titletext.text = subnauticaalterratitles_146[4];
                            descriptiontext.text = subnauticaalterra[12];
                        }
                        else if (level4.value == 5)
                        {
                            titletext.text = subnauticaalterratitles_146[5];
                            descriptiontext.text = subnauticaalterra[13];
                        }
                        else if (level4.value == 6)
                        {
                            titletext.text = subnauticaalterratitles_146[6];
                            descriptiontext.text = subnauticaalterra[14];
                        }
                        else if (level4.value == 7)
                        {
                            titletext.text = subnauticaalterratitles_146[7];
                            descriptiontext.text = subnauticaalterra[15];
                        }
                        else if (level4.value == 8)
                        {
                            titletext.text = subnauticaalterratitles_146[8];
                            descriptiontext.text = subnauticaalterra[16];
                        }
                        else if (level4.value == 9)
                        {
                            titletext.text = subnauticaalterratitles_146[9];
                            descriptiontext.text = subnauticaalterra[17];
                        }
                        else if (level4.value == 10)
                        {
                            titletext.text = subnauticaalterratitles_146[10];
                            descriptiontext.text = subnauticaalterra[18];
                        }
                    }
                    else if (level3.value == 2)
                    {
                        level4.ClearOptions();
                        level4.AddOptions(subnauticaalterratitles_1922);
                        if (level4.value == 0)
                        {
                            titletext.text = subnauticaalterratitles_1922[0];
                            // Body index is 19 plus level4 value.
                            descriptiontext.text = subnauticaalterra[19];
                        }
                        else if (level4.value == 1)
                        {
                            titletext.text = subnauticaalterratitles_1922[1];
                            descriptiontext.text = subnauticaalterra[20];
                        }
                        else if (level4.value == 2)
                        {
                            titletext.text = subnauticaalterratitles_1922[2];
                            descriptiontext.text = subnauticaalterra[21];
                        }
                        else if (level4.value == 3)
                        {
                            titletext.text = subnauticaalterratitles_1922[3];
                            descriptiontext.text = subnauticaalterra[22];
                        }
                    }
                    else if (level3.value == 3)
                    {
                        level4.ClearOptions();
                        level4.AddOptions(subnauticaalterratitles_2327);
                        if (level4.value == 0)
                        {
                            titletext.text = subnauticaalterratitles_2327[0];
                            // Body index is 23 plus level4 value.
                            descriptiontext.text = subnauticaalterra[23];
                        }
                        else if (level4.value == 1)
                        {
                            titletext.text = subnauticaalterratitles_2327[1];
                            descriptiontext.text = subnauticaalterra[24];

                        }
                        else if (level4.value == 2)
                        {
                            titletext.text = subnauticaalterratitles_2327[2];
                            descriptiontext.text = subnauticaalterra[25];
                        }
                        else if (level4.value == 3)
                        {
                            titletext.text = subnauticaalterratitles_2327[3];
                            descriptiontext.text = subnauticaalterra[26];
                        }
                        else if (level4.value == 4)
                        {
                            titletext.text = subnauticaalterratitles_2327[4];
                            descriptiontext.text = subnauticaalterra[27];
                        }
                    }
                }
                else if (level2.value == 3)
                {
                    // level2 value 3 shows the built-in user guide. The lower dropdowns are
                    // cleared so no other article can be selected while it is shown.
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
                // isdoingarticlex chooses where the input field's text goes. Value 1 edits the
                // body, value 2 edits the title, and any other value leaves both unchanged.
                if (isdoingarticlex == 1)
                {
                    descriptiontext.text = enterarticletext.text;
                }
                else if (isdoingarticlex == 2)
                {
                    titletext.text = enterarticletext.text;
                }
                // The lower levels are emptied, because personal articles are chosen with level2
                // alone.
                level5.ClearOptions();
                level4.ClearOptions();
                level3.ClearOptions();
                level2.ClearOptions();
                // level2 lists the personal titles in their current order. A title change made
                // this frame appears in the list on the next frame, after the write-back above.
                level2.AddOptions(Info.personaltitles);
                editarticlename.interactable = true;
                Savecurrentarticle.interactable = true;
                deletearticle.interactable = true;
                enterarticletext.interactable = true;
                edit.interactable = true;
            }
           
        }
    }
}
