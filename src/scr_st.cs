/*
 * Builds two spheres around this object, taking angles from scr_Sattach.rot with a count of 2. The
 * first sphere is grey. The second is black and widened, and both are turned about the object's
 * position and then pushed 3 units out along their own up axis.
 */
using UnityEngine;

public class scr_st : MonoBehaviour {

	private Vector3 rota = new Vector3(0,0,0);

	void Start () {
		scr_Sattach attach  = GetComponent<scr_Sattach>();
		GameObject attacher = this.gameObject;
		Material material   = Resources.Load("mat_grey", typeof(Material)) as Material;
		Material matb       = Resources.Load("mat_black", typeof(Material)) as Material;
		
		GameObject p1 = GameObject.CreatePrimitive(PrimitiveType.Sphere);
			rota = attach.rot(1,2);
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
			// Without a scr_xml override, position 2 of 2 turns 180 about forward, so the two
			// spheres end up on opposite sides of the object.
			rota = attach.rot(2,2);
			// This is set before parenting, so with the world scale kept, this sphere is twice as
			// wide on x and z.
			p2.transform.localScale = new Vector3(2,1,2);
			p2.transform.position = this.gameObject.transform.position;
			p2.transform.parent = attacher.transform;
			p2.transform.rotation = attacher.transform.rotation;
	        p2.transform.RotateAround(attacher.transform.position, attacher.transform.right,   rota.x);
			p2.transform.RotateAround(attacher.transform.position, attacher.transform.up,      rota.y);
			p2.transform.RotateAround(attacher.transform.position, attacher.transform.forward, rota.z);
			p2.renderer.material = matb;
			p2.transform.Translate(Vector3.up * 3);
			p2.name = "attach1";
	}

}
