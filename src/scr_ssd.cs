/*
 * Builds three spheres around this object as attachment markers and gets their angles from
 * scr_Sattach.rot with a count of 3. Each sphere starts at the object's centre with the object's
 * rotation and is made a child of it. It is then turned about the object's position by the x, y
 * and z angles around right, up and forward, and finally moved 3 units along its own up axis,
 * which now points in the turned direction. The third sphere is dark grey and widened; the other
 * two are grey.
 */
using UnityEngine;

public class scr_ssd : MonoBehaviour {
	
	private Vector3 rota = new Vector3(0,0,0);
	
	void Start () {
		scr_Sattach attach  = GetComponent<scr_Sattach>();
		GameObject attacher = this.gameObject;
		Material material   = Resources.Load("mat_grey", typeof(Material)) as Material;
		Material matb       = Resources.Load("mat_dgrey", typeof(Material)) as Material;
		
		GameObject p1 = GameObject.CreatePrimitive(PrimitiveType.Sphere);
			rota = attach.rot(1,3);
			p1.transform.position = this.gameObject.transform.position;
			p1.transform.parent = attacher.transform;
			p1.transform.rotation = attacher.transform.rotation;
	        // The three turns run in this fixed order about the object's axes. When more than one
	        // angle is non-zero, changing the order changes where the sphere ends up.
	        p1.transform.RotateAround(attacher.transform.position, attacher.transform.right,   rota.x);
			p1.transform.RotateAround(attacher.transform.position, attacher.transform.up,      rota.y);
			p1.transform.RotateAround(attacher.transform.position, attacher.transform.forward, rota.z);
			p1.renderer.material = material;
			// Translate works in the sphere's own space by default, so it has to follow the turns;
			// done earlier, it would move along the unturned up axis.
			p1.transform.Translate(Vector3.up * 3);
			p1.name = "attach0";
		

		GameObject p2 = GameObject.CreatePrimitive(PrimitiveType.Sphere);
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
			// The widening is set before parenting, and assigning a parent keeps the world scale,
			// so 1.5 applies in world terms.
			p3.transform.localScale = new Vector3(1.5f,1,1.5f);
			p3.transform.position = this.gameObject.transform.position;
			p3.transform.parent = attacher.transform;
			p3.transform.rotation = attacher.transform.rotation;
	        p3.transform.RotateAround(attacher.transform.position, attacher.transform.right,   rota.x);
			p3.transform.RotateAround(attacher.transform.position, attacher.transform.up,      rota.y);
			p3.transform.RotateAround(attacher.transform.position, attacher.transform.forward, rota.z);
			p3.renderer.material = matb;
			p3.transform.Translate(Vector3.up * 3);
			p3.name = "attach2";
	}
}
