using UnityEngine;

/// <summary>
/// Camera panning with the right mouse button, zoom with the wheel, Home to reset.
/// </summary>
public class movement : MonoBehaviour {
	bool dragging;
	Vector3 v3;
	Vector3 lastmouse;
	int sp = 10;
	
	void Start () {
		camera.backgroundColor = new Color(0.278f, 0.278f, 0.278f, 1);
	}
	
	// Update is called once per frame
	void Update () {
		//right mouse down
		if(Input.GetMouseButtonDown(1)){
			lastmouse = Input.mousePosition;
			dragging = true;
		}
		
		//while right mouse is down
		if (dragging) {
			// Subtracting current from previous moves the camera against the drag, so the molecule
			// seems to follow the mouse.
			v3 = lastmouse - Input.mousePosition;
			// Divided by 50, so a 100 px drag moves the camera 2 units.
			transform.Translate(v3/50);
			lastmouse = Input.mousePosition;
		}
		
		//right mouse button up
		if(Input.GetMouseButtonUp(1)){
			dragging = false;
		}
		
		//Home key down
		if(Input.GetKeyDown(KeyCode.Home)){
			// Home resets only the position, not the rotation.
			transform.position = new Vector3(0, 1, -75);
		}
	}

	void OnGUI(){
		Event scrollevent = Event.current;
		if(scrollevent.rawType == EventType.ScrollWheel){
				// A zero delta passes both checks, zooming out and then back in.
				if(scrollevent.delta.y >= 0){
					v3 = new Vector3(0,0,-sp);
					transform.Translate(v3);
				}
		}
		
		if(scrollevent.rawType == EventType.ScrollWheel){
			if(scrollevent.delta.y <= 0){
				v3 = new Vector3(0,0,sp);
				// Stops zooming in before z would pass -3.
				if(transform.position.z + sp <= -3){
					transform.Translate(v3);
				}
			}
		}
	}	
}
