/*
 * Builds the active molecule in the scene as a tree of spheres, one per atom, using lookups from
 * the scr_xml component on this object. Atoms are created in ascending id order, so a parent needs
 * a lower id than its child for GameObject.Find to locate it. rot supplies each child's angles,
 * either from special angles stored in the file or from the switcher table; unmatched cases set
 * error, which OnGUI shows.
 */
using UnityEngine;

public class scr_generate : MonoBehaviour {
	private bool error=false;
	public int prev=0;
	public GameObject Parent;
	public Vector3 v3;
	public float tetra=109.47122f;
	
	/// <summary>
	/// The file argument is not read; every lookup goes through scr_xml and the active molecule
	/// file.
	/// </summary>
	public void start (string file){
		scr_xml scr_xml = (scr_xml)GetComponent ("scr_xml");
		generate (1,0,0,0);
		int size=scr_xml.totfinder ();
		for (int i=2;i<=size;i++){
			int prevtmp=scr_xml.prevfinder (i);
			int posnrtmp=scr_xml.posnrfinder (prevtmp, i);
			int posamounttmp=scr_xml.posamountfinder (prevtmp);
			generate(i,prevtmp,posnrtmp,posamounttmp);
		}
	}
	
	public string generate(int id, int prev, int posnr, int posamount){
		scr_xml scr_xml = (scr_xml)GetComponent ("scr_xml");
		int type=scr_xml.typefinder (id);
		string color=scr_xml.colfinder (type);
		Material mat= Resources.Load("mat_"+color,typeof(Material)) as Material;
		GameObject atom = GameObject.CreatePrimitive (PrimitiveType.Sphere);
		atom.name="atom_"+id;
		atom.transform.localScale = new Vector3(5,5,5);
		GameObject bindingatom;
		if (prev!=0){
			bindingatom=GameObject.Find ("atom_"+prev);
			// The angles apply to the parent's local axes, so each child is oriented relative to
			// its parent rather than the world.
			v3=rot (prev,posnr,posamount);
			atom.transform.position=bindingatom.transform.position;
			atom.transform.rotation=bindingatom.transform.rotation;
			atom.transform.RotateAround(bindingatom.transform.position,bindingatom.transform.right,v3.x);
			atom.transform.RotateAround(bindingatom.transform.position,bindingatom.transform.up,v3.y);
			atom.transform.RotateAround(bindingatom.transform.position,bindingatom.transform.forward, v3.z);
			// Translate uses the atom's own rotated axes, so the atom ends 8 units from the parent
			// along the rotated up direction.
			atom.transform.Translate(new Vector3(0,8,0));
			// The flip makes the atom's up point back at its parent, so its own position 1, which
			// has zero rotation, lies along that bond.
			atom.transform.Rotate (180,0,0);
			
			atom.transform.parent=bindingatom.transform;
			Debug.Log("GENERATE Created "+atom.name+" of type "+type+" after rotating it: " + v3.x + "," + v3.y + "," + v3.z + " with posnr "+posnr + " and posamount "+posamount+ " on pos "+atom.transform.position);
		}
		if (prev==0){
			atom.transform.position=new Vector3(0,1,3);			
			atom.AddComponent ("rotation");
		}
		string role=scr_xml.tfinder (id);
		atom.renderer.material=mat;
		// The role is the same attribute whose length posamountfinder counts as positions.
		atom.AddComponent ("scr_"+role);
		atom.AddComponent ("scr_xml");
		atom.AddComponent ("scr_Sattach");
		return atom.name;
	}
	
	public Vector3 rot(int id, int posnr, int posamount){
		Vector3 temp=Vector3.zero;
		scr_xml scr_xml = (scr_xml)GetComponent ("scr_xml");
		bool schecker = scr_xml.schecker (id);
		// Special angles are used only when the parent is flagged and a non-zero reference is
		// stored for this position.
		if (schecker==false){
			temp=switcher(posnr,posamount);
		}
		if (schecker==true){
			if(scr_xml.sfinder(id,posnr)==0){
				temp=switcher (posnr,posamount);
			}
			if (scr_xml.sfinder(id,posnr)!=0){
				temp=scr_xml.specfinder(scr_xml.sfinder(id,posnr));
			}
		}
				
		return temp;
	}
	public Vector3 switcher (int posnr,int posamount){
		Vector3 temp=Vector3.zero;
		switch (posnr) {
		// Any posnr and posamount pair not listed sets error and returns a zero rotation.
		default:
			error=true;
			break;
		case 1:
			// bindend atoom 1 & 2
			temp+=new Vector3(0,0,0);
			break;
		case 2:
			// bindend atoom 1 & 2
			switch (posamount){
				default:
					error=true;
					break;
				case 2:
					//bvb. water H2O
					temp+=new Vector3(0,0,180);
					break;
				case 3:
					temp+=new Vector3(0,0,120);
					break;
				case 4:
					// 109.47 degrees is the angle between bonds of a regular tetrahedron.
					temp+=new Vector3(0,0,tetra); //bvb. CH4
					break;
			}
			break;
		case 3:
			switch (posamount){
				default:
					error=true;
					break;
				case 3:
					// With three positions, the children sit at 0, 120 and 240 degrees about the
					// parent's forward axis, evenly spaced in one plane.
					temp+=new Vector3(0,0,240);
					break;
				case 4:					
					temp+=new Vector3(tetra,150,0);
					break;				
			}			
			break;
		case 4:
			switch (posamount){
				default:
					error=true;
					break;
				case 4:
					temp+=new Vector3(tetra,30,0);
					break;				
			}			
			break;
			
		}
		return temp;
	}
		void OnGUI (){
		if (error==true){
			// A centred 320 by 32 button; one click clears error, so several errors show as one
			// message.
			if(GUI.Button(new Rect((Screen.width/2-160),(Screen.height/2-8),320,32), "Er is een fout opgetreden bij het generatie proces.")){
				error=false;
			}
		}
	}
}
