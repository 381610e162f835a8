/*
 * Checks the main screen's pages: the four default pages and their tabs, swiping between them, and
 * renaming. It also covers adding each kind of page from the add menu, deleting pages, rebuilding
 * them after a relaunch, and a factory reset that works only with the right key sequence.
 */
using Xunit;

public class mainscreentests
{
    /// <summary>
    /// Boots a device on a fresh data folder as a first launch.
    /// </summary>
    static pda booted()
    {
        var device = new pda(pda.folder());
        device.boot(true);
        return device;
    }

    [Fact]
    public void four_default_pages_with_tabs_and_a_swipe_steps_one_page()
    {
        pda device = booted();
        string shown = device.run("wait 1", "show sliders.pageshowers", "show sliders.wifibar", "show sliders.loadingbar");
        Assert.Contains("\"inventory\" at (0, 0, 0); tab(Clone) \"map\" at (0, 0, 0); tab(Clone) \"databank\" at (0, 0, 0); tab(Clone) \"camera\"", shown);
        Assert.Contains("sliders.wifibar: 1", shown);
        Assert.Contains("sliders.loadingbar: -1", shown);
        // Two swipes sent with no wait between them end on page 1, not 2, and only that page is
        // enabled.
        shown = device.run("swipe left", "swipe left", "wait 1", "show Info.currentwindow", "show sliders.listofpages");
        Assert.Contains("Info.currentwindow: 1", shown);
        Assert.Contains("[inventory (disabled) \"\" at (0, 0, 0); pingsmaps (enabled)", shown);
        Assert.Contains("databanks (disabled)", shown);
        Assert.Contains("Info.currentwindow: 0", device.run("swipe right", "wait 1", "show Info.currentwindow"));
    }

    [Fact]
    public void after_a_page_change_the_name_field_shows_the_page_and_renames_it()
    {
        pda device = booted();
        Assert.Contains("sliders.handle: map", device.run("swipe left", "wait 1", "show sliders.handle"));
        // The name field holds the current page's name, and typing into it renames both the page
        // and its tab.
        string shown = device.run("type sliders.handle Surface", "wait 1", "show sliders.pagenames", "show sliders.pageshowers");
        Assert.Contains("[inventory; Surface; databank; camera]", shown);
        Assert.Contains("tab(Clone) \"Surface\"", shown);
    }

    [Fact]
    public void each_kind_of_page_is_added_with_its_tab_and_a_notification()
    {
        pda device = booted();
        // A tap on plus opens the add menu, and a second tap closes it.
        Assert.Contains("sliders.addhud: enabled", device.run("tap sliders.plus", "wait 0.2", "show sliders.addhud"));
        Assert.Contains("sliders.addhud: disabled", device.run("tap sliders.plus", "wait 0.2", "show sliders.addhud"));
        // a kind of page that is there already can't be added: its button is off and takes no tap
        string shown = device.run("show additall.pings1", "tap additall.addpings", "wait 1", "show sliders.pagenames");
        Assert.Contains("additall.pings1: off\ncannot tap additall.addpings: the button is off\nsliders.pagenames: [inventory; map; databank; camera]", shown);
        // Deleting the map page turns its add button back on.
        Assert.Contains("notification: Map deleted.", device.run("swipe left", "wait 1", "tap sliders.deletepages", "wait 1"));
        Assert.Contains("additall.pings1: on", device.run("show additall.pings1"));
        // These deletes leave one inventory page, and the five adds below join it to make six
        // names.
        device.run("tap sliders.deletepages", "wait 1", "swipe left", "wait 1", "tap sliders.deletepages", "wait 1");
        shown = device.run("tap additall.addinventory", "tap additall.addpings", "tap additall.adddatabank", "tap additall.addphotos", "tap additall.addconnect", "wait 1",
            "show sliders.pagenames", "show sliders.pageshowersv", "show Info.windowsopen", "show additall.pings1");
        Assert.Contains("notification: Inventory added.", shown);
        Assert.Contains("notification: Map added.  All beacons still exist", shown);
        Assert.Contains("notification: Databank added.  All articles still exist", shown);
        Assert.Contains("notification: Camera added.  All Photos still exist", shown);
        Assert.Contains("notification: Connect added.", shown);
        // Pages added here other than inventory get capitalized names, while the default names are
        // lowercase.
        Assert.Contains("[inventory; inventory; Map; Databank; Camera; Connect]", shown);
        Assert.Contains("[tab_vertical(Clone) \"Connect\"", shown);
        Assert.Contains("Info.windowsopen: 5", shown);
        Assert.Contains("additall.pings1: off", shown);
        Assert.DoesNotContain("Exception", shown);
    }

