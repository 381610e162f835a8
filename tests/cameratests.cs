/*
 * Feeds one-colour PNG files to the device's camera and takes photos from them. It then checks the
 * photos' captions and sizes, and the pixels of the files they are saved to in the data folder.
 * One test deletes photos and restores them across a page removal and a relaunch; the other checks
 * that each camera keeps its own picture.
 */
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

public class cameratests
{
    // A picture of one colour, as a PNG file.
    static string picture(string folder, string name, Color colour, int width, int height)
    {
        var texture = new Texture2D(width, height);
        var pixels = new Color[width * height];
        for (int i = 0; i < pixels.Length; i++)
        {
            pixels[i] = colour;
        }
        texture.SetPixels(pixels);
        string file = Path.Combine(folder, name);
        File.WriteAllBytes(file, texture.EncodeToPNG());
        return file;
    }

    /// <summary>
    /// Loads the file saved for a photo number and returns its pixels, whose count gives the saved
    /// picture's size.
    /// </summary>
    static Color[] saved(string data, int number)
    {
        var texture = new Texture2D(1, 1);
        texture.LoadImage(File.ReadAllBytes(Path.Combine(data, "Complicatedimagingfile" + number)));
        return texture.GetPixels();
    }

    [Fact]
    public void photos_are_taken_captioned_deleted_and_restored()
    {
        string data = pda.folder();
        string pictures = pda.folder();
        string red = picture(pictures, "red.png", new Color(1, 0, 0, 1), 4, 3);
        string blue = picture(pictures, "blue.png", new Color(0, 0, 1, 1), 5, 2);
        var first = new pda(data);
        first.boot(true);
        string shown = first.run("camera " + red, "tap photoscript.takepicture", "wait 0.5", "show photoprefab#0.photoname");
        Assert.Contains("notification: Picture taken at: ", shown);
        // Waits more than a second so the two pictures are taken in different seconds.
        Thread.Sleep(1100);
        shown = first.run("camera " + blue, "tap photoscript.takepicture", "wait 0.5", "show photoprefab#1.photoname", "show photoprefab#1.thisprefab");
        Assert.Contains("photoprefab#1.thisprefab: a 5x2 picture", shown);
        // The label "photoprefab#1.photoname: " is 25 characters long, so the text after it, up to
        // the line end, is the second photo's caption.
        string caption = shown.Substring(shown.IndexOf("photoprefab#1.photoname: ")).Split('\n')[0].Substring(25);
        // Index 11 is the last of the red picture's 4 x 3 = 12 pixels, and index 9 is the last of
        // the blue picture's 5 x 2 = 10 pixels.
        Assert.Equal(new Color(1, 0, 0, 1), saved(data, 0)[11]);
        Assert.Equal(new Color(0, 0, 1, 1), saved(data, 1)[9]);
        // a second delete with no photo selected deletes nothing
        shown = first.run("tap photoprefab#0.onpress", "tap photoscript.deletepicture", "tap photoscript.deletepicture", "wait 6", "show photoscript.photolist");
        Assert.Contains("photoscript.photolist: [photo(Clone) \"" + caption + "\" at", shown);
        // the camera page deleted and added again restores the photo, and takes no picture over it
        shown = first.run("set sliders.scrolltop_horizontal 1", "tap sliders.deletepages", "camera " + red, "tap sliders.plus", "tap additall.addphotos", "wait 1", "show photoprefab.photoname", "show photoprefab.thisprefab");
        Assert.Contains("photoprefab.photoname: " + caption + "\n", shown);
        Assert.Contains("photoprefab.thisprefab: a 5x2 picture", shown);
        // File 0 now has 10 pixels, so it holds the 5 x 2 blue picture and not the 4 x 3 red one
        // fed to the camera before the restore.
        Assert.Equal(10, saved(data, 0).Length);
        first.quit();
        var again = new pda(data);
        again.boot(false);
        shown = again.run("show photoscript.photolist", "show photoprefab.thisprefab");
        Assert.Contains("photoscript.photolist: [photo(Clone) \"" + caption + "\" at (0, -300, 0)]", shown);
        Assert.Contains("photoprefab.thisprefab: a 5x2 picture", shown);
        // a photo taken after a delete is saved under its place in the list
        again.run("tap photoprefab#0.onpress", "tap photoscript.deletepicture", "camera " + picture(pictures, "green.png", new Color(0, 1, 0, 1), 2, 2), "tap photoscript.takepicture", "wait 0.5");
        // Index 3 is the last of the green picture's 2 x 2 = 4 pixels, read from file 0 after the
        // only photo was deleted.
        Assert.Equal(new Color(0, 1, 0, 1), saved(data, 0)[3]);
    }

    [Fact]
    public void switching_camera_takes_the_other_cameras_picture()
    {
        string pictures = pda.folder();
        var device = new pda(pda.folder());
        device.boot(true);
        // Red is fed before the switch and green after it; the takes below expect green first,
        // then red once the camera is switched back.
        device.run("camera " + picture(pictures, "red.png", new Color(1, 0, 0, 1), 4, 3), "tap photoscript.switchcam", "camera " + picture(pictures, "green.png", new Color(0, 1, 0, 1), 2, 2));
        Assert.Contains("a 2x2 picture", device.run("tap photoscript.takepicture", "wait 0.5", "show photoprefab#0.thisprefab"));
        Assert.Contains("a 4x3 picture", device.run("tap photoscript.switchcam", "tap photoscript.takepicture", "wait 0.5", "show photoprefab#1.thisprefab"));
    }
}
