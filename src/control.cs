/*
 * Each frame, compares the static DelegateMenu.activefile with the name it last passed on. On a
 * change, it destroys the object named atom_1 and calls start with the new name on the
 * scr_generate component on the same GameObject.
 */
using UnityEngine;

public class Control : MonoBehaviour {

    private string loadedfile;
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
			
			    scr_generate generator = GetComponent<scr_generate>();

        if (Time.timeSinceLevelLoad == 10) {


            loadedfile = DelegateMenu.activefile;
            generator.start(loadedfile);
            Debug.Log("CONTROL STARTUP sended command to load: " + loadedfile + ".xml");
        }


        // loadedfile starts null, so the first frame after DelegateMenu has picked a file also
        // counts as a change.
        if (loadedfile != DelegateMenu.activefile) {


            DestroyImmediate(GameObject.Find("atom_1"));
            
            loadedfile = DelegateMenu.activefile;
            generator.start(loadedfile);
            Debug.Log("CONTROL UPDATE sended command to load: " + loadedfile + ".xml");
        }

	}
}