    [Fact]
    public void deleting_the_current_page_leaves_the_other_names()
    {
        pda device = booted();
        // Two swipes left with waits reach the databank, the third page.
        string shown = device.run("swipe left", "wait 1", "swipe left", "wait 1", "tap sliders.deletepages", "wait 1", "show sliders.pagenames", "show sliders.pageshowers", "show sliders.handle");
        Assert.Contains("notification: Databank deleted.  All databank articles are still stored", shown);
        Assert.Contains("sliders.pagenames: [inventory; map; camera]", shown);
        Assert.DoesNotContain("\"databank\"", shown);
        // After the delete, the name field shows map, the page before the deleted one.
        Assert.Contains("sliders.handle: map", shown);
        Assert.Contains("notification: Inventory Deleted.", device.run("swipe right", "wait 1", "swipe right", "wait 1", "tap sliders.deletepages", "wait 1"));
        // The two remaining pages are deleted in turn, which leaves no names and raises no
        // exception.
        shown = device.run("tap sliders.deletepages", "wait 1", "tap sliders.deletepages", "wait 1", "show sliders.pagenames");
        Assert.Contains("sliders.pagenames: []", shown);
        Assert.DoesNotContain("Exception", shown);
    }

    [Fact]
    public void a_relaunch_rebuilds_the_saved_pages_and_names_with_a_connect_page()
    {
        string data = pda.folder();
        var first = new pda(data);
        first.boot(true);
        // Adds a Connect page and renames the map to Surface before quitting, so the relaunch must
        // bring both back.
        first.run("tap additall.addconnect", "wait 1", "swipe left", "wait 1", "type sliders.handle Surface", "wait 1");
        first.quit();
        var again = new pda(data);
        again.boot(false);
        string shown = again.run("wait 1", "show sliders.pagenames", "show sliders.listofpages", "show sliders.pageshowers");
        Assert.Contains("[inventory; Surface; databank; camera; Connect]", shown);
        Assert.Contains("tab(Clone) \"Connect\"", shown);
        // The rebuilt Connect page exists but is disabled, as only the current page is enabled.
        Assert.Contains("PDAconnect(Clone) (disabled)", shown);
        Assert.DoesNotContain("Exception", shown);
    }

    [Fact]
    public void a_factory_reset_needs_the_setup_code()
    {
        pda device = booted();
        device.run("tap additall.addconnect", "wait 1");
        // Keys 1 and 2 alone are not accepted: no reset text is shown and the Connect page
        // remains.
        string shown = device.run("tap sliders.factoryresetbutton", "tap sliders.key1", "tap sliders.key2", "tap sliders.factoryreset", "wait 1", "show sliders.pagenames");
        Assert.DoesNotContain("reset", shown);
        Assert.Contains("[inventory; map; databank; camera; Connect]", shown);
        // With keys 1 to 5 the reset goes through. The pages go back to the four defaults with
        // capitalized names, Connect is gone, and the device returns to its boot screen with the
        // main screen off.
        shown = device.run("tap sliders.key1", "tap sliders.key2", "tap sliders.key3", "tap sliders.key4", "tap sliders.key5", "tap sliders.factoryreset", "wait 1",
            "show sliders.pagenames", "show sliders.listofpages", "show bootupscript.bootup", "show sliders.mainhud");
        Assert.Contains("notification: PDA reset to factory default", shown);
        Assert.Contains("[Inventory; Map; Databank; Camera]", shown);
        Assert.DoesNotContain("PDAconnect", shown);
        Assert.Contains("bootupscript.bootup: enabled", shown);
        Assert.Contains("sliders.mainhud: disabled", shown);
    }
}
