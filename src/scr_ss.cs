/*
 * On Start, adds two default-size capsule children, attach0 and attach1, both with mat_grey. Each
 * capsule is placed on this object, parented, given the parent's rotation, and turned about the
 * parent's right, up and forward axes by angles from scr_Sattach.rot. It is then moved 3 units
 * along its rotated up axis.
 */
using UnityEngine;

public class scr_ss : MonoBehaviour {


   


    Vector3 rota = new Vector3(0, 0, 0);

    // Use this for initialization
    void Start()
    {
        scr_Sattach scrs = GetComponent<scr_Sattach>();

        GameObject parent = this.gameObject;
        Material ma = Resources.Load("mat_grey", typeof(Material)) as Material;
        GameObject child1 = GameObject.CreatePrimitive(PrimitiveType.Capsule);

        // The arguments are the capsule's 1-based position and the total of two capsules.
        rota = scrs.rot(1, 2);
        child1.transform.position = this.gameObject.transform.position;
        child1.transform.parent = parent.transform;

        child1.transform.rotation = parent.transform.rotation;
        child1.transform.RotateAround(parent.transform.position, parent.transform.right, rota.x);
        child1.transform.RotateAround(parent.transform.position, parent.transform.up, rota.y);
        child1.transform.RotateAround(parent.transform.position, parent.transform.forward, rota.z);

        child1.renderer.material = ma;
        // Translating after the rotations makes the move follow the turned up axis.
        child1.transform.Translate(Vector3.up * 3);
        child1.name = "attach0";


        GameObject child2 = GameObject.CreatePrimitive(PrimitiveType.Capsule);

        rota = scrs.rot(2, 2);
        child2.transform.position = this.gameObject.transform.position;
        child2.transform.parent = parent.transform;

        child2.transform.rotation = parent.transform.rotation;
        child2.transform.RotateAround(parent.transform.position, parent.transform.right, rota.x);
        child2.transform.RotateAround(parent.transform.position, parent.transform.up, rota.y);
        child2.transform.RotateAround(parent.transform.position, parent.transform.forward, rota.z);

        child2.renderer.material = ma;
        child2.transform.Translate(Vector3.up * 3);
        child2.name = "attach1";

    }

   
}
