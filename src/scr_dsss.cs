/*
 * On Start, adds four capsule children, attach0 to attach3, each turned by angles from the
 * scr_Sattach component on the same GameObject. Only attach0 is widened to 1.5 in x and z and
 * coloured mat_dgrey; the other three keep the default size and use mat_grey. For each capsule,
 * the order is: place on this object, parent, copy the parent's rotation, rotate about the
 * parent's right, up and forward axes, then translate 3 units along its own up axis.
 */
using UnityEngine;

public class scr_dsss : MonoBehaviour
{
    Vector3 rota = new Vector3(0, 0, 0);

    void Start()
    {
        // The same GameObject must carry scr_Sattach, because every capsule's angles come from it.
        scr_Sattach scrs = GetComponent<scr_Sattach>();

        GameObject parent = this.gameObject;
        Material ma = Resources.Load("mat_grey", typeof(Material)) as Material;
        Material ma1 = Resources.Load("mat_dgrey", typeof(Material)) as Material;
        GameObject child1 = GameObject.CreatePrimitive(PrimitiveType.Capsule);

        // rot receives the capsule's 1-based position, from 1 to 4, and the total count of four.
        rota = scrs.rot(1, 4);
        child1.transform.position = this.gameObject.transform.position;
        // The scale is set before parenting, and assigning a parent keeps the world transform, so
        // the widened size holds in world terms.
        child1.transform.localScale = new Vector3(1.5f, 1, 1.5f);
        child1.transform.parent = parent.transform;

        child1.transform.rotation = parent.transform.rotation;
        child1.transform.RotateAround(parent.transform.position, parent.transform.right, rota.x);
        child1.transform.RotateAround(parent.transform.position, parent.transform.up, rota.y);
        child1.transform.RotateAround(parent.transform.position, parent.transform.forward, rota.z);

        child1.renderer.material = ma1;
        // Since the capsule still sat on the pivot, the rotations only changed its orientation.
        // This Translate moves it 3 units out along the turned up axis.
        child1.transform.Translate(Vector3.up * 3);
        child1.name = "attach0";


        GameObject child2 = GameObject.CreatePrimitive(PrimitiveType.Capsule);

        rota = scrs.rot(2, 4);
        // This capsule gets no localScale call, so it keeps the default size.
        child2.transform.position = this.gameObject.transform.position;
        child2.transform.parent = parent.transform;

        child2.transform.rotation = parent.transform.rotation;
        child2.transform.RotateAround(parent.transform.position, parent.transform.right, rota.x);
        child2.transform.RotateAround(parent.transform.position, parent.transform.up, rota.y);
        child2.transform.RotateAround(parent.transform.position, parent.transform.forward, rota.z);

        child2.renderer.material = ma;
        child2.transform.Translate(Vector3.up * 3);
        child2.name = "attach1";

        GameObject child3 = GameObject.CreatePrimitive(PrimitiveType.Capsule);

        rota = scrs.rot(3, 4);
        rota = scrs.rot(3, 4);
        child3.transform.position = this.gameObject.transform.position;
        child3.transform.parent = parent.transform;

        child3.transform.rotation = parent.transform.rotation;
        child3.transform.RotateAround(parent.transform.position, parent.transform.right, rota.x);
        child3.transform.RotateAround(parent.transform.position, parent.transform.up, rota.y);
        child3.transform.RotateAround(parent.transform.position, parent.transform.forward, rota.z);

        child3.renderer.material = ma;
        child3.transform.Translate(Vector3.up * 3);
        child3.name = "attach2";

        GameObject child4 = GameObject.CreatePrimitive(PrimitiveType.Capsule);

        // The fourth capsule uses position 4 of 4 and is named attach3.
        rota = scrs.rot(4, 4);
        rota = scrs.rot(4, 4);
        child4.transform.position = this.gameObject.transform.position;
        child4.transform.parent = parent.transform;

        child4.transform.rotation = parent.transform.rotation;
        child4.transform.RotateAround(parent.transform.position, parent.transform.right, rota.x);
        child4.transform.RotateAround(parent.transform.position, parent.transform.up, rota.y);
        child4.transform.RotateAround(parent.transform.position, parent.transform.forward, rota.z);

        child4.renderer.material = ma;
        child4.transform.Translate(Vector3.up * 3);
        child4.name = "attach3";

    }
}
