using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Owns the photo list, the shared webcam texture and the layout switch between portrait and
/// landscape.
/// </summary>
public class photoscript : MonoBehaviour {
    public List<GameObject> photolist = new List<GameObject>();
    // this contains a list of gameobjects
    public GameObject mainhud;
    // the mainhud which should be the canvas group
    public Scrollbar scroller;
    public RawImage rawimage;
    // rawimage for the image displayed on PDA
    public Canvas thiscanvas;
    // this is the canvas
    public GameObject photosdisplay;
    // the display panel for the photos
    public GameObject camtexture;
    // camera texture is the photo image (e.g take the camera feed and plop it to the texture)
    public GameObject photo;
    // the photo displayer
    public Texture2D texture;
    // texture for images
    public GameObject notifications;
    // notifications text
    WebCamDevice[] devices;
    // the webcam devices
    public CanvasGroup vertical; // cg for vertical rotation
    public RectTransform photosscoller; // photo scroller
    System.DateTime now = System.DateTime.Now; // time now

    // Use this for initialization
    void Start()
    {
        Info.hassetupphotos = false; // we have not setup photos
        // Reset before any prefab is created, so photos restored below get numbers 0 to n-1 in
        // creation order.
        Info.loadingupnumber = 0; // the loading up number i.e the number given to each photo is zero at start of loading up
        devices = WebCamTexture.devices; // get the webcam devices
        // get the notification to it's tag
        notifications = GameObject.FindWithTag("Notifications");
        // The webcam texture lives in Info and is created once across scene loads. Photo prefabs
        // read its size and pixels.
        if (Info.hassetupcamera == false)
        {
            // if we have not set up the camera
            Info.webcamTexture = new WebCamTexture();
            // creat a new webcam texture
            rawimage.material.mainTexture = Info.webcamTexture;
            // rawimage material is the webcamtextures material
            Info.webcamTexture.Play();
            // play webcam
            Info.hassetupcamera = true;
            // we have now setup camera
        }
        photo.GetComponent<RectTransform>().position = new Vector2(0, -300); // position of the photo, has the x of 0 and y of -300
        Info.photoposition = 270f; // the xy position used for instatiating with transform.
        texture = new Texture2D(Info.webcamTexture.width, Info.webcamTexture.height);
        // create a new texture
        // if we have loaded up before
        if (Info.hasloadedupbefore == 1)
        {
            // The count is saved under "pictures" every frame in Update.
            Info.numberofphotos = PlayerPrefs.GetInt("pictures");
            // get the number of pictures from playerprefs
            for (int i = 0; i < Info.numberofphotos; i++)
            {
                // for the number of photos
                photolist.Add(Instantiate(photo, photosdisplay.transform)); // add photos to the list, with the transform
            }
        }

        Info.hassetupphotos = true; // we have loaded up photos
    }

    // Update is called once per frame
    void Update()
    {    // photoisplay.getcomponent.recttransform.sizedelta = 370 for the width, and amount of photos is the height
        // Height is 163 per photo. For example, 3 photos give a panel 489 high.
        photosdisplay.GetComponent<RectTransform>().sizeDelta = new Vector2(370f, Info.numberofphotos * 163);
        // photolist is the gameobject list
        for (int i = 0; i < photolist.Count; i++)
        {
            // for the amount of photos 
            // get+set the recttransform anchored position = to 0x, and y * 155 + 75
            photolist[i].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, i * 155 + 75);
            // get the photoprefab script and what photo it is
            photolist[i].GetComponent<photoprefab>().thisnumber = i;
        }
        // if orientation is portrait and rotation is enabled
        if (Screen.orientation == ScreenOrientation.Portrait && Info.rotationenabled == true || Info.rotationenabled == true && Screen.orientation == ScreenOrientation.PortraitUpsideDown)
        {
            vertical.alpha = 1f;    // vertical cg is 1 (so active)
            vertical.blocksRaycasts = true; // blocking raycasts (any sort of interactions with users hands) is on
            photosscoller.anchoredPosition = new Vector2(230, -220); // change the photoscroller's position to be more aligned with vertical mode
        }
        else
        {
            // otherwise, turn it off!
            photosscoller.anchoredPosition = new Vector2(300, 23);
            vertical.alpha = 0f;
            vertical.blocksRaycasts = false;
        }
        now = System.DateTime.Now; // get the time now!
        PlayerPrefs.SetInt("pictures", Info.numberofphotos);    // set the amount of pictures to playerprefs
        Info.hasphoto = true; // has photo (from the webcam of the device)
        rawimage.texture = Info.webcamTexture; // rawimage texture = the webcam feed
    }
    public void takepicture()
    {
        // The count goes up before the prefab is created. The prefab's Start then captures the
        // current camera frame.
        Info.numberofphotos += 1; // take the photo, increment number of photos by one
        photolist.Add(Instantiate(photo, photosdisplay.transform)); // add photo to list
        // now is the time from the last Update, not the moment of this call.
        notifications.GetComponent<Text>().text = "Picture taken at: " + now;
        // notifications text = picture taken at now time
    }

    public void switchcam()
    {
        // With fewer than two cameras there is nothing to switch to.
        if (devices == null || devices.Length < 2)
        {
            // only one camera, nothing to switch to
            return;
        }
        Info.webcamTexture.Stop(); // stop the webcam texture
        // switch the cameras, from front to back and back to front
        Info.webcamTexture.deviceName = (Info.webcamTexture.deviceName == devices[0].name) ? devices[1].name : devices[0].name;
        Info.webcamTexture.Play(); // play what is being recorded
    }

    public void deletepicture()
    {
        // whichphoto is set by photoprefab.onpress. After a delete no photo is selected (-10)
        // until another one is pressed.
        if (Info.whichphoto < 0)
        {
            return;
        }
        Destroy(photolist[Info.whichphoto]); // delete the photo
        photolist.RemoveAt(Info.whichphoto); // and the position in the list
        Info.numberofphotos -= 1; // and the amount of photos
        Info.loadingupnumber -= 1; // so the next photo takes the number of its place in the list
        Info.whichphoto = -10; // nothing is selected now
    }
}
