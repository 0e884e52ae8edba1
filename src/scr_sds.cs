/*
 * On Start, adds three capsule children: attach0, attach1 and attach2. Only the middle one,
 * attach1, is widened to 1.5 in x and z and coloured mat_dgrey; the first and third keep the
 * default size and use mat_grey. Each capsule is placed on this object and parented with the
 * parent's rotation. It is turned about the parent's right, up and forward axes by angles from
 * scr_Sattach.rot, then pushed 3 units along its own up axis.
 */
using UnityEngine;

public class scr_sds : MonoBehaviour {


   


    Vector3 rota = new Vector3(0, 0, 0);

    // Use this for initialization
    void Start()
    {
        scr_Sattach scrs = GetComponent<scr_Sattach>();

        GameObject parent = this.gameObject;
        Material ma = Resources.Load("mat_grey", typeof(Material)) as Material;
        Material ma1 = Resources.Load("mat_dgrey", typeof(Material)) as Material;
        GameObject child1 = GameObject.CreatePrimitive(PrimitiveType.Capsule);

        // rot receives the 1-based position, from 1 to 3, and the total of three capsules.
        rota = scrs.rot(1, 3);
        child1.transform.position = this.gameObject.transform.position;
        child1.transform.parent = parent.transform;

        child1.transform.rotation = parent.transform.rotation;
        child1.transform.RotateAround(parent.transform.position, parent.transform.right, rota.x);
        child1.transform.RotateAround(parent.transform.position, parent.transform.up, rota.y);
        child1.transform.RotateAround(parent.transform.position, parent.transform.forward, rota.z);


        child1.renderer.material = ma;
        // The capsule still sat on the pivot during RotateAround, so only its orientation changed.
        // This Translate moves it out along the turned up axis.
        child1.transform.Translate(Vector3.up * 3);
        child1.name = "attach0";


        GameObject child2 = GameObject.CreatePrimitive(PrimitiveType.Capsule);

        rota = scrs.rot(2, 3);
        // This is set before parenting, and assigning a parent keeps the world transform, so the
        // widening holds in world terms.
        child2.transform.localScale = new Vector3(1.5f, 1, 1.5f);
        child2.transform.position = this.gameObject.transform.position;
        child2.transform.parent = parent.transform;

        child2.transform.rotation = parent.transform.rotation;
        child2.transform.RotateAround(parent.transform.position, parent.transform.right, rota.x);
        child2.transform.RotateAround(parent.transform.position, parent.transform.up, rota.y);
        child2.transform.RotateAround(parent.transform.position, parent.transform.forward, rota.z);

        child2.renderer.material = ma1;
        child2.transform.Translate(Vector3.up * 3);
        child2.name = "attach1";

        GameObject child3 = GameObject.CreatePrimitive(PrimitiveType.Capsule);

        // The third capsule repeats the first one's default size and mat_grey, with position 3 of
        // 3.
        rota = scrs.rot(3, 3);
        child3.transform.position = this.gameObject.transform.position;
        child3.transform.parent = parent.transform;

        child3.transform.rotation = parent.transform.rotation;
        child3.transform.RotateAround(parent.transform.position, parent.transform.right, rota.x);
        child3.transform.RotateAround(parent.transform.position, parent.transform.up, rota.y);
        child3.transform.RotateAround(parent.transform.position, parent.transform.forward, rota.z);

        child3.renderer.material = ma;
        child3.transform.Translate(Vector3.up * 3);
        child3.name = "attach2";

    }

   
}
