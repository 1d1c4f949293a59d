using UnityEngine;
using UnityEngine.UI;

public class Ball_Movement : MonoBehaviour {
	
	public Game game;
	public CameraMovement cm;
	public PinMarkup pm;

	private Text tooltip;

	public Rigidbody rb;
	private float Xpos;
	
	private float YAngle;
	private float ZAngle;
	
	private AudioSource[] sounds;
	private bool ballDropped;
	private bool countdown;
	private float timeLeft = 3.0f;
	private bool active;
	private bool soundPlayed;
	private bool passiveCountdown;
	private bool spacePressed;

	
	/// <summary>
	/// Needs two AudioSources on this object: index 0 is the pin hit, index 1 the roll sound.
	/// </summary>
	private void Start () {
            rb = GetComponent<Rigidbody>();
            sounds = GetComponents<AudioSource>();
            ballDropped = false;
		active = false;

		//Get the tooltip text field
		tooltip = GameObject.Find ("tooltip").GetComponent<Text>();
        }
	
	
	
	void ResetBall(){
		rb.transform.position = new Vector3(Xpos, 2.5f, -138.41f);
		rb.transform.localEulerAngles = new Vector3(-180f, -41f, 193f);
            	rb.velocity = new Vector3(0f, 0f, 0f);
           	rb.angularVelocity = new Vector3(0f, 0f, 0f);
		rb.useGravity = false;
            	ballDropped = false;
		active = false;
		countdown = false;
		passiveCountdown = false;
		soundPlayed = false;
	}
	
	
	// A key press lasts one rendered frame, which may hold no physics step, so it is kept for the
	// next FixedUpdate.
	void Update(){
		if(Input.GetKeyDown("space")){
			spacePressed = true;
		}
	}

	/// <summary>
	/// Nothing runs until startBall sets active; ResetBall clears it again after each round.
	/// </summary>
	void FixedUpdate (){
        	if(active){
		if(countdown){
			// Time.deltaTime inside FixedUpdate gives the fixed step, so the countdown still lasts
			// about 3 seconds.
			timeLeft -= Time.deltaTime;
			if(timeLeft < 0){
				countdown = false;
				timeLeft = 3.0f;
				// A passive countdown (ball off the side) skips scoring and only re-enables the
				// game.
				if(!passiveCountdown){
					game.nextRound(pm.CheckPins());
				}else{
					game.enable();
				}
				ResetBall();
				cm.ResetCamera();
			}
		}
		//Controls for dropping bowling ball down the lane
		if(spacePressed && !ballDropped){
			// The ball can only be dropped once it is already moving forward down the lane.
			if(rb.velocity.z > 0.0f){
				tooltip.text = "You did it!";
				rb.useGravity = true;
				ballDropped = true;
			}
		}
		// Start the countdown if we have stopped.
		if(rb.velocity.z < 1d && ballDropped){
			countdown = true;
		}
		//sets starting angle for ball
		if(Input.GetKey("z") && !ballDropped){
		// Keeps pushing forward while z is held before the drop, steered by the angles from
		// startBall.
		rb.AddForce(YAngle*5.5f,ZAngle*1.5f,100.0f,ForceMode.Acceleration);
		}
        }
		spacePressed = false;
	}
	
	public void BoundariesExceeded(int boundaryCode){
		//foul code.
		switch(boundaryCode){
		// Leaving the foul line only counts as a foul before the ball is dropped.
		case 0:
			if (!ballDropped) {
				game.foul ();
				ResetBall ();
				tooltip.text = "FOUL!";
			}
			break;
		// Boundary code is 1 if it's the box at the end.
		// We want to countdown for only a few seconds.
		case 1:
			countdown = true;
			cm.StopCamera();
			break;
		}


	
	}

	//the ball rolled right of the lane
	public void BoundariesExceededLR(){
		cm.StopCamera();
		countdown = true;
		passiveCountdown = true;

		// Set a tip that the ball has went off course!
		tooltip.text = "Whoaaaaa! Someone's had too much breakfast!";
	}


	public void playSound(){
		sounds[1].Play();
	}

	void OnCollisionEnter(Collision collision){
            	if(collision.gameObject.tag == "Pin" && !soundPlayed){
                	sounds[0].Play();
			soundPlayed = true;
			cm.StopCamera();
		}
	}
	
	/// <summary>
	/// Example: yrot 120 gives YAngle 3; zrot 5 gives ZAngle -0.5, zrot 20 gives 3.4.
	/// </summary>
	public void startBall(float x, float yrot, float zrot){
		Xpos = x;
		if(yrot < 90.0f){
			YAngle = (yrot*0.1f) - 9.0f;
		}else{
			
			YAngle = (yrot*0.1f)-9.0f;
		}
		if(zrot > 0.0f && zrot < 12.0f){
			ZAngle = -zrot * 0.1f;
		}else{
			
			ZAngle = 3.6f-(zrot*0.01f);
		}
		ResetBall();
		cm.ResetCamera();
		active = true;
		
	
	}
	
}
