/*
 * Moves the object forward each frame at a rate set by speed, turns it by input, and eases roll
 * and pitch back when no input is held. Off Android with gameover at 0, it reads Unity input axes
 * and buttons. On Android, or when gameover is not 0, it reads the public horInput, verInput,
 * accInput and brakeInput fields and uses a larger speed step. The static groundtrigger.triggered
 * flag decides whether pitch and roll input apply and how far speed can be braked. Speed also
 * drives a vertical uplift that raises or lowers the object.
 */
using UnityEngine;

[System.Serializable]
public partial class moveairplanenosoftrotate : MonoBehaviour
{
	/// <summary>
	/// These inputs are read only by the else branch of Update. Turning scales with the sign and
	/// size of horInput and verInput, while accInput and brakeInput matter only when equal to 0 or,
	/// for braking, 1.
	/// </summary>
	public int horInput;
	public int verInput;
	public int accInput;
	public int brakeInput;
	public int gameover;
	/// <summary>
	/// Holds Euler angles truncated to whole degrees. rotationz is read by the bank checks before
	/// it is refreshed, so those checks see last frame's value.
	/// </summary>
	public int rotationx;
	public int rotationy;
	public int rotationz;
	public float speed;
	/// <summary>
	/// uplift is applied before it is recomputed from speed, so the vertical drift lags speed by
	/// one frame.
	/// </summary>
	public float uplift;
	public float airplaneangley;
	public float positionx;
	public float positiony;
	public float positionz;

	virtual public void Start()
	{
		horInput = 0;
		verInput = 0;
		accInput = 0;
		brakeInput = 0;
		// Speed starts above the 595 threshold that allows pitch input.
		speed = 725;
	}

