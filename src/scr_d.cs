/*
 * On Start, adds one capsule child named attach0 with the mat_dgrey material. The capsule is 1.5
 * times wider in x and z and is moved 3 units along the parent's up axis, since it copies the
 * parent's rotation first.
 */
using UnityEngine;

public class scr_d : MonoBehaviour {


   


    Vector3 rota = new Vector3(0, 0, 0);

	// Use this for initialization
	void Start () {

        GameObject parent = this.gameObject;
        Material ma = Resources.Load("mat_dgrey", typeof(Material)) as Material;
		GameObject child1 = GameObject.CreatePrimitive(PrimitiveType.Capsule);


        // The scale is set before parenting, and assigning a parent keeps the world transform, so
        // the widened size holds in world terms.
        child1.transform.localScale = new Vector3(1.5f, 1, 1.5f);
		child1.transform.position = this.gameObject.transform.position;
		child1.transform.parent = parent.transform;
		
        child1.transform.rotation = parent.transform.rotation;
        child1.transform.Translate(Vector3.up * 3);

        child1.transform.RotateAround(parent.transform.position, parent.transform.right, rota.x);
        child1.transform.RotateAround(parent.transform.position, parent.transform.up, rota.y );
        child1.transform.RotateAround(parent.transform.position, parent.transform.forward, rota.z);

		child1.renderer.material = ma;
        child1.name = "attach0";

    }
    
}
