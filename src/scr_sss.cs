/*
 * Builds three grey spheres around this object and gets their angles from scr_Sattach.rot with a
 * count of 3. Each sphere starts at the centre, is made a child, is turned about the object's
 * position, and is then moved 3 units out along its own up axis.
 */
using UnityEngine;

public class scr_sss : MonoBehaviour {
	
	private Vector3 rota = new Vector3(0,0,0);

	void Start () {
		scr_Sattach attach  = GetComponent<scr_Sattach>();
		GameObject attacher = this.gameObject;
		Material material   = Resources.Load("mat_grey", typeof(Material)) as Material;
		
		GameObject p1 = GameObject.CreatePrimitive(PrimitiveType.Sphere);
			rota = attach.rot(1,3);
			p1.transform.position = this.gameObject.transform.position;
			p1.transform.parent = attacher.transform;
			p1.transform.rotation = attacher.transform.rotation;
	        p1.transform.RotateAround(attacher.transform.position, attacher.transform.right,   rota.x);
			p1.transform.RotateAround(attacher.transform.position, attacher.transform.up,      rota.y);
			p1.transform.RotateAround(attacher.transform.position, attacher.transform.forward, rota.z);
			p1.renderer.material = material;
			// This move comes after the turns because Translate defaults to the sphere's own
			// space; the move then points outward in the turned direction.
			p1.transform.Translate(Vector3.up * 3);
			p1.name = "attach0";
		

		GameObject p2 = GameObject.CreatePrimitive(PrimitiveType.Sphere);
			// Without a scr_xml override, position 2 of 3 turns 120 about forward and position 3
			// turns 240, so the three spheres sit 120 degrees apart in one plane.
			rota = attach.rot(2,3);
			p2.transform.position = this.gameObject.transform.position;
			p2.transform.parent = attacher.transform;
			p2.transform.rotation = attacher.transform.rotation;
	    	p2.transform.RotateAround(attacher.transform.position, attacher.transform.right,   rota.x);
			p2.transform.RotateAround(attacher.transform.position, attacher.transform.up,      rota.y);
			p2.transform.RotateAround(attacher.transform.position, attacher.transform.forward, rota.z);
			p2.renderer.material = material;
			p2.transform.Translate(Vector3.up * 3);
			p2.name = "attach1";
		
		GameObject p3 = GameObject.CreatePrimitive(PrimitiveType.Sphere);
			rota = attach.rot(3,3);
			p3.transform.position = this.gameObject.transform.position;
			p3.transform.parent = attacher.transform;
			p3.transform.rotation = attacher.transform.rotation;
	    	p3.transform.RotateAround(attacher.transform.position, attacher.transform.right,   rota.x);
			p3.transform.RotateAround(attacher.transform.position, attacher.transform.up,      rota.y);
			p3.transform.RotateAround(attacher.transform.position, attacher.transform.forward, rota.z);
			p3.renderer.material = material;
			p3.transform.Translate(Vector3.up * 3);
			p3.name = "attach2";
	}

}
