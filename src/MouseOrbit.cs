/*
 * Orbits this object around a target at a fixed distance while the left mouse button drags, then
 * lets it coast after release. LateUpdate keeps yaw x and pitch y, and Reorient turns them into
 * rotation and position. A new press resyncs the angles from the current rotation.
 */
using UnityEngine;

public class MouseOrbit : MonoBehaviour {
	public Transform target;
	public float distance, xSpeed, ySpeed, resetTime, speedStop;
	float x, y, startX, startY, endX, endY, prevXDelta, prevYDelta, resetTimer;
	bool resetting;
	Vector2 prevPos;
	Quaternion rotation;

	public MouseOrbit () {
		distance = 10.0f;
		xSpeed = 0.001f;
		ySpeed = 0.001f;
		resetTime = 1.0f;
		prevPos = Vector2.zero;
		speedStop = 0.1f;
	}

	public virtual void Start (){ //just use init
		// Unity converts the Transform to bool, so the object is placed only when a target is set.
		initOrient (target);
	}

	public virtual void initOrient (bool reorient) { 
		var angles = transform.eulerAngles;
		x = angles.y ;
		startX = x ;
		y = angles.x ;
		startY = y ;
		if (reorient)
			Reorient ();
	}

	public virtual void LateUpdate (){
		if (target) {
			if (!resetting && Input.GetMouseButtonUp(0)){ //initiate resetting
				resetting = true;
				endX = x;
				endY = y;
				// The coast goal is one more frame of motion past the release point: x 30 with a
				// last delta of 2 gives about 32.
				startX = x+(Input.GetAxis("Mouse X") * xSpeed * distance *0.02f+prevXDelta);
				startY = y-(Input.GetAxis("Mouse Y") * ySpeed *0.02f+prevYDelta);
				resetTimer = 0;
				prevPos = Vector2.zero;
			}
			if (Input.GetMouseButtonDown(0)){ //new mouse down, initialize
				initOrient (false);
				resetting = false;
				prevPos = Input.mousePosition;
			}else if (Input.GetMouseButton(0)){ //dragging... 
				if (prevPos != Vector2.zero){
					prevXDelta = Input.GetAxis("Mouse X") * xSpeed * distance*0.02f;
					prevYDelta = Input.GetAxis("Mouse Y") * ySpeed*0.02f;
					Reorient ();
					x += prevXDelta;
					y -= prevYDelta;
					Reorient ();
				}
			}else if (resetting){
				resetTimer += Time.deltaTime;
				// Closes fraction speedStop of the remaining gap each frame, so the motion slows
				// as it nears the goal.
				x = Mathf.LerpAngle (x, startX, speedStop);
				y = Mathf.LerpAngle (y, startY, speedStop);
				Reorient ();
				if (resetTimer >= resetTime)
					resetting = false;
			}
		}
	}

	public virtual void Reorient () {
		rotation = Quaternion.Euler(y, x, 0);
		transform.rotation = rotation;
		// Sits distance units behind the target along the rotated forward axis.
		transform.position = rotation * new Vector3(0.0f, 0.0f, -distance) + target.position;
	}
}
