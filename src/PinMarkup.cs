/*
 * Judges from its rotation whether each of ten pin bodies is standing. It marks the matching panel
 * image as checked or unchecked and returns the per-pin results with a count of downed pins. Start
 * must run first so that the cached RawImages exist.
 */
using UnityEngine;
using UnityEngine.UI;
public class PinMarkup : MonoBehaviour {
    public Rigidbody rb1, rb2, rb3, rb4, rb5, rb6, rb7, rb8, rb9, rb10;
    public GameObject ImageOnPanel1, ImageOnPanel2, ImageOnPanel3, ImageOnPanel4, ImageOnPanel5, ImageOnPanel6, ImageOnPanel7, ImageOnPanel8, ImageOnPanel9, ImageOnPanel10;
    /// <summary>
    /// pinChecked marks a standing pin and pinUnchecked a downed one.
    /// </summary>
    public Texture pinChecked, pinUnchecked;
   
    /// <summary>
    /// imgN belongs to rbN. These are filled once in Start and reused by every CheckPins call.
    /// </summary>
    private RawImage img1, img2, img3, img4, img5, img6, img7, img8, img9, img10;
    
    // Use this for initialization
    void Start()
    {
        // Each panel object needs a RawImage; otherwise GetComponent returns null and CheckPins
        // throws when it sets that texture.
        img1 = ImageOnPanel1.GetComponent<RawImage>();
        img2 = ImageOnPanel2.GetComponent<RawImage>();
        img3 = ImageOnPanel3.GetComponent<RawImage>();
        img4 = ImageOnPanel4.GetComponent<RawImage>();
        img5 = ImageOnPanel5.GetComponent<RawImage>();
        img6 = ImageOnPanel6.GetComponent<RawImage>();
        img7 = ImageOnPanel7.GetComponent<RawImage>();
        img8 = ImageOnPanel8.GetComponent<RawImage>();
        img9 = ImageOnPanel9.GetComponent<RawImage>();
        img10 = ImageOnPanel10.GetComponent<RawImage>();
    }

   

