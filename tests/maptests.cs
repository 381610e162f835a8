/*
 * Drives the map screen through the pda harness with user commands, then checks the printed text
 * of its objects. Most tests boot a first launch, act, call quit so PlayerPrefs are written, and
 * boot a second pda on the same data folder without setup to check what was restored. Commands in
 * one run call share the device's state, and a wait lets frame time pass before the next command.
 */
using Xunit;

public class maptests
{
    [Fact]
    public void beacons_are_marked_renamed_deleted_and_restored()
    {
        string data = pda.folder();
        var first = new pda(data);
        first.boot(true);
        // Each markonmap tap adds a beacon at the latest gps fix; the list prints beacons in the
        // order added, then the current position.
        string shown = first.run("wait 1", "gps 51.5 -0.12", "tap pings.markonmap", "gps 48.85 2.35", "tap pings.markonmap", "gps 40.7 -74", "tap pings.markonmap", "wait 0.5", "show pings.beacontext");
        Assert.Contains("notification: Added Beacon at current position", shown);
        Assert.Contains("Beacon Beacon at: 51.5, -0.12.\nBeacon Beacon at: 48.85, 2.35.\nBeacon Beacon at: 40.7, -74.\nCurrent position: 40.7, -74", shown);
        // the beacon after the deleted one takes its place in the lists at once
        shown = first.run("tap beacon#0.onclicked", "type pings.input_horizontal Base", "wait 0.5", "tap beacon#1.onclicked", "tap pings.deletebeacon", "wait 0.5", "show pings.beacontext");
        Assert.Contains("pings.beacontext: Beacon Base at: 51.5, -0.12.\nBeacon Beacon at: 40.7, -74.\nCurrent position: 40.7, -74", shown);
        Assert.DoesNotContain("Exception", shown);
        first.quit();
        var again = new pda(data);
        again.boot(false);
        // The relaunch gets no gps command, so the current position reads 0, 0 while the renamed
        // and remaining beacons come back from saved data.
        Assert.Contains("pings.beacontext: Beacon Base at: 51.5, -0.12.\nBeacon Beacon at: 40.7, -74.\nCurrent position: 0, 0", again.run("wait 1", "show pings.beacontext"));
    }

    [Fact]
    public void the_distance_reads_right_in_each_unit()
    {
        var device = new pda(pda.folder());
        device.boot(true);
        device.run("wait 1", "gps 51.5 -0.12", "tap pings.markonmap", "gps 52.5 -0.12", "set pings.todrop_h 1");
        // One degree of latitude on a 6371 km sphere is 6371·π/180 ≈ 111.19, and 111.19 / 1.609 ≈
        // 69.09. Contains matches substrings, so the last two checks pin only leading digits.
        Assert.Contains("pings.distancetext: 69.09", device.run("set pings.measurement_h 0", "show pings.distancetext"));
        Assert.Contains("pings.distancetext: 111.19", device.run("set pings.measurement_h 1", "show pings.distancetext"));
        Assert.Contains("pings.distancetext: 11119", device.run("set pings.measurement_h 2", "show pings.distancetext"));
        Assert.Contains("pings.distancetext: 36481", device.run("set pings.measurement_h 3", "show pings.distancetext"));
    }

    [Fact]
    public void a_saved_journey_keeps_a_marker_per_fix_joined_by_its_line()
    {
        string data = pda.folder();
        var first = new pda(data);
        first.boot(true);
        string shown = first.run("wait 1", "gps 52.5 -0.12", "tap pings.startjourney", "wait 6", "gps 52.51 -0.12", "wait 6", "gps 52.52 -0.12", "wait 1",
            "tap pings.startjourney", "show pings.journeyend_horizontal", "tap pings.savejourney", "show pings.journeyline");
        // The second startjourney tap ends recording, and the end panel must then be fully shown.
        Assert.Contains("journeyend_horizontal: alpha 1", shown);
        // three markers north of each other, about 6 map units apart
        string line = @"a line through \[\(-43.6875, 0, 22538\.\d+\); \(-43.6875, 0, 22544\.\d+\); \(-43.6875, 0, 22550\.\d+\)\]";
        Assert.Matches(line, shown);
        first.quit();
        var again = new pda(data);
        again.boot(false);
        Assert.Matches(line, again.run("show pings.journeyline"));
    }

    [Fact]
    public void waypoint_1_of_journey_12_and_waypoint_11_of_journey_2_are_kept_apart()
    {
        string data = pda.folder();
        var first = new pda(data);
        first.boot(true);
        first.run("wait 1");
        for (int journey = 0; journey < 13; journey++)
        {
            first.run("gps " + (10 + journey) + " 0", "tap pings.startjourney");
            // Journey 2 gets waypoints 1 to 11 and journey 12 gets waypoint 1, each after its
            // start fix; other journeys have only the start fix. Joined without a separator, both
            // pairs read 121.
            for (int waypoint = 1; waypoint < (journey == 2 ? 12 : journey == 12 ? 2 : 1); waypoint++)
            {
                first.run("wait 5.5", "gps " + (10 + journey) + "." + waypoint + " 0", "wait 0.2");
            }
            first.run("tap pings.startjourney", "tap pings.savejourney");
        }
        // markers 2 to 13 are journey 2's
        string marker = first.run("show Divereelposition#13.gameObject");
        // Marker 13 is journey 2's last fix, at latitude 12.11; the relaunch must show that same
        // marker, not one of journey 12's.
        Assert.Contains("journeymarker(Clone) at (0, 0, 44", marker);
        first.quit();
        var again = new pda(data);
        again.boot(false);
        Assert.Equal(marker, again.run("wait 1", "show Divereelposition#13.gameObject"));
    }

    [Fact]
    public void the_zoom_slider_moves_the_map_camera()
    {
        var device = new pda(pda.folder());
        device.boot(true);
        Assert.Contains("mapcamera at (0, 50, 0)", device.run("set pings.zoom 30", "show pings.mapcamera"));
    }
}
