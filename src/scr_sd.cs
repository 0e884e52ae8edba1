/*
 * On Start, adds two capsule children. attach0 keeps the default size and uses mat_grey; attach1
 * is widened to 1.5 in x and z and uses mat_dgrey. Each capsule is placed on this object and
 * parented with the parent's rotation. It is turned about the parent's right, up and forward axes
 * by angles from scr_Sattach.rot, then moved 3 units along its rotated up axis.
 */
using UnityEngine;

public class scr_sd : MonoBehaviour {


   


    Vector3 rota = new Vector3(0, 0, 0);

    // Use this for initialization
    void Start()
    {
        scr_Sattach scrs = GetComponent<scr_Sattach>();

        GameObject parent = this.gameObject;
        Material ma = Resources.Load("mat_grey", typeof(Material)) as Material;
        Material ma1 = Resources.Load("mat_dgrey", typeof(Material)) as Material;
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
        // Translating after the rotations makes the move follow the turned up axis. RotateAround
        // alone only changed orientation, because the capsule still sat on the pivot.
        child1.transform.Translate(Vector3.up * 3);
        child1.name = "attach0";


        GameObject child2 = GameObject.CreatePrimitive(PrimitiveType.Capsule);

        rota = scrs.rot(2, 2);
        // The scale is set before parenting, so the widened size is kept in world terms.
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

    }

   
}
