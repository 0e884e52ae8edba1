/*
 * On Start, adds one capsule child named attach0 with mat_red. The capsule is widened to 2.5 in x
 * and z, copies the parent's rotation and is moved 3 units along the parent's up axis.
 */
using UnityEngine;

public class scr_q : MonoBehaviour {


   


    Vector3 rota = new Vector3(0, 0, 0);

	// Use this for initialization
	void Start () {

        GameObject parent = this.gameObject;
        Material s = Resources.Load("mat_red", typeof(Material)) as Material;
		GameObject child1 = GameObject.CreatePrimitive(PrimitiveType.Capsule);


        // This is set before parenting, and assigning a parent keeps the world transform, so the
        // 2.5 width holds in world terms.
        child1.transform.localScale = new Vector3(2.5f, 1, 2.5f);
		child1.transform.position = this.gameObject.transform.position;
		child1.transform.parent = parent.transform;
		
        child1.transform.rotation = parent.transform.rotation;
        child1.transform.Translate(Vector3.up * 3);

        child1.transform.RotateAround(parent.transform.position, parent.transform.right, rota.x);
        child1.transform.RotateAround(parent.transform.position, parent.transform.up, rota.y);
        child1.transform.RotateAround(parent.transform.position, parent.transform.forward, rota.z);

		child1.renderer.material = s;
        child1.name = "attach0";

    }
    
}
