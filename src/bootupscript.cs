/*
 * Runs the boot sequence before the main HUD opens. Start loads the saved window count and code
 * for returning players. Update spins the logo on a timed schedule, starts the loading coroutine
 * after five seconds and shows the credits once loading ends. goahead then opens the HUD for
 * returning players or the setup panel for new ones, where the keypad methods build a code of up
 * to five characters that goahead2 stores before opening the HUD. While rotation is enabled,
 * Update also switches between the horizontal and vertical panels and toggles.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class bootupscript : MonoBehaviour
{
    public Canvas mainhud;
    public Canvas bootup;
    public Button bootbutton;
    public float timeelapsed;
    public Text percentage;
    public float timeelapsed2;
    public Image Alterraimage;
    public Image circularbooter;
    public CanvasGroup credits_horizontal;
    public CanvasGroup credits_vertical;
    public Toggle hasagreed;
    public Toggle hasagreed_horizontal;
    public Toggle hasagreed_vertical;
    public bool hasloaded;
    public CanvasGroup loader;
    public CanvasGroup setup_horizontal;
    public CanvasGroup setup_vertical;
    public Text codetext;
    public Text codetext_vertical;
    public float spinningspeed;
    public float loadpercentage;
    private bool hasstartedloading;
    public Text loadingtext;
    public CanvasGroup verticalcover;
    // Start is called before the first frame update
    void Start()
    {
        // First-run default. PlayerPrefs.GetInt returns 0 for a missing key, so a new install
        // keeps 3.
        Info.windowsopen = 3;
        Info.hasloadedupbefore = PlayerPrefs.GetInt("hasloadedupbefore");
        if(Info.hasloadedupbefore == 1)
        {
            Info.windowsopen = PlayerPrefs.GetFloat("windowsopen");
            Info.code = PlayerPrefs.GetString("code");
        }
       
    }

    // Update is called once per frame
    void Update()
    {
        // Mirrors the code into the portrait panel's text every frame.
        codetext_vertical.text = codetext.text;
        if (Info.rotationenabled)
        {
            // The vertical setup panel only follows orientation while the horizontal setup panel
            // is fully visible.
            if (setup_horizontal.alpha == 1)
            {
                if (Screen.orientation == ScreenOrientation.Portrait || Screen.orientation == ScreenOrientation.PortraitUpsideDown)
                {
                    setup_vertical.alpha = 1f;
                    setup_vertical.blocksRaycasts = true;
                }
                else
                {
                    setup_vertical.alpha = 0f;
                    setup_vertical.blocksRaycasts = false;
                }
            }
            // In portrait the vertical toggle becomes hasagreed and its state is copied to the
            // horizontal toggle.
            if (Screen.orientation == ScreenOrientation.Portrait && Info.rotationenabled || (Info.rotationenabled && Screen.orientation == ScreenOrientation.PortraitUpsideDown))
            {
                hasagreed = hasagreed_vertical;
                verticalcover.alpha = 1f;
                verticalcover.blocksRaycasts = true;
                hasagreed_horizontal.isOn = hasagreed.isOn ;
            }
            else
            {
                // The copy runs before hasagreed is reassigned, so a tick made in portrait carries
                // over to the landscape toggle.
                hasagreed_vertical.isOn = hasagreed.isOn;
                hasagreed = hasagreed_horizontal;
                verticalcover.alpha = 0f;
                verticalcover.blocksRaycasts = false;
            }

        }
            
        if (Info.hasloadedup == false)
        {
            // The HUD canvas is disabled every frame until boot finishes.
            mainhud.enabled = false;

            timeelapsed += Time.deltaTime;

            // Speed timeline: from 1 to 2.5 s it rises about 3, from 2.5 to 4 s it holds, from 4
            // to 5 s it falls about 2.1, and after 5 s it is fixed at 0.5.
            if (timeelapsed >= 1 && timeelapsed <= 2.5f)
            {
                spinningspeed += Time.deltaTime * 2;
            }
            else if (timeelapsed >= 4 && timeelapsed < 5)
            {
                spinningspeed -= Time.deltaTime * 2.1f;
            }
            else if (timeelapsed > 5)
            {
                spinningspeed = 0.5f;
                loader.alpha = 1;
                loader.blocksRaycasts = true;
            }

            if (credits_horizontal.alpha == 0)
            {
                // Turns spinningspeed times 10 degrees per frame with no deltaTime scaling, and
                // stops once the horizontal credits are visible.
                Alterraimage.transform.Rotate(Vector3.up * spinningspeed * 10);
            }
            // loadpercentage only reaches 1 at the end of load, about 7.75 s after boot.
            if (loadpercentage >= 0.99)
            {
                if (Screen.orientation == ScreenOrientation.Portrait && Info.rotationenabled) { credits_vertical.alpha = 1; credits_vertical.blocksRaycasts = true; }
                else
                {
                    credits_vertical.alpha = 0;
                    credits_vertical.blocksRaycasts = false;
                    credits_horizontal.alpha = 1;
                    credits_horizontal.blocksRaycasts = true;
                }
            }
            else if (timeelapsed > 5 && !hasstartedloading) {
                StartCoroutine(load());
                // Ensures the coroutine starts only once.
                hasstartedloading = true;
            }

        }
        else
        {
            Info.hasloadedupbefore = 1;
            // Written every frame once boot is done.
            PlayerPrefs.SetInt("hasloadedupbefore", Info.hasloadedupbefore);
        }


    }

    /// <summary>
    /// Does nothing unless the agreement toggle currently held in hasagreed is ticked.
    /// </summary>
    public void goahead()
    {
            if (hasagreed.isOn)
            {
                if (Info.hasloadedupbefore == 1)
                {
                    Info.hasloadedup = true;
                    mainhud.enabled = true;
                    bootup.enabled = false;
                    PlayerPrefs.SetInt("hasloadedupbefore", 1);
                    Info.windowsopen = PlayerPrefs.GetFloat("windowsopen");
                }
                else
                {
                    setup_horizontal.alpha = 1;
                    setup_horizontal.blocksRaycasts = true;
                }
            }
    }

    

    public void key1()
    {
        // Caps the code at five characters, counted from the text's cached generator; key2 to key9
        // follow the same rule.
        if(codetext.cachedTextGenerator.characterCount < 5) codetext.text += "1";
    }
    public void key2()
    {
        if (codetext.cachedTextGenerator.characterCount < 5) codetext.text += "2";
    }
    public void key3()
    {
        if (codetext.cachedTextGenerator.characterCount < 5) codetext.text += "3";
    }
    public void key4()
    {
        if (codetext.cachedTextGenerator.characterCount < 5) codetext.text += "4";
    }
    public void key5()
    {
        if (codetext.cachedTextGenerator.characterCount < 5) codetext.text += "5";
    }
    public void key6()
    {
        if (codetext.cachedTextGenerator.characterCount < 5) codetext.text += "6";
    }
    public void key7()
    {
        if (codetext.cachedTextGenerator.characterCount < 5) codetext.text += "7";
    }
    public void key8()
    {
        if (codetext.cachedTextGenerator.characterCount < 5) codetext.text += "8";
    }
    public void key9()
    {
        if (codetext.cachedTextGenerator.characterCount < 5) codetext.text += "9";
    }
    public void back()
    {
        // Removes the last character of the rendered count. With no characters the length
        // becomes negative and Substring throws.
        codetext.text = codetext.text.Substring(0, codetext.cachedTextGenerator.characterCount - 1);
    }

    public void goahead2()
    {
        // No length check here, so an empty or short code is accepted.
        Info.code = codetext.text;
        mainhud.enabled = true;
        bootup.enabled = false;
        Info.hasloadedup = true;
        PlayerPrefs.SetInt("hasloadedupbefore", 1);

    }

    /// <summary>
    /// Steps the fill by 0.2 every 0.5 s, holds 0.75 s and then sets loadpercentage so Update shows
    /// the credits; the percentage labels are set separately from the fill amounts.
    /// </summary>
    IEnumerator load() {

        loader.GetComponent<Image>().fillAmount = 0.2f;
        loadingtext.text = "LOADING\n   [18%]";
        yield return new WaitForSeconds(0.5f);
        loader.GetComponent<Image>().fillAmount = 0.4f;
        loadingtext.text = "LOADING\n   [42%]";
        yield return new WaitForSeconds(0.5f);
        loader.GetComponent<Image>().fillAmount = 0.6f;
        loadingtext.text = "LOADING\n   [57%]";
        yield return new WaitForSeconds(0.5f);
        loader.GetComponent<Image>().fillAmount = 0.8f;
        loadingtext.text = "LOADING\n   [84%]";
        yield return new WaitForSeconds(0.5f);
        loader.GetComponent<Image>().fillAmount = 1;
        loadingtext.text = "LOADING\n   [100%]";
        yield return new WaitForSeconds(0.75f);
        loadpercentage = 1;
        StopCoroutine(load());
    }
}
