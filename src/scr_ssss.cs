/*
 * Builds four grey spheres around this object and takes their angles from scr_Sattach.rot with a
 * count of 4. Each sphere starts at the centre with the object's rotation and becomes its child.
 * It is turned about the object's position around right, up and forward in that order, and then
 * moved 3 units out along its own turned up axis.
 */
using UnityEngine;

public class scr_ssss : MonoBehaviour {
	
	private Vector3 rota = new Vector3(0,0,0);
	
	void Start () {
		scr_Sattach attach  = GetComponent<scr_Sattach>();
		GameObject attacher = this.gameObject;
		Material material   = Resources.Load("mat_grey", typeof(Material)) as Material;
		
		GameObject p1 = GameObject.CreatePrimitive(PrimitiveType.Sphere);
			rota = attach.rot(1,4);
			p1.transform.position = this.gameObject.transform.position;
			// As children, the spheres follow this object when it is later moved or turned.
			p1.transform.parent = attacher.transform;
			p1.transform.rotation = attacher.transform.rotation;
	        p1.transform.RotateAround(attacher.transform.position, attacher.transform.right,   rota.x);
			p1.transform.RotateAround(attacher.transform.position, attacher.transform.up,      rota.y);
			p1.transform.RotateAround(attacher.transform.position, attacher.transform.forward, rota.z);
			p1.renderer.material = material;
			// The move comes last, because Translate uses the sphere's own axes; after the turns,
			// its up axis points away from the centre.
			p1.transform.Translate(Vector3.up * 3);
			p1.name = "attach0";
		

		GameObject p2 = GameObject.CreatePrimitive(PrimitiveType.Sphere);
			// Without a scr_xml override, position 2 of 4 turns 109.47122 about forward, which
			// tilts this sphere away from the first one at that angle.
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
			p4.transform.parent = attacher.transform;
			p4.transform.rotation = attacher.transform.rotation;
	    	p4.transform.RotateAround(attacher.transform.position, attacher.transform.right,   rota.x);
			p4.transform.RotateAround(attacher.transform.position, attacher.transform.up,      rota.y);
			p4.transform.RotateAround(attacher.transform.position, attacher.transform.forward, rota.z);
			p4.renderer.material = material;
			p4.transform.Translate(Vector3.up * 3);
			// The names run from attach0 to attach3, while rot counts positions from 1 to 4.
			p4.name = "attach3";
	}

}
