/*
 * Tests the network chat in two ways. Two devices run as separate dotnet processes on different
 * loopback addresses and chat through a server that one of them creates. A device in this process
 * is checked for its articles panel and for which incoming datagrams it lists as servers.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

public class connecttests
{
    // A PDA in a process of its own, with its own loopback address, driven line by line.
    class device
    {
        Process process;
        StringBuilder seen = new StringBuilder();

        public device(string address)
        {
            // Runs the assembly that holds host with a fresh data folder, the given address and a
            // peers value of 3. Both streams are redirected so that commands can be written in and
            // answers read out.
            var info = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true };
            foreach (string arg in new[] { typeof(host).Assembly.Location, "--data", pda.folder(), "--address", address, "--peers", "3" })
            {
                info.ArgumentList.Add(arg);
            }
            process = Process.Start(info);
            // Output lines arrive on another thread, so every append to seen and every read of it
            // takes the same lock.
            process.OutputDataReceived += (sender, line) => { lock (seen) { seen.AppendLine(line.Data); } };
            process.BeginOutputReadLine();
            // Boots through setup with a one-digit code and adds the Connect page; all of these
            // commands are queued before any answer is read.
            say("wait 9", "set bootupscript.hasagreed_horizontal on", "tap bootupscript.goahead", "tap bootupscript.key1", "tap bootupscript.goahead2", "tap additall.addconnect");
        }

        public void say(params string[] commands)
        {
            foreach (string command in commands)
            {
                process.StandardInput.WriteLine(command);
            }
        }

        // Asks again until the answer holds the text, for half a minute at most; returns the answer.
        public string until(string ask, string text)
        {
            var clock = Stopwatch.StartNew();
            string answer = "";
            // Each round reads only the output written after the mark taken before sending, so
            // text from an earlier round can't match. After 30 seconds the last answer is returned
            // whether or not it holds the text, and the caller's assert decides.
            while (!answer.Contains(text) && clock.Elapsed.TotalSeconds < 30)
            {
                int mark;
                lock (seen) { mark = seen.Length; }
                say(ask);
                Thread.Sleep(500);
                lock (seen) { answer = seen.ToString(mark, seen.Length - mark); }
            }
            return answer;
        }

        public void quit()
        {
            say("quit");
            process.WaitForExit();
        }
    }

    [Fact]
    public void a_client_joins_a_server_found_on_the_network_and_they_chat()
    {
        var a = new device("127.0.0.2");
        var b = new device("127.0.0.3");
        // Waits until device a shows its main screen before it creates the server.
        a.until("show sliders.mainhud", "enabled");
        a.say("tap PDAconnect.createserver", "type PDAconnect.servernameinput Alpha", "type PDAchat.usernameinput Ann", "tap PDAconnect.initalizeserver");
        // Device b lists the server named Alpha on its server button #1.
        Assert.Contains("serverbutton#1.thistext: Alpha", b.until("show serverbutton#1.thistext", "Alpha"));
        b.say("tap serverbutton#1.onpress");
        Assert.Contains("PDAchat.chattext:   Server initalized.  Name: Alpha.\nPassword required: False.\n", b.until("show PDAchat.chattext", "Server initalized"));
        // after its own message the server listens
        a.say("type PDAchat.messageinput Welcome aboard", "tap PDAchat.sendmessage", "tap PDAconnect.sendmessage", "wait 1");
        // Device b's message is sent only after a reports itself as a server.
        a.until("show PDAchat.isaserver", "True");
        b.say("type PDAchat.usernameinput Bob", "type PDAchat.messageinput hello", "tap PDAchat.sendmessage", "tap PDAconnect.sendmessage", "wait 1");
        // Both messages appear in order in the server's chat, with the space after Bob's colon
        // kept.
        Assert.Contains("Ann:\nWelcome aboard\nBob: \nhello\n", a.until("show PDAchat.chattext", "hello"));
        b.until("show PDAchat.isaserver", "False");
        a.say("type PDAchat.messageinput Copy that", "tap PDAchat.sendmessage", "tap PDAconnect.sendmessage");
        Assert.Contains("Ann:\nWelcome aboard\nBob: \nhello\nAnn:\nCopy that\n", b.until("show PDAchat.chattext", "Copy that"));
        a.say("tap PDAconnect.endserver");
        Assert.Contains("PDAchat.isaserver: False", a.until("show PDAchat.isaserver", "False"));
        a.quit();
        b.quit();
    }

    [Fact]
    public void the_articles_panel_has_a_button_per_personal_article()
    {
        var device = new pda(pda.folder());
        device.boot(true);
        device.run("swipe left", "wait 1", "swipe left", "wait 1", "set databank.level1_horizontal 1", "tap databank.newarticle", "tap databank.unswitch", "type databank.article_horizontal Wreck", "wait 0.2",
            "tap databank.newarticle", "tap additall.addconnect", "wait 1");
        // The panel shows one button for each personal article, Wreck and the unnamed New Article,
        // and a second tap on opendatabank hides the panel again.
        string shown = device.run("tap PDAchat.opendatabank", "show PDAchat.databankarticles", "show Connectbutton#0.thistext", "show Connectbutton#1.thistext", "show PDAchat.numberofdatabuttons");
        Assert.Contains("PDAchat.databankarticles: alpha 1", shown);
        Assert.Contains("Connectbutton#0.thistext: Wreck\nConnectbutton#1.thistext: New Article\n", shown);
        Assert.Contains("PDAchat.numberofdatabuttons: 2", shown);
        Assert.Contains("PDAchat.databankarticles: alpha 0", device.run("tap PDAchat.opendatabank", "show PDAchat.databankarticles"));
    }

    [Fact]
    public void only_a_servers_broadcast_from_another_device_is_listed()
    {
        // this PDA on an address of its own, so that no other test's PDA hears what is sent here
        Network.address = "127.0.0.9";
        try
        {
            var device = new pda(pda.folder());
            device.boot(true);
            device.run("tap additall.addconnect", "wait 1");
            using var other = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.2"), 0));
            using var self = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.9"), 0));
            // another client's chat message, a stray word, and this PDA's own broadcast
            foreach (var (from, data) in new[] { (other, "1592Cy: \nhello\n"), (other, "HELLO"), (self, "161234 5 Gamma   "), (other, "161235 5 Delta   Server initalized.") })
            {
                // Every payload is plain ASCII, so its string length equals its byte count.
                from.Send(Encoding.UTF8.GetBytes(data), data.Length, new IPEndPoint(IPAddress.Parse("127.0.0.9"), 47777));
            }
            // Only the last datagram is listed. The chat message and the stray word are not server
            // broadcasts, and the Gamma one comes from the device's own address.
            Assert.Contains("PDAchat.serverlist: [161235 5 Delta  ]\n", device.run("wait 0.5", "show PDAchat.serverlist"));
        }
        finally
        {
            // Puts the default address back even when an assert fails, so later tests in this
            // process use it.
            Network.address = "127.0.0.1";
        }
    }
}
