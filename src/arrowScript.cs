/*
 * Runs a three-stage mouse aiming sequence for an arrow, then launches the ball with the chosen
 * values. startScript must run first: it places the arrow at a random x, shows it, switches to the
 * arrow camera and sets the appear state. Each Update advances the stage on a space press, then
 * applies mouse motion for the current stage. The final press passes Xpos, Yrot and negated Zrot
 * to startBall.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class arrowScript : MonoBehaviour
{       
    public GameObject arrow;
    public Camera main;
    public Camera arrowCam;
    public Ball_Movement bm;
    public Renderer rend;
    Text tooltip;
    /// <summary>
    /// Holds an arrow_state cast to int; starts at disappear, so nothing moves until startScript.
    /// </summary>
    private int state;
    private float Xpos, Yrot, Zrot;
    private float X, Y;
    private float speed = 0.2f;
    private float speed2 = 0.4f;
    
    private enum arrow_state
    {
        disappear,
        appear,
        moveAcrossX,
        rotateAcrossY,
        rotateAcrossZ
    }
    
    // Start is called before the first frame update
    void Start()
    {
        rend = GetComponent<Renderer>();
        state = (int)arrow_state.disappear;
        tooltip = GameObject.Find("tooltip").GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown("space"))
        {
            switch (state)
            {
                case (int)arrow_state.appear:
                    state = (int)arrow_state.moveAcrossX;
                    break;
                case (int)arrow_state.moveAcrossX:
                    // reset(1) keeps the chosen x but restores yaw 90 and zero tilt before the yaw
                    // stage.
                    reset(1);
                    tooltip.text = "Move mouse left/right, then hit space!";
                    state = (int)arrow_state.rotateAcrossY;
                    break;
                case (int)arrow_state.rotateAcrossY:
                    reset(2);
                    tooltip.text = "Move mouse up/down, then hit space!";
                    state = (int)arrow_state.rotateAcrossZ;
                    break;
                case (int)arrow_state.rotateAcrossZ:
                    tooltip.text = "Hold Z to add force, then release with space!";
                    // Zrot is an euler angle in [0, 360), so 355 is sent as -355.
                    bm.startBall(Xpos, Yrot, -Zrot);
                    state = (int)arrow_state.disappear;
                    break;
            }
        }
        X = Input.GetAxis("Mouse X");
        Y = Input.GetAxis("Mouse Y");
        switch (state)
        {
            // Appear lasts only one frame, because this switch advances it even without space.
            case (int)arrow_state.appear:
                state = (int)arrow_state.moveAcrossX;
                break;
            case (int)arrow_state.moveAcrossX:
                Xpos = arrow.transform.position.x;
                // The test adds the raw axis delta but the move uses X * speed; e.g. Xpos 3.5 with
                // X 0.3 tests 3.8, so the arrow stays put.
                if (Xpos+X < 3.7 && X+Xpos > -3.7)
                {
                    arrow.transform.position = new Vector3(Xpos + X * speed, arrow.transform.position.y, arrow.transform.position.z);
                }
                break;
            case (int)arrow_state.rotateAcrossY:
                Yrot = arrow.transform.eulerAngles.y;
                // Keeps yaw within the 75–105 degree band around the starting 90.
                if (Yrot + X < 105 && X + Yrot > 75)
                {
                    arrow.transform.eulerAngles = new Vector3(arrow.transform.eulerAngles.x, Yrot + X * speed2, arrow.transform.eulerAngles.z);
                }
                break;
            case (int)arrow_state.rotateAcrossZ:
                Zrot = arrow.transform.eulerAngles.z;
                // Euler angles wrap at 0/360, so the allowed band is above 350 or below 12; e.g.
                // Zrot 5 with Y -2 tests 7 and becomes 5.4.
                if (Zrot - Y > 350 || Zrot - Y < 12)
                {
                    arrow.transform.eulerAngles = new Vector3(arrow.transform.eulerAngles.x, arrow.transform.eulerAngles.y, Zrot - Y * speed);
                }
                break;
            case (int)arrow_state.disappear:
                rend.enabled = false;
                arrowCam.enabled = false;
                main.enabled = true;
                break;
        }
    }

    public void startScript()
    {
        reset(0);
        rend.enabled = true;
        arrowCam.enabled = true;
        main.enabled = false;
        state = (int)arrow_state.appear;
        tooltip.text = "Move mouse left/right, then hit space!";
    }

    /// <summary>
    /// Code 0 randomizes x, 1 keeps Xpos, and 2 keeps Xpos and Yrot; every case zeroes x and z
    /// rotation.
    /// </summary>
    private void reset(int code)
    {
        float newX = 0;
        float newRot = 90;
        switch (code)
        {
            case 0:
                newX = UnityEngine.Random.Range(-3.5f, 3.5f);
                break;
            case 1:
                newX = Xpos;
                break;
            case 2:
                newX = Xpos;
                newRot = Yrot;
                break;
        }

        arrow.transform.position = new Vector3(newX, 2.7f, -116.0f);
        arrow.transform.eulerAngles = new Vector3(0.0f, newRot, 0.0f);
    }
}
