/*
 * Checks the databank page. Choosing entries at each level of its branches must show the right
 * title and text with editing off. Personal articles must be writable, switchable between title
 * and text, deletable, and back after a relaunch on the same data folder.
 */
using Xunit;

public class databanktests
{
    /// <summary>
    /// Boots a device on the given folder, as a first launch or not, and swipes left twice with
    /// waits to reach the databank, the third default page.
    /// </summary>
    static pda ondatabank(string data, bool first)
    {
        var device = new pda(data);
        device.boot(first);
        device.run("wait 1", "swipe left", "wait 1", "swipe left", "wait 1");
        return device;
    }

    [Fact]
    public void the_chosen_entry_of_each_branch_is_shown_with_editing_off()
    {
        pda device = ondatabank(pda.folder(), true);
        // Each level shows its chosen index, the name at that index and its options; choosing 2 at
        // level 5 picks the third log, numbered #3.
        string shown = device.run("set databank.level5_horizontal 2", "show databank.level4", "show databank.titletext", "show databank.edit", "show databank.article_horizontal");
        Assert.Contains("databank.level4: 0 (Degasi logs) of [Degasi logs, Degasi crew]", shown);
        Assert.Contains("databank.titletext: Bart Torgal's Log #3 - Return From the Deep", shown);
        Assert.Contains("databank.edit: off", shown);
        shown = device.run("set databank.level2_horizontal 1", "set databank.level3_horizontal 4", "set databank.level4_horizontal 5", "show databank.titletext", "show databank.descriptiontext");
        Assert.Contains("databank.titletext: Bulbo tree", shown);
        Assert.Contains("A bulb-based flora", shown);
        // Changing only level 4 under the same level 3 changes the entry: index 0 gives a
        // skeleton's text, and index 4 gives the Gargantuan Fossil.
        shown = device.run("set databank.level3_horizontal 5", "set databank.level4_horizontal 0", "show databank.descriptiontext", "set databank.level4_horizontal 4", "show databank.titletext", "show databank.descriptiontext");
        Assert.Contains("databank.descriptiontext: The skeletal remains of a vast predator", shown);
        Assert.Contains("databank.titletext: Gargantuan Fossil - 3,000,000 years old\ndatabank.descriptiontext: The fossilized remains of a seemingly extinct super predator.", shown);
        shown = device.run("set databank.level2_horizontal 2", "set databank.level3_horizontal 3", "set databank.level4_horizontal 4", "show databank.titletext", "show databank.descriptiontext");
        Assert.Contains("databank.titletext: Cyclops", shown);
        Assert.Contains("The cyclops is the most popular", shown);
        // Only level 2 changes here, and the text shown becomes the device's welcome article.
        Assert.Contains("Congratulations on your purchase of the Alterra Handheld PDA.", device.run("set databank.level2_horizontal 3", "show databank.descriptiontext"));
    }

    [Fact]
    public void personal_articles_are_written_switched_deleted_and_restored()
    {
        string data = pda.folder();
        pda first = ondatabank(data, true);
        // Level 1 set to 1 picks the personal branch, where a new article starts with placeholder
        // title and text and with editing on.
        string shown = first.run("set databank.level1_horizontal 1", "tap databank.newarticle", "show databank.titletext", "show databank.descriptiontext", "show databank.edit");
        Assert.Contains("databank.titletext: New Article\n", shown);
        Assert.Contains("databank.descriptiontext: New Description\n", shown);
        Assert.Contains("databank.edit: on", shown);
        // Text typed after doswitch lands in the description and text typed after unswitch lands
        // in the title, as the checks below show: Wreck gets the 300m text and Lava zone gets Hot.
        first.run("tap databank.doswitch", "type databank.article_horizontal Found a wreck at 300m.", "wait 0.2", "tap databank.unswitch", "type databank.article_horizontal Wreck", "wait 0.2",
            "tap databank.newarticle", "tap databank.unswitch", "type databank.article_horizontal Lava zone", "wait 0.2", "tap databank.doswitch", "type databank.article_horizontal Hot.", "wait 0.2");
        shown = first.run("set databank.level2_horizontal 0", "show databank.titletext", "show databank.descriptiontext", "show databank.level2");
        Assert.Contains("databank.titletext: Wreck\ndatabank.descriptiontext: Found a wreck at 300m.\n", shown);
        Assert.Contains("databank.level2: 0 (Wreck) of [Wreck, Lava zone]", shown);
        // browsing the built-in entries, the delete button and the text field are off
        shown = first.run("set databank.level1_horizontal 0", "wait 0.2", "tap databank.deletearticlefunction", "type databank.article_horizontal Gone", "wait 0.2", "show Info.personaltitles", "show Info.personal");
        Assert.Contains("cannot tap databank.deletearticlefunction: the button is off\ncannot type databank.article_horizontal: the field is off\n", shown);
        Assert.Contains("Info.personaltitles: [Wreck; Lava zone]\nInfo.personal: [Found a wreck at 300m.; Hot.]", shown);
        // Back on the personal branch, the delete removes Wreck, the article chosen at level 2
        // before, together with its text.
        shown = first.run("set databank.level1_horizontal 1", "wait 0.2", "tap databank.deletearticlefunction", "wait 0.2", "show Info.personaltitles", "show Info.personal");
        Assert.Contains("Info.personaltitles: [Lava zone]\nInfo.personal: [Hot.]", shown);
        first.quit();
        // A second device on the same folder, booted as no first launch, finds the remaining
        // article.
        pda again = ondatabank(data, false);
        shown = again.run("set databank.level1_horizontal 1", "show databank.titletext", "show databank.descriptiontext");
        Assert.Contains("databank.titletext: Lava zone\ndatabank.descriptiontext: Hot.\n", shown);
        // the last article can be deleted too
        shown = again.run("tap databank.deletearticlefunction", "wait 0.2", "show Info.personaltitles");
        Assert.Contains("Info.personaltitles: []", shown);
        Assert.DoesNotContain("Exception", shown);
    }
}
