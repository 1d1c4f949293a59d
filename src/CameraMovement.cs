using UnityEngine;

/// <summary>
/// Follows the player on x and z but keeps its starting height.
/// </summary>
public class CameraMovement : MonoBehaviour {
    public GameObject player;
    private Vector3 offset;
    private bool move;

    void Start () {
        offset = transform.position-player.transform.position;
	move = true;
    }

    void LateUpdate () {
	if(move){
        	transform.position = new Vector3(player.transform.position.x + offset.x, transform.position.y, player.transform.position.z + offset.z);
	}
    }
	// Stop the camera from moving.
	public void StopCamera(){
		move = false;
	}

	// Resume the camera.
	public void ResetCamera(){
		move = true;
	}
}
