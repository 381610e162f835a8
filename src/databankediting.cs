using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;



public partial class databank : MonoBehaviour
{
    /// <summary>
    /// Static, so these lists are shared by every databank instance and persist across scene loads.
    /// </summary>
    public static List<string> subnauticadictionary = new List<string>();
    public static List<string> subnauticatitles = new List<string>();
    public static List<string> subnauticafauna = new List<string>();
    public static List<string> subnauticafaunatitles = new List<string>();
    public static List<string> subnauticafloratitles = new List<string>();
    public static List<string> subnauticaflora = new List<string>();
    public static List<string> subnauticaalterra = new List<string>();
    public static List<string> subnauticaalterratitles = new List<string>();

    /// <summary>
    /// Sets the edit field to work on the description; switchto reads isdoingarticlex to pick which
    /// text to load.
    /// </summary>
    public void doswitch()
    {
        isdoingarticlex = 1;
        enterarticletext.text = descriptiontext.text;
    }

    /// <summary>
    /// Sets the edit field to work on the title; any value other than 1 makes switchto load the
    /// title.
    /// </summary>
    public void unswitch()
    {
        isdoingarticlex = 2;
        enterarticletext.text = titletext.text;
    }

    /// <summary>
    /// Adds the description and the title together so that Info.personal and Info.personaltitles
    /// stay the same length and share indexes.
    /// </summary>
    public void newarticle()
    {
        Info.personal.Add("New Description");
        Info.personaltitles.Add("New Article");
        // The dropdown keeps its value within its options, so the new title is added to them
        // before the value points at it, the last option. The new article is shown even when the
        // value stays the same, as for the first article.
        level2.AddOptions(new List<string> { "New Article" });
        level2.value = level2.options.Count - 1;
        switchto();
    }

    public void switchto()
    {
        // Only option 1 of level1 shows the player's own articles. Other values leave the text
        // untouched.
        if (level1.value == 1)
        {
            if (isdoingarticlex == 1)
            {
                // level2.value is used as an index into both personal lists. It has to stay below
                // their count.
                enterarticletext.text = Info.personal[level2.value];
            }
            else
            {
                enterarticletext.text = Info.personaltitles[level2.value];
            }
            descriptiontext.text = Info.personal[level2.value];
            titletext.text = Info.personaltitles[level2.value];
        }
    }

    /// <summary>
    /// Resets to the first personal article. This needs at least one article in Info.personal.
    /// </summary>
    public void switchtolevel1()
    {
        if (level1.value == 1)
        {

            descriptiontext.text = Info.personal[0];
            titletext.text = Info.personaltitles[0];
            level2.value = 0;
        }
    }

    /// <summary>
    /// Removes the entry at the same index from both lists so that titles and descriptions stay
    /// paired. Afterwards the first article left is shown, if any; the edit field takes it too,
    /// so the deleted article's text is not written over it.
    /// </summary>
    public void deletearticlefunction()
    {
        Info.personaltitles.RemoveAt(level2.value);
        Info.personal.RemoveAt(level2.value);
        level2.value = 0;
        if (Info.personal.Count > 0)
        {
            descriptiontext.text = Info.personal[0];
            titletext.text = Info.personaltitles[0];
            switchto();
        }
    }
}
