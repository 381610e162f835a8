/*
 * Boots a device twice on the same data folder. The first launch goes through setup and stores a
 * code, and the second launch must skip setup and keep that code.
 */
using Xunit;

public class boottests
{
    [Fact]
    public void first_launch_stores_the_code_and_a_relaunch_goes_straight_to_the_hud()
    {
        string data = pda.folder();
        var first = new pda(data);
        Assert.Contains("[100%]", first.run("wait 9", "show bootupscript.loadingtext", "show bootupscript.credits_horizontal"));
        // Before the agreement is ticked, the go-ahead tap leaves the setup screen hidden at alpha
        // 0.
        Assert.Contains("alpha 0", first.run("tap bootupscript.goahead", "show bootupscript.setup_horizontal"));
        // The back tap right after key 2 keeps the 2 out of the expected code 47183, which is
        // built from the taps 4, 7, 1, 8 and 3.
        string shown = first.run("set bootupscript.hasagreed_horizontal on", "tap bootupscript.goahead", "show bootupscript.setup_horizontal",
            "tap bootupscript.key4", "tap bootupscript.key2", "tap bootupscript.back", "tap bootupscript.key7", "tap bootupscript.key1",
            "tap bootupscript.key8", "tap bootupscript.key3", "tap bootupscript.key9", "tap bootupscript.goahead2", "show Info.code", "show sliders.mainhud");
        Assert.Contains("setup_horizontal: alpha 1", shown);
        Assert.Contains("Info.code: 47183", shown);
        Assert.Contains("sliders.mainhud: enabled", shown);
        Assert.DoesNotContain("Exception", shown);
        first.quit();

        var again = new pda(data);
        again.boot(false);
        Assert.Contains("sliders.mainhud: enabled", again.run("show sliders.mainhud", "show bootupscript.bootup"));
        Assert.Contains("Info.code: 47183", again.run("show Info.code"));
    }
}
