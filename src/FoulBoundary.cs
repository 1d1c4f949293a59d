/*
 * Whenever any collider exits this trigger, forwards its boundary code to the ball.
 */
using UnityEngine;

public class FoulBoundary : MonoBehaviour {

    public int boundaryCode;
    public Ball_Movement bm;
	
    void OnTriggerExit(Collider other){
        	bm.BoundariesExceeded(boundaryCode);
    }
}
