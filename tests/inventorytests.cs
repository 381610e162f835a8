/*
 * Checks that an inventory page's slot texts and its checkboxes are saved to the data folder and
 * come back after a relaunch. Each must return to its own inventory and place, even when two
 * inventories both hold checkboxes.
 */
using Xunit;

public class inventorytests
{
    [Fact]
    public void slot_texts_stay_in_their_slots_in_both_inventories_after_a_relaunch()
    {
        string data = pda.folder();
        var first = new pda(data);
        first.boot(true);
        // A goto tap picks the slot that the next typed text goes to; inventorycode#1 is the
        // second inventory, the one added here.
        first.run("tap additall.addinventory", "wait 1",
            "tap inventorycode.goto3", "type inventorycode.addstuff_horizontal Titanium x4", "tap inventorycode.goto7", "type inventorycode.addstuff_horizontal Copper x2",
            "tap inventorycode#1.goto1", "type inventorycode#1.addstuff_horizontal Lead", "wait 0.5");
        first.quit();
        var again = new pda(data);
        again.boot(false);
        string shown = again.run("wait 1", "show inventorycode.slot3", "show inventorycode.slot7", "show inventorycode.slot1", "show inventorycode#1.slot1", "show inventorycode#1.slot3");
        Assert.Contains("inventorycode.slot3: Titanium x4", shown);
        Assert.Contains("inventorycode.slot7: Copper x2", shown);
        // An empty slot shows nothing before the line end, so the newline stops a longer text from
        // matching.
        Assert.Contains("inventorycode.slot1: \n", shown);
        Assert.Contains("inventorycode#1.slot1: Lead", shown);
        Assert.Contains("inventorycode#1.slot3: \n", shown);
    }

    [Fact]
    public void checkboxes_are_added_named_ticked_deleted_and_restored()
    {
        string data = pda.folder();
        var first = new pda(data);
        first.boot(true);
        // The three checkboxes are togglescript#0 to #2. #1 is named Scanner, #2 is ticked and #0
        // is deleted, which leaves the former #1 and #2 in that order.
        string shown = first.run("wait 1", "set inventorycode.switchbetween off", "tap inventorycode.addtoggle", "tap inventorycode.addtoggle", "tap inventorycode.addtoggle", "wait 0.5",
            "tap togglescript#1.switchtothisone", "type inventorycode.addstuff_horizontal Scanner", "set togglescript#2.gameObject on",
            "tap togglescript#0.switchtothisone", "tap inventorycode.deletecheckbox", "wait 0.5", "show inventorycode.horizontaltoggles");
        Assert.Contains("notification: Added checkbox", shown);
        Assert.Contains("[checkbox(Clone) off \"Scanner\" at (0, 0, 0); checkbox(Clone) on \"\" at (0, 0, 0)]", shown);
        first.quit();
        var again = new pda(data);
        again.boot(false);
        Assert.Contains("[checkbox(Clone) off \"Scanner\" at (0, 0, 0); checkbox(Clone) on \"\" at (0, 0, 0)]", again.run("wait 1", "show inventorycode.horizontaltoggles"));
    }

    [Fact]
    public void checkbox_11_of_inventory_0_and_checkbox_1_of_inventory_10_are_kept_apart()
    {
        string data = pda.folder();
        var first = new pda(data);
        first.boot(true);
        // Ten more inventories make eleven in all, the last being inventorycode#10.
        for (int i = 0; i < 10; i++)
        {
            first.run("tap additall.addinventory");
        }
        first.run("wait 1", "set inventorycode.switchbetween off", "set inventorycode#10.switchbetween off");
        for (int i = 0; i < 12; i++)
        {
            first.run("tap inventorycode.addtoggle");
        }
        // Inventory 0 holds togglescript#0 to #11 and inventory 10 gets #12 and #13. Counting from
        // 0, #11 is inventory 0's checkbox 11 and #13 is inventory 10's checkbox 1.
        first.run("tap inventorycode#10.addtoggle", "tap inventorycode#10.addtoggle", "wait 0.5",
            "tap togglescript#11.switchtothisone", "type inventorycode.addstuff_horizontal Eleventh", "tap togglescript#13.switchtothisone", "type inventorycode#10.addstuff_horizontal First", "wait 0.5");
        first.quit();
        var again = new pda(data);
        again.boot(false);
        string shown = again.run("wait 3", "show inventorycode.horizontaltoggles", "show inventorycode#10.horizontaltoggles");
        Assert.Contains("off \"Eleventh\" at (0, 0, 0)]\n", shown);
        Assert.Contains("off \"First\" at (0, 0, 0)]\n", shown);
    }
}
