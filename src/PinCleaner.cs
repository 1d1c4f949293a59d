/*
 * Runs a per-frame state machine that animates a pin cleaner and resets the ten pins after a roll.
 * startScript takes a code (1 for a strike) and a per-pin standing array, then switches to the
 * pins camera and sets the first stage. Update advances one stage per frame. Standing pins are
 * frozen and lifted, then the cleaner drops and slides down the lane. Pins are then set back on
 * fixed spots, gravity is restored and g.enable() is called. Between runs the machine sits in the
 * wait stage, which keeps the main camera active.
 */
using UnityEngine;

public class PinCleaner : MonoBehaviour {
    public GameObject pc;
    public Renderer rend;
    public Game g;
    public Camera mainCamera;
    public Camera pinsCamera;
    /// <summary>
    /// Holds a cleaner_state value as an int; Start leaves it at wait and only startScript moves it
    /// out of wait.
    /// </summary>
    private int state;
    /// <summary>
    /// Each rbN is paired with results[N-1], so the inspector order of these ten bodies must match
    /// the order of the standing array passed to startScript.
    /// </summary>
    public Rigidbody rb1, rb2, rb3, rb4, rb5, rb6, rb7, rb8, rb9, rb10;

    /// <summary>
    /// Declaration order is not run order; a run goes appear, suspendPins, holdPins,
    /// moveVertically, moveHorizontally, disappear, movePins, activatePins, wait, and a strike
    /// skips suspendPins and holdPins.
    /// </summary>
    private enum cleaner_state{disappear = 0, appear, holdPins, suspendPins, moveVertically, moveHorizontally, movePins, activatePins, wait};
    /// <summary>
    /// Frame counter stepped by 0.1 per Update call, not elapsed seconds, so the delays it measures
    /// depend on frame rate.
    /// </summary>
    private float count;
    /// <summary>
    /// code and results are only read after startScript has stored them; a non-strike code needs
    /// results to hold at least ten entries.
    /// </summary>
    int code;
    int[] results;

