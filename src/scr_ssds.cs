/*
 * Builds four spheres around this object, taking angles from scr_Sattach.rot with a count of 4.
 * Each sphere is placed at the centre, made a child of the object, turned about the object's
 * position, and pushed 3 units out along its own turned up axis. The third sphere is dark grey and
 * widened on x and z; the rest are grey.
 */
using UnityEngine;

public class scr_ssds : MonoBehaviour {
	
	private Vector3 rota = new Vector3(0,0,0);
	
	void Start () {
		scr_Sattach attach  = GetComponent<scr_Sattach>();
		GameObject attacher = this.gameObject;
		Material material   = Resources.Load("mat_grey", typeof(Material)) as Material;
		Material matb       = Resources.Load("mat_dgrey", typeof(Material)) as Material;
		
		GameObject p1 = GameObject.CreatePrimitive(PrimitiveType.Sphere);
			rota = attach.rot(1,4);
			p1.transform.position = this.gameObject.transform.position;
			p1.transform.parent = attacher.transform;
			p1.transform.rotation = attacher.transform.rotation;
	        // The turns are applied about right, then up, then forward, all around the object's
	        // position. This order must match the way scr_Sattach builds its angle triples,
	        // because the turns do not commute.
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
			rota = attach.rot(3,4);
			p3.transform.position = this.gameObject.transform.position;
			// The scale is set before the parent is assigned, and assigning a parent keeps the
			// world scale, so the widening is not multiplied by this object's scale.
			p3.transform.localScale = new Vector3(1.5f,1,1.5f);
			p3.transform.parent = attacher.transform;
			p3.transform.rotation = attacher.transform.rotation;
	        p3.transform.RotateAround(attacher.transform.position, attacher.transform.right,   rota.x);
			p3.transform.RotateAround(attacher.transform.position, attacher.transform.up,      rota.y);
			p3.transform.RotateAround(attacher.transform.position, attacher.transform.forward, rota.z);
			p3.renderer.material = matb;
			p3.transform.Translate(Vector3.up * 3);
			p3.name = "attach2";
			
		GameObject p4 = GameObject.CreatePrimitive(PrimitiveType.Sphere);
			// Without a scr_xml override, position 4 of 4 turns 109.47122 about right and 30 about
			// up, while position 3 uses 150 about up and position 2 uses 109.47122 about forward.
			// Positions 2 to 4 therefore spread around the first at the same tilt.
			rota = attach.rot(4,4);
			p4.transform.position = this.gameObject.transform.position;
			p4.transform.parent = attacher.transform;
			p4.transform.rotation = attacher.transform.rotation;
	    	p4.transform.RotateAround(attacher.transform.position, attacher.transform.right,   rota.x);
			p4.transform.RotateAround(attacher.transform.position, attacher.transform.up,      rota.y);
			p4.transform.RotateAround(attacher.transform.position, attacher.transform.forward, rota.z);
			p4.renderer.material = material;
			p4.transform.Translate(Vector3.up * 3);
			// The names number the spheres from zero, while rot numbers positions from one:
			// attach3 is position 4.
			p4.name = "attach3";
	}

}
