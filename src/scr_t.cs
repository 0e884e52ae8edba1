/*
 * Builds one widened black sphere, places it as a child of this object, and moves it 3 units along
 * the object's up axis. No angles are taken from scr_Sattach.
 */
using UnityEngine;

public class scr_t : MonoBehaviour {
	
	private Vector3 rota = new Vector3(0,0,0);

	void Start () {
		GameObject attacher = this.gameObject;
		Material matb       = Resources.Load("mat_black", typeof(Material)) as Material;
		
		GameObject p1 = GameObject.CreatePrimitive(PrimitiveType.Sphere);
			p1.transform.localScale = new Vector3(2,1,2);
			p1.transform.position = this.gameObject.transform.position;
			p1.transform.parent = attacher.transform;
			p1.transform.rotation = attacher.transform.rotation;
			p1.transform.Translate(Vector3.up * 3);
	        // rota stays zero in this class, so these turns leave the sphere where the move put
	        // it.
	        p1.transform.RotateAround(attacher.transform.position, attacher.transform.right,   rota.x);
			p1.transform.RotateAround(attacher.transform.position, attacher.transform.up,      rota.y);
			p1.transform.RotateAround(attacher.transform.position, attacher.transform.forward, rota.z);
			p1.renderer.material = matb;
			p1.name = "attach0";
		
	}

}
