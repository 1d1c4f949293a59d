/*
 * Plays the ball's second audio source whenever any collider enters this trigger.
 */
using UnityEngine;


public class BallAudioRoll : MonoBehaviour {

	public Ball_Movement ball;
	
	private void OnTriggerEnter(Collider c) {
        ball.playSound();
    }
}