    /// <summary>
    /// Returns a new 11-entry array on each call. Entries 0 to 9 are 1 for standing and 0 for
    /// downed, in rb1 to rb10 order, and entry 10 is the downed count.
    /// </summary>
    public int[] CheckPins()
    {
        int numPinsDowned = 0;
        // Eleven slots hold ten pin flags plus the downed total at index 10.
        int[] results = new int[11];

        // eulerAngles reports each axis from 0 to 360, so Abs has no effect here, and a pin is
        // standing only when both x and z are within 20 degrees of upright. y is ignored, so a
        // spinning pin still counts. For example, x 5 and z 350 means standing, while x 5 and z 25
        // means downed. Exactly 20 or 340 counts as downed.
        if (((Mathf.Abs(rb1.transform.eulerAngles.z) > 340) || (Mathf.Abs(rb1.transform.eulerAngles.z) < 20)) && ((Mathf.Abs(rb1.transform.eulerAngles.x) > 340) || (Mathf.Abs(rb1.transform.eulerAngles.x) < 20)))
        {
            img1.texture = pinChecked;
            results[0] = 1;
        }
        else
        {
            // Downed pins add to the count. If only pins 1 and 5 fall, entries 0 and 4 are 0 and
            // entry 10 is 2.
            numPinsDowned = numPinsDowned + 1;
            results[0] = 0;
            img1.texture = pinUnchecked;
        }

        if (((Mathf.Abs(rb2.transform.eulerAngles.z) > 340) || (Mathf.Abs(rb2.transform.eulerAngles.z) < 20)) && ((Mathf.Abs(rb2.transform.eulerAngles.x) > 340) || (Mathf.Abs(rb2.transform.eulerAngles.x) < 20)))
        {
            img2.texture = pinChecked;
            results[1] = 1;
        }
        else
        {
            numPinsDowned = numPinsDowned + 1;
            results[1] = 0;
            img2.texture = pinUnchecked;
        }

        if (((Mathf.Abs(rb3.transform.eulerAngles.z) > 340) || (Mathf.Abs(rb3.transform.eulerAngles.z) < 20)) && ((Mathf.Abs(rb3.transform.eulerAngles.x) > 340) || (Mathf.Abs(rb3.transform.eulerAngles.x) < 20)))
        {
            img3.texture = pinChecked;
            results[2] = 1;
        }
        else
        {
            numPinsDowned = numPinsDowned + 1;
            results[2] = 0;
            img3.texture = pinUnchecked;
        }

        if (((Mathf.Abs(rb4.transform.eulerAngles.z) > 340) || (Mathf.Abs(rb4.transform.eulerAngles.z) < 20)) && ((Mathf.Abs(rb4.transform.eulerAngles.x) > 340) || (Mathf.Abs(rb4.transform.eulerAngles.x) < 20)))
        {
            img4.texture = pinChecked;
            results[3] = 1;
        }
        else
        {
            numPinsDowned = numPinsDowned + 1;
            results[3] = 0;
            img4.texture = pinUnchecked;
        }

        if (((Mathf.Abs(rb5.transform.eulerAngles.z) > 340) || (Mathf.Abs(rb5.transform.eulerAngles.z) < 20)) && ((Mathf.Abs(rb5.transform.eulerAngles.x) > 340) || (Mathf.Abs(rb5.transform.eulerAngles.x) < 20)))
        {
            img5.texture = pinChecked;
            results[4] = 1;
        }
        else
        {
            numPinsDowned = numPinsDowned + 1;
            results[4] = 0;
            img5.texture = pinUnchecked;
        }

        if (((Mathf.Abs(rb6.transform.eulerAngles.z) > 340) || (Mathf.Abs(rb6.transform.eulerAngles.z) < 20)) && ((Mathf.Abs(rb6.transform.eulerAngles.x) > 340) || (Mathf.Abs(rb6.transform.eulerAngles.x) < 20)))
        {
            img6.texture = pinChecked;
            results[5] = 1;
        }
        else
        {
            numPinsDowned = numPinsDowned + 1;
            results[5] = 0;
            img6.texture = pinUnchecked;
        }

        if (((Mathf.Abs(rb7.transform.eulerAngles.z) > 340) || (Mathf.Abs(rb7.transform.eulerAngles.z) < 20)) && ((Mathf.Abs(rb7.transform.eulerAngles.x) > 340) || (Mathf.Abs(rb7.transform.eulerAngles.x) < 20)))
        {
            img7.texture = pinChecked;
            results[6] = 1;
        }
        else
        {
            numPinsDowned = numPinsDowned + 1;
            results[6] = 0;
            img7.texture = pinUnchecked;
        }

        if (((Mathf.Abs(rb8.transform.eulerAngles.z) > 340) || (Mathf.Abs(rb8.transform.eulerAngles.z) < 20)) && ((Mathf.Abs(rb8.transform.eulerAngles.x) > 340) || (Mathf.Abs(rb8.transform.eulerAngles.x) < 20)))
        {
            img8.texture = pinChecked;
            results[7] = 1;
        }
        else
        {
            numPinsDowned = numPinsDowned + 1;
            results[7] = 0;
            img8.texture = pinUnchecked;
        }

        if (((Mathf.Abs(rb9.transform.eulerAngles.z) > 340) || (Mathf.Abs(rb9.transform.eulerAngles.z) < 20)) && ((Mathf.Abs(rb9.transform.eulerAngles.x) > 340) || (Mathf.Abs(rb9.transform.eulerAngles.x) < 20)))
        {
            img9.texture = pinChecked;
            results[8] = 1;
        }
        else
        {
            numPinsDowned = numPinsDowned + 1;
            results[8] = 0;
            img9.texture = pinUnchecked;
        }

        if (((Mathf.Abs(rb10.transform.eulerAngles.z) > 340) || (Mathf.Abs(rb10.transform.eulerAngles.z) < 20)) && ((Mathf.Abs(rb10.transform.eulerAngles.x) > 340) || (Mathf.Abs(rb10.transform.eulerAngles.x) < 20)))
        {
            img10.texture = pinChecked;
            results[9] = 1;
        }
        else
        {
            numPinsDowned = numPinsDowned + 1;
            results[9] = 0;
            img10.texture = pinUnchecked;
        }

        
        // This total is the number of pins not standing, so 0 means all ten are up and 10 means
        // all are down.
        results[10] = numPinsDowned;
        return results;
    }
}