	// Use this for initialization
	void Start ()
    {
        // The cleaner starts hidden and idle, parked at y 4 and z 85, in front of the pin rows at
        // z 89 to 94.
        rend = GetComponent<Renderer>();
        rend.enabled = false;
        state = (int)cleaner_state.wait;
        pc.transform.position = new Vector3(0, 4, 85f);
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Every move below is a fixed step per frame with no Time.deltaTime scaling, so each
        // animation's length is counted in frames.
        switch (state)
        {
            case (int)cleaner_state.appear:
                // The pins camera is turned on here, and it stays on until the wait stage turns it
                // back off.
                rend.enabled = true;
                pinsCamera.enabled = true;
                mainCamera.enabled = false;
                // On a strike no pin needs to be kept, so the cleaner goes straight to its
                // descent.
                if (code == 1) //strike!
                {
                    state = (int)cleaner_state.moveVertically; //don't suspend the pins
                }
                else
                {
                    state = (int)cleaner_state.suspendPins; //suspend the pins
                }
                break;
            // Gravity is turned off and motion is zeroed for standing pins only, so they can be
            // lifted without falling back. Downed pins keep gravity and stay where they lie.
            case (int)cleaner_state.suspendPins:
                if (results[0] == 1) //pin is still standing
                {
                    rb1.useGravity = false;
                    rb1.velocity = new Vector3(0, 0, 0);
                    rb1.angularVelocity = new Vector3(0, 0, 0);
                }
                if (results[1] == 1) //pin is still standing
                {
                    rb2.useGravity = false;
                    rb2.velocity = new Vector3(0, 0, 0);
                    rb2.angularVelocity = new Vector3(0, 0, 0);
                }
                if (results[2] == 1) //pin is still standing
                {
                    rb3.useGravity = false;
                    rb3.velocity = new Vector3(0, 0, 0);
                    rb3.angularVelocity = new Vector3(0, 0, 0);
                }
                if (results[3] == 1) //pin is still standing
                {
                    rb4.useGravity = false;
                    rb4.velocity = new Vector3(0, 0, 0);
                    rb4.angularVelocity = new Vector3(0, 0, 0);
                }
                if (results[4] == 1) //pin is still standing
                {
                    rb5.useGravity = false;
                    rb5.velocity = new Vector3(0, 0, 0);
                    rb5.angularVelocity = new Vector3(0, 0, 0);
                }
                if (results[5] == 1) //pin is still standing
                {
                    rb6.useGravity = false;
                    rb6.velocity = new Vector3(0, 0, 0);
                    rb6.angularVelocity = new Vector3(0, 0, 0);
                }
                if (results[6] == 1) //pin is still standing
                {
                    rb7.useGravity = false;
                    rb7.velocity = new Vector3(0, 0, 0);
                    rb7.angularVelocity = new Vector3(0, 0, 0);
                }
                if (results[7] == 1) //pin is still standing
                {
                    rb8.useGravity = false;
                    rb8.velocity = new Vector3(0, 0, 0);
                    rb8.angularVelocity = new Vector3(0, 0, 0);
                }
                if (results[8] == 1) //pin is still standing
                {
                    rb9.useGravity = false;
                    rb9.velocity = new Vector3(0, 0, 0);
                    rb9.angularVelocity = new Vector3(0, 0, 0);
                }
                if (results[9] == 1) //pin is still standing
                {
                    rb10.useGravity = false;
                    rb10.velocity = new Vector3(0, 0, 0);
                    rb10.angularVelocity = new Vector3(0, 0, 0);
                }
                // holdPins measures its delay from zero.
                count = 0;
                state = (int)cleaner_state.holdPins;
                break;
            // Each frame lifts every standing pin by 0.1. Because the count test runs before the
            // increment, this stage lasts roughly 25 frames and raises each pin about 2.5 units.
            case (int)cleaner_state.holdPins:
                if (results[0] == 1) //pin is still standing
                {
                    rb1.transform.position = new Vector3(rb1.transform.position.x, rb1.transform.position.y + 0.1f, rb1.transform.position.z);
                }
                if (results[1] == 1) //pin is still standing
                {
                    rb2.transform.position = new Vector3(rb2.transform.position.x, rb2.transform.position.y + 0.1f, rb2.transform.position.z);
                }
                if (results[2] == 1) //pin is still standing
                {
                    rb3.transform.position = new Vector3(rb3.transform.position.x, rb3.transform.position.y + 0.1f, rb3.transform.position.z);
                }
                if (results[3] == 1) //pin is still standing
                {
                    rb4.transform.position = new Vector3(rb4.transform.position.x, rb4.transform.position.y + 0.1f, rb4.transform.position.z);
                }
                if (results[4] == 1) //pin is still standing
                {
                    rb5.transform.position = new Vector3(rb5.transform.position.x, rb5.transform.position.y + 0.1f, rb5.transform.position.z);
                }
                if (results[5] == 1) //pin is still standing
                {
                    rb6.transform.position = new Vector3(rb6.transform.position.x, rb6.transform.position.y + 0.1f, rb6.transform.position.z);
                }
                if (results[6] == 1) //pin is still standing
                {
                    rb7.transform.position = new Vector3(rb7.transform.position.x, rb7.transform.position.y + 0.1f, rb7.transform.position.z);
                }
                if (results[7] == 1) //pin is still standing
                {
                    rb8.transform.position = new Vector3(rb8.transform.position.x, rb8.transform.position.y + 0.1f, rb8.transform.position.z);
                }
                if (results[8] == 1) //pin is still standing
                {
                    rb9.transform.position = new Vector3(rb9.transform.position.x, rb9.transform.position.y + 0.1f, rb9.transform.position.z);
                }
                if (results[9] == 1) //pin is still standing
                {
                    rb10.transform.position = new Vector3(rb10.transform.position.x, rb10.transform.position.y + 0.1f, rb10.transform.position.z);
                }
                // The exit is decided before count is stepped, so the lift on the frame that
                // switches stages still happens.
                if (count > 2.4f) //wait some time
                {
                    state = (int)cleaner_state.moveVertically; //move the cleaner down
                }
                count = count + 0.1f;
                break;
            case (int)cleaner_state.moveVertically:
                // The cleaner drops 0.05 per frame. From its start height of 4 it takes about 78
                // frames to fall below 0.1.
                pc.transform.position = new Vector3(pc.transform.position.x, pc.transform.position.y - 0.05f, pc.transform.position.z);
                if (pc.transform.position.y < 0.1f)
                {
                    state = (int)cleaner_state.moveHorizontally;
                }
                break;
            case (int)cleaner_state.moveHorizontally:
                // The cleaner advances 0.1 per frame toward higher z through the pin area, which
                // lies between about z 89 and 94. From z 85 it passes 98 after roughly 130 frames.
                pc.transform.position = new Vector3(pc.transform.position.x, pc.transform.position.y, pc.transform.position.z + 0.1f);
                if (pc.transform.position.z > 98)
                {
                    state = (int)cleaner_state.disappear;
                }
                break;
            case (int)cleaner_state.disappear:
                // The cleaner is hidden before the pins are placed, and count is cleared for the
                // movePins stage.
                rend.enabled = false;
                if (code == 1) //if was a strike
                {
                    // After a strike every pin is lying somewhere, so all ten are put upright with
                    // gravity off. movePins then shifts their z by 0.3 and lowers them to y 2.4.
                    ResetPins(); //instantly move pins back to correct location
                }
                state = (int)cleaner_state.movePins;
                count = 0;
                break;
            // x and z are forced to fixed pin spots, and y is the current (lifted) height lowered
            // by 0.1. With code 1 that is every pin; otherwise only the standing ones, so pins
            // swept off the deck stay off it. count is 0 on entry, so the test passes on the first
            // frame and this stage runs for a single frame.
            case (int)cleaner_state.movePins:
                if (code == 1 || results[0] == 1) rb1.transform.position = new Vector3(-0.321f, rb1.transform.position.y - 0.1f, 89.403f);
                if (code == 1 || results[1] == 1) rb2.transform.position = new Vector3(-1.281f, rb2.transform.position.y - 0.1f, 90.91f);
                if (code == 1 || results[2] == 1) rb3.transform.position = new Vector3(0.629f, rb3.transform.position.y - 0.1f, 90.893f);
                if (code == 1 || results[3] == 1) rb4.transform.position = new Vector3(-2.241f, rb4.transform.position.y - 0.1f, 92.433f);
                if (code == 1 || results[4] == 1) rb5.transform.position = new Vector3(-0.321f, rb5.transform.position.y - 0.1f, 92.353f);
                if (code == 1 || results[5] == 1) rb6.transform.position = new Vector3(1.579f, rb6.transform.position.y - 0.1f, 92.353f);
                if (code == 1 || results[6] == 1) rb7.transform.position = new Vector3(-3.181f, rb7.transform.position.y - 0.1f, 93.923f);
                if (code == 1 || results[7] == 1) rb8.transform.position = new Vector3(-1.261f, rb8.transform.position.y - 0.1f, 93.923f);
                if (code == 1 || results[8] == 1) rb9.transform.position = new Vector3(0.629f, rb9.transform.position.y - 0.1f, 93.923f);
                if (code == 1 || results[9] == 1) rb10.transform.position = new Vector3(2.5489998f, rb10.transform.position.y - 0.1f, 93.923f);
                if (count <= 0.1f)
                {
                    state = (int)cleaner_state.activatePins;
                }

                count = count + 0.1f;
                break;
            case (int)cleaner_state.activatePins:
                // The cleaner is parked at this rest spot, which differs from its Start position,
                // and every later descent begins from y 2.73.
                pc.transform.position = new Vector3(0, 2.73f, 85.46f);
                // Gravity comes back on for all ten pins, including downed ones that never lost
                // it, so the lifted pins settle onto the deck.
                rb1.useGravity = true;
                rb2.useGravity = true;
                rb3.useGravity = true;
                rb4.useGravity = true;
                rb5.useGravity = true;
                rb6.useGravity = true;
                rb7.useGravity = true;
                rb8.useGravity = true;
                rb9.useGravity = true;
                rb10.useGravity = true;
                state = (int)cleaner_state.wait;
                // Called only after the pins are free to fall; wait then restores the main camera
                // on the following frames.
                g.enable();
                break;
            case (int)cleaner_state.wait:
                // These camera settings are applied every idle frame, so any camera change made
                // elsewhere while the cleaner is idle gets overwritten.
                pinsCamera.enabled = false;
                mainCamera.enabled = true;
                break;
        }

	}

