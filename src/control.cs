using UnityEngine;

/// <summary>
/// Watches DelegateMenu.activefile each frame and asks scr_generate to rebuild the model whenever
/// the selection changes.
/// </summary>
public class Control : MonoBehaviour {

    private string str1;
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
			
			    scr_generate scr2 = GetComponent<scr_generate>();

        if (Time.timeSinceLevelLoad == 10) {


            str1 = DelegateMenu.activefile;
            scr2.start(str1);
            Debug.Log("CONTROL STARTUP sended command to load: " + str1 + ".xml");
        }


        // Any difference from the last loaded name triggers a reload, including the first frame
        // after the menu picks a file.
        if (str1 != DelegateMenu.activefile) {


            // Only the object named atom_1 is removed before the new model is built.
            DestroyImmediate(GameObject.Find("atom_1"));
            
            str1 = DelegateMenu.activefile;
            scr2.start(str1);
            Debug.Log("CONTROL UPDATE sended command to load: " + str1 + ".xml");
        }

	}
}
