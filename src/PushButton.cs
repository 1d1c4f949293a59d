/*
 * Routes UI button clicks to MenuScript by integer code: 1 starts, 2 opens help, and 3 and 4 call
 * quit with arguments 1 and 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PushButton : MonoBehaviour
{
    public MenuScript ms;
    public void ClickEvent(int k)
    {
        // Codes outside 1–4 are ignored.
        switch (k)
        {
            case 1:
                ms.startButtonTriggered();
                break;
            case 2:
                ms.helpButtonTriggered();
                break;
            case 3:
                ms.quitButtonTriggered(1);
                break;
            case 4:
                ms.quitButtonTriggered(0);
                break;
            
        }
    }
}