    /// <summary>
    /// Restarts the sequence from appear whatever stage is running. The array reference itself is
    /// kept, not a copy, so later changes to it by the caller are seen while the run is in
    /// progress.
    /// </summary>
    public void startScript(int code, int[] results) //if 1, then it is a strike. If zero, then spare. Second argument states which pins are still standing
    {
        state = (int)cleaner_state.appear;
        this.code = code;
        this.results = results;
    }

    /// <summary>
    /// Stops all motion before teleporting, so no pin keeps momentum from the roll.
    /// </summary>
    void ResetPins() //directly reset to correct position
    {
        rb1.angularVelocity = new Vector3(0, 0, 0);
        rb2.angularVelocity = new Vector3(0, 0, 0);
        rb3.angularVelocity = new Vector3(0, 0, 0);
        rb4.angularVelocity = new Vector3(0, 0, 0);
        rb5.angularVelocity = new Vector3(0, 0, 0);
        rb6.angularVelocity = new Vector3(0, 0, 0);
        rb7.angularVelocity = new Vector3(0, 0, 0);
        rb8.angularVelocity = new Vector3(0, 0, 0);
        rb9.angularVelocity = new Vector3(0, 0, 0);
        rb10.angularVelocity = new Vector3(0, 0, 0);

        rb1.velocity = new Vector3(0, 0, 0);
        rb2.velocity = new Vector3(0, 0, 0);
        rb3.velocity = new Vector3(0, 0, 0);
        rb4.velocity = new Vector3(0, 0, 0);
        rb5.velocity = new Vector3(0, 0, 0);
        rb6.velocity = new Vector3(0, 0, 0);
        rb7.velocity = new Vector3(0, 0, 0);
        rb8.velocity = new Vector3(0, 0, 0);
        rb9.velocity = new Vector3(0, 0, 0);
        rb10.velocity = new Vector3(0, 0, 0);

        // y is 2.5 for every pin, and z is 0.3 less than the spots used in movePins.
        rb1.transform.position = new Vector3(-0.321f, 2.5f, 89.103f);
        rb2.transform.position = new Vector3(-1.281f, 2.5f, 90.61f);
        rb3.transform.position = new Vector3(0.629f, 2.5f, 90.592995f);
        rb4.transform.position = new Vector3(-2.241f, 2.5f, 92.132996f);
        rb5.transform.position = new Vector3(-0.321f, 2.5f, 92.05299f);
        rb6.transform.position = new Vector3(1.579f, 2.5f, 92.05299f);
        rb7.transform.position = new Vector3(-3.181f, 2.5f, 93.62299f);
        rb8.transform.position = new Vector3(-1.261f, 2.5f, 93.62299f);
        rb9.transform.position = new Vector3(0.629f, 2.5f, 93.62299f);
        rb10.transform.position = new Vector3(2.5489998f, 2.5f, 93.62299f);

        // Zero Euler angles stand every pin upright, so CheckPins will read it as standing again.
        rb1.transform.eulerAngles = new Vector3(0, 0, 0);
        rb2.transform.eulerAngles = new Vector3(0, 0, 0);
        rb3.transform.eulerAngles = new Vector3(0, 0, 0);
        rb4.transform.eulerAngles = new Vector3(0, 0, 0);
        rb5.transform.eulerAngles = new Vector3(0, 0, 0);
        rb6.transform.eulerAngles = new Vector3(0, 0, 0);
        rb7.transform.eulerAngles = new Vector3(0, 0, 0);
        rb8.transform.eulerAngles = new Vector3(0, 0, 0);
        rb9.transform.eulerAngles = new Vector3(0, 0, 0);
        rb10.transform.eulerAngles = new Vector3(0, 0, 0);


        // With gravity off the pins hold these positions until activatePins turns it back on.
        rb1.useGravity = false;
        rb2.useGravity = false;
        rb3.useGravity = false;
        rb4.useGravity = false;
        rb5.useGravity = false;
        rb6.useGravity = false;
        rb7.useGravity = false;
        rb8.useGravity = false;
        rb9.useGravity = false;
        rb10.useGravity = false;
    }
}
