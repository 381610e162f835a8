using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One entry in the server list. PDAconnect copies the entry tagged "serverprefab" for each server
/// it finds; the copy stands for the server just added to PDAchat.serverlist, whose entry is the
/// two-character length prefix, the four-digit frequency, the name's length and the name.
/// </summary>
public class serverbutton : MonoBehaviour
{
    public Text thistext;
    /// <summary>
    /// The field initializer reads the list when the entry is copied. The entry in the scene is
    /// made before any server is found, so it stands for none (-1).
    /// </summary>
    public int thisserver = PDAchat.serverlist.Count - 1;

    // Update is called once per frame
    void Update()
    {
        if (thisserver >= 0)
        {
            // the name follows its length, after the frequency
            string server = PDAchat.serverlist[thisserver];
            int space = server.IndexOf(' ', 7);
            thistext.text = server.Substring(space + 1, int.Parse(server.Substring(7, space - 7)));
        }
    }

    /// <summary>
    /// Joins this server: its frequency is what a connected client listens for and sends with.
    /// </summary>
    public void onpress()
    {
        PDAchat.serverfrequency = int.Parse(PDAchat.serverlist[thisserver].Substring(2, 4));
        PDAchat.hasconnectedtoserver = true;
    }
}
