/*
 * Builds four spheres around this object, taking angles from scr_Sattach.rot with a count of 4.
 * Each sphere is placed at the centre, made a child, turned about the object's position, and moved
 * 3 units along its own up axis. The fourth sphere is dark grey and widened to 1.5 on x and z; the
 * first three are grey.
 */
using UnityEngine;

public class scr_sssd : MonoBehaviour {
	
	private Vector3 rota = new Vector3(0,0,0);
	
	void Start () {
		scr_Sattach attach  = GetComponent<scr_Sattach>();
		GameObject attacher = this.gameObject;
		Material material   = Resources.Load("mat_grey", typeof(Material)) as Material;
		// Resources.Load with an as cast yields null when no material of this name is found, and
		// the sphere then keeps its default material setting.
		Material matb       = Resources.Load("mat_dgrey", typeof(Material)) as Material;
		
		GameObject p1 = GameObject.CreatePrimitive(PrimitiveType.Sphere);
			rota = attach.rot(1,4);
			p1.transform.position = this.gameObject.transform.position;
			p1.transform.parent = attacher.transform;
			p1.transform.rotation = attacher.transform.rotation;
	        p1.transform.RotateAround(attacher.transform.position, attacher.transform.right,   rota.x);
			p1.transform.RotateAround(attacher.transform.position, attacher.transform.up,      rota.y);
			p1.transform.RotateAround(attacher.transform.position, attacher.transform.forward, rota.z);
			p1.renderer.material = material;
			p1.transform.Translate(Vector3.up * 3);
			p1.name = "attach0";
		

		GameObject p2 = GameObject.CreatePrimitive(PrimitiveType.Sphere);
			rota = attach.rot(2,4);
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
			// Without a scr_xml override, position 3 of 4 turns 109.47122 about right and 150
			// about up before the move outward.
			rota = attach.rot(3,4);
			p3.transform.position = this.gameObject.transform.position;
			p3.transform.parent = attacher.transform;
			p3.transform.rotation = attacher.transform.rotation;
	        p3.transform.RotateAround(attacher.transform.position, attacher.transform.right,   rota.x);
			p3.transform.RotateAround(attacher.transform.position, attacher.transform.up,      rota.y);
			p3.transform.RotateAround(attacher.transform.position, attacher.transform.forward, rota.z);
			p3.renderer.material = material;
			p3.transform.Translate(Vector3.up * 3);
			p3.name = "attach2";
			
		GameObject p4 = GameObject.CreatePrimitive(PrimitiveType.Sphere);
			rota = attach.rot(4,4);
			p4.transform.position = this.gameObject.transform.position;
			// The widening is set before parenting, and assigning a parent keeps the world scale,
			// so only x and z grow by 1.5 in world terms.
			p4.transform.localScale = new Vector3(1.5f,1,1.5f);
			p4.transform.parent = attacher.transform;
			p4.transform.rotation = attacher.transform.rotation;
	    	p4.transform.RotateAround(attacher.transform.position, attacher.transform.right,   rota.x);
			p4.transform.RotateAround(attacher.transform.position, attacher.transform.up,      rota.y);
			p4.transform.RotateAround(attacher.transform.position, attacher.transform.forward, rota.z);
			p4.renderer.material = matb;
			p4.transform.Translate(Vector3.up * 3);
			// attach3 is position 4 here, because the names count from zero.
			p4.name = "attach3";
	}
}