	virtual public void Update()
	{
		airplaneangley = this.transform.eulerAngles.y;
		
		if(gameover == 0 && (Application.platform != RuntimePlatform.Android ))
		{
			
			
			// Pitch input applies only above speed 595 and while not on the ground. At y 215 or
			// higher, only non-negative vertical input rotates the object.
			if( speed > 595 && groundtrigger.triggered == 0)
			if(this.transform.position.y < 215)			
				this.transform.Rotate( Input.GetAxis("Vertical") * Time.deltaTime * 100,0, 0);
				else
				{
				if(Input.GetAxis("Vertical") >= 0)
					this.transform.Rotate( Input.GetAxis("Vertical") * Time.deltaTime * 100,0, 0);
					else
					this.transform.Rotate( (0) * Time.deltaTime * 100,0, 0);
				}
		
			// Yaw follows horizontal input whether or not the object is on the ground.
			this.transform.Rotate( 0,Input.GetAxis("Horizontal") * Time.deltaTime * 100,0, Space.Self);

	      
	        // While airborne, the object rolls opposite to horizontal input at half the yaw rate.
	        if(groundtrigger.triggered == 0)
	        this.transform.Rotate( 0,0,Input.GetAxis("Horizontal") * Time.deltaTime * 50 *-1);

			if(Input.GetAxis("Horizontal") < 0 && (rotationz > 45) && (rotationz < 90))
	        this.transform.Rotate( 0, 0, Time.deltaTime * -50);

			if(Input.GetAxis("Horizontal") > 0 && (rotationz < 315) && (rotationz > 270))
	        this.transform.Rotate( 0, 0, Time.deltaTime * 50);

	        
	        // Forward motion is speed/20 units per second, so a speed of 725 gives about 36.25.
	        this.transform.Translate(0,0,  (speed/20) * Time.deltaTime);
	         
	        rotationx = (int)this.transform.eulerAngles.x;
	        rotationy = (int)this.transform.eulerAngles.y;
	        rotationz = (int)this.transform.eulerAngles.z;

			positionx = this.transform.position.x;
			positiony = this.transform.position.y;
			positionz = this.transform.position.z;
				
			// With no horizontal button held, roll eases toward 0 or 180, whichever is nearer from
			// its current quadrant.
			if(rotationz > 0 && rotationz < 90 && !Input.GetButton("Horizontal"))
	        this.transform.Rotate( 0, 0, Time.deltaTime * -50);

			if(rotationz > 0 && rotationz > 270 && !Input.GetButton("Horizontal"))
	        this.transform.Rotate( 0, 0, Time.deltaTime * 50);

			if(rotationz > 180 && rotationz < 270 && !Input.GetButton("Horizontal"))
	        this.transform.Rotate( 0, 0, Time.deltaTime * -50);

			if(rotationz < 180 && rotationz > 90 && !Input.GetButton("Horizontal"))
	        this.transform.Rotate( 0, 0, Time.deltaTime * 50);

			// With no vertical button held, pitch eases back toward 0 from either side.
			if(rotationx > 0 && rotationx < 180 && !Input.GetButton("Vertical"))
	        this.transform.Rotate( Time.deltaTime * -50, 0, 0);

			if(rotationx > 0 && rotationx > 180 && !Input.GetButton("Vertical"))
	        this.transform.Rotate( Time.deltaTime * 50,0, 0);

			

			// Speed rises by 100 per second below 800. Fire2 subtracts the same amount, so braking
			// only holds speed steady; it is allowed down to 0 on the ground but only to 600 in
			// the air.
			if( (groundtrigger.triggered == 1)  && (speed < 800))
			speed = speed + Time.deltaTime * 100;

			if( (groundtrigger.triggered == 1) && Input.GetButton("Fire2") && (speed > 0))
			speed = speed - Time.deltaTime * 100;
			
			if( (groundtrigger.triggered == 0)  && (speed < 800))
			speed = speed + Time.deltaTime * 100;

			if( (groundtrigger.triggered == 0) && Input.GetButton("Fire2") && (speed > 600))
			speed = speed - Time.deltaTime * 100;
			
			// With no fire button held, a second step pulls toward 700. Below 700 speed gains 200
			// per second; above 700 the step cancels the base rise.
			if(!Input.GetButton("Fire1") && !Input.GetButton("Fire2") && speed > 595 && speed < 700)
			speed = speed + Time.deltaTime * 100;
			
			if(!Input.GetButton("Fire1") && !Input.GetButton("Fire2") && speed > 595 && speed > 700)
			speed = speed - Time.deltaTime * 100;

			this.transform.Translate(0, uplift * Time.deltaTime/10, 0);
			// At speed 725, uplift is 25, giving a climb of 2.5 units per second. On the ground,
			// negative uplift is clamped to 0.
			uplift = -700 + speed;

			if( (groundtrigger.triggered == 1) && uplift < 0)
			uplift = 0;
		}
		else
		{
			// Uses the same steps as above, driven by the public input fields and changing speed
			// by 240 per second.
			if( speed > 595 && groundtrigger.triggered == 0)
			if(this.transform.position.y < 215)			
				this.transform.Rotate( verInput * Time.deltaTime * 100,0, 0);
				else
				{
				if(verInput >= 0)
					this.transform.Rotate( verInput * Time.deltaTime * 100,0, 0);
					else
					this.transform.Rotate( (0) * Time.deltaTime * 100,0, 0);
				}
		
			this.transform.Rotate( 0,horInput * Time.deltaTime * 100,0, Space.Self);
		
	      
	        if(groundtrigger.triggered == 0)
	        this.transform.Rotate( 0,0,horInput * Time.deltaTime * 50 *-1);

			if(horInput < 0 && (rotationz > 45) && (rotationz < 90))
	        this.transform.Rotate( 0, 0, Time.deltaTime * -50);

			if(horInput > 0 && (rotationz < 315) && (rotationz > 270))
	        this.transform.Rotate( 0, 0, Time.deltaTime * 50);

	        
	        this.transform.Translate(0,0,  (speed/20) * Time.deltaTime);
	         
	        rotationx = (int)this.transform.eulerAngles.x;
	        rotationy = (int)this.transform.eulerAngles.y;
	        rotationz = (int)this.transform.eulerAngles.z;

			positionx = this.transform.position.x;
			positiony = this.transform.position.y;
			positionz = this.transform.position.z;
				
			if(rotationz > 0 && rotationz < 90 && horInput == 0)
	        this.transform.Rotate( 0, 0, Time.deltaTime * -50);

			if(rotationz > 0 && rotationz > 270 && horInput == 0)
	        this.transform.Rotate( 0, 0, Time.deltaTime * 50);

			if(rotationz > 180 && rotationz < 270 && horInput == 0)
	        this.transform.Rotate( 0, 0, Time.deltaTime * -50);

			if(rotationz < 180 && rotationz > 90 && horInput == 0)
	        this.transform.Rotate( 0, 0, Time.deltaTime * 50);

			if(rotationx > 0 && rotationx < 180 && verInput == 0)
	        this.transform.Rotate( Time.deltaTime * -50, 0, 0);

			if(rotationx > 0 && rotationx > 180 && verInput == 0)
	        this.transform.Rotate( Time.deltaTime * 50,0, 0);

			

			if( (groundtrigger.triggered == 1)  && (speed < 800))
			speed = speed + Time.deltaTime * 240;

			// On the ground, braking needs brakeInput to equal exactly 1.
			if( (groundtrigger.triggered == 1) && brakeInput == 1 && (speed > 0))
			speed = speed - Time.deltaTime * 240;
			
			if( (groundtrigger.triggered == 0)  && (speed < 800))
			speed = speed + Time.deltaTime * 240;

			if( (groundtrigger.triggered == 0) && brakeInput == 1 && (speed > 600))
			speed = speed - Time.deltaTime * 240;
			
			if(accInput == 0 && brakeInput == 0 && speed > 595 && speed < 700)
			speed = speed + Time.deltaTime * 240;
			
			if(accInput == 0 && brakeInput == 0 && speed > 595 && speed > 700)
			speed = speed - Time.deltaTime * 240;

			this.transform.Translate(0, uplift * Time.deltaTime/10, 0);
			uplift = -700 + speed;

			if( (groundtrigger.triggered == 1) && uplift < 0)
			uplift = 0;
		}
	}
}
