using System.Diagnostics;
using System.IO;
using Xunit;

public class connecttests
{
    // A PDA in a process of its own, with its own loopback address, taking a whole script.
    static Process start(string address, string[] script)
    {
        var info = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true };
        foreach (string arg in new[] { typeof(host).Assembly.Location, "--data", pda.folder(), "--address", address, "--peers", "3" })
        {
            info.ArgumentList.Add(arg);
        }
        Process device = Process.Start(info);
        string[] boot = { "wait 9", "set bootupscript.hasagreed_horizontal on", "tap bootupscript.goahead", "tap bootupscript.key1", "tap bootupscript.goahead2", "tap additall.addconnect" };
        device.StandardInput.Write(string.Join("\n", boot) + "\n" + string.Join("\n", script) + "\n");
        device.StandardInput.Close();
        return device;
    }

    [Fact]
    public void a_client_joins_a_server_found_on_the_network_and_they_chat()
    {
        Process a = start("127.0.0.2", new[] { "tap PDAconnect.createserver", "type PDAconnect.servernameinput Alpha", "type PDAchat.usernameinput Ann", "tap PDAconnect.initalizeserver",
            "wait 5", "type PDAchat.messageinput Welcome aboard", "tap PDAchat.sendmessage", "tap PDAconnect.sendmessage",
            "wait 6", "show PDAchat.chattext", "type PDAchat.messageinput Copy that", "tap PDAchat.sendmessage", "tap PDAconnect.sendmessage", "wait 3", "tap PDAconnect.endserver", "wait 1", "show PDAchat.isaserver" });
        Process b = start("127.0.0.3", new[] { "wait 3", "show serverbutton#1.thistext", "tap serverbutton#1.onpress", "wait 2", "show PDAchat.chattext",
            "wait 3", "type PDAchat.usernameinput Bob", "type PDAchat.messageinput hello", "tap PDAchat.sendmessage", "tap PDAconnect.sendmessage", "wait 6", "show PDAchat.chattext" });
        string server = a.StandardOutput.ReadToEnd();
        string client = b.StandardOutput.ReadToEnd();
        Assert.Contains("serverbutton#1.thistext: Alpha", client);
        Assert.Contains("PDAchat.chattext:   Server initalized.  Name: Alpha.\nPassword required: False.\n\n", client);
        Assert.Contains("Ann:\nWelcome aboard\nBob: \nhello\n", server);
        Assert.Contains("Ann:\nWelcome aboard\nBob: \nhello\nAnn:\nCopy that\n", client);
        Assert.Contains("PDAchat.isaserver: False", server);
    }

    [Fact]
    public void the_articles_panel_has_a_button_per_personal_article()
    {
        var device = new pda(pda.folder());
        device.boot(true);
        device.run("swipe left", "wait 1", "swipe left", "wait 1", "set databank.level1_horizontal 1", "tap databank.newarticle", "tap databank.unswitch", "type databank.article_horizontal Wreck", "wait 0.2",
            "tap databank.newarticle", "tap additall.addconnect", "wait 1");
        string shown = device.run("tap PDAchat.opendatabank", "show PDAchat.databankarticles", "show Connectbutton#0.thistext", "show Connectbutton#1.thistext", "show PDAchat.numberofdatabuttons");
        Assert.Contains("PDAchat.databankarticles: alpha 1", shown);
        Assert.Contains("Connectbutton#0.thistext: Wreck\nConnectbutton#1.thistext: New Article\n", shown);
        Assert.Contains("PDAchat.numberofdatabuttons: 2", shown);
        Assert.Contains("PDAchat.databankarticles: alpha 0", device.run("tap PDAchat.opendatabank", "show PDAchat.databankarticles"));
    }
}
