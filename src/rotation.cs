using UnityEngine;

/// <summary>
/// Turns this object about the molecule's start point, by mouse drag or slowly on its own.
/// </summary>
public class rotation : MonoBehaviour {
	public bool autorotate = true;
	
	Vector3 lastmouse;
	bool dragging;
	float a;
	Vector3 v3 = Vector3.zero;
	Vector3 pos;
	float sensitivity = 4f;
	public float times;
	
	//vecoter for rotating
	public Vector3 vec3   = Vector3.zero;
	
	void Start (){
        scr_xml xml    = GetComponent<scr_xml>();
		pos            = xml.startposfinder();
		
		//generating a random direction
		while(vec3 == new Vector3(0,0,0)){
			// Random.Range with ints excludes the upper bound, so each part is -1 or 0; the loop
			// repeats until one is not zero.
			vec3.x = 1 * Random.Range(-1,1);
			vec3.y = 1 * Random.Range(-1,1);
			vec3.z = 1 * Random.Range(-1,1);
		}
	}

	void Update () {
		//left mouse down
		if(Input.GetMouseButtonDown(0)){
			lastmouse = Input.mousePosition;
			dragging = true;
		}
		
		//spacebar down
		if(Input.GetKeyDown(KeyCode.Space)){
			autorotate = !autorotate;
		}
		
		//left mouse up
		if(Input.GetMouseButtonUp(0)){
			dragging = false;
		}
		
		//while left mouse is down
		if(dragging){
			v3 = lastmouse - Input.mousePosition;
			a=v3.x;
			v3.x = v3.y;
			// Swapping x and y turns the drag direction into an axis at right angles to it on
			// screen.
			v3.y=-a;
			// Always turns 4 degrees per frame while the mouse moves, whatever the drag length; a
			// zero drag gives a zero axis.
			transform.RotateAround(pos, v3, sensitivity);
			lastmouse = Input.mousePosition;
			times = Time.fixedTime;
			autorotate = false;
		}
		
		//rotating mechanism
		if(autorotate == true){
			transform.RotateAround(pos, vec3, 0.1f);
		}
		
		//testing time
		if(Time.fixedTime >= times +120){
			// Auto-rotation comes back once, 120 seconds after the last drag; after that space
			// switches it off until the next drag.
			autorotate = true;
			times = float.PositiveInfinity;
		}

	}
}
