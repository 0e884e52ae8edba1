/*
 * On Start, adds one default-size capsule child named attach0 with mat_grey. It is placed on this
 * object, parented, given the parent's rotation, and moved 3 units along the parent's up axis.
 */
using UnityEngine;

public class scr_s : MonoBehaviour {


   


    Vector3 rota = new Vector3(0, 0, 0);

	// Use this for initialization
	void Start () {

        GameObject parent = this.gameObject;
        Material m = Resources.Load("mat_grey", typeof(Material)) as Material;
		GameObject child1 = GameObject.CreatePrimitive(PrimitiveType.Capsule);


		child1.transform.position = this.gameObject.transform.position;
		child1.transform.parent = parent.transform;
		
        child1.transform.rotation = parent.transform.rotation;
        // Since the capsule copies the parent's rotation first, its own up axis equals the
        // parent's, which sets the direction of this 3-unit move.
        child1.transform.Translate(Vector3.up * 3);

        child1.transform.RotateAround(parent.transform.position, parent.transform.right, rota.x);
        child1.transform.RotateAround(parent.transform.position, parent.transform.up, rota.y );
        child1.transform.RotateAround(parent.transform.position, parent.transform.forward, rota.z);

		child1.renderer.material = m;
        child1.name = "attach0";

    }
    
}
