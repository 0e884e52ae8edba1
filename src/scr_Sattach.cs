/*
 * Supplies the angles that place attachment spheres around an object; callers read x as a turn
 * about right, y about up and z about forward. rot takes an id from the object's name. It uses
 * angles from scr_xml when schecker is true and sfinder gives a non-zero value, and otherwise
 * falls back to the fixed table in switcher.
 */
using UnityEngine;

public class scr_Sattach : MonoBehaviour {
	
	public string str1;
	
	public int id;
	
	void Start () {
		str1 = this.gameObject.name;
		id = int.Parse(str1.Substring(5,str1.Length-5));
	}
	
	public Vector3 rot(int posnr, int posamount){
		// The id is parsed again here rather than taken from Start, so it is set even when another
		// component's Start calls rot first. The text after the first five characters must be an
		// integer, or int.Parse throws.
		str1 = this.gameObject.name;
		id = int.Parse(str1.Substring(5,str1.Length-5));
		
		//starter
		Vector3 rot = Vector3.zero;

		scr_xml xml = GetComponent<scr_xml>();
		if(xml.schecker(id) == false){
			rot = switcher(posnr, posamount);
		}
		if(xml.schecker(id) == true){
			if(xml.sfinder(id,posnr) == 0 ){
				rot = switcher(posnr, posamount);
			}
			if(xml.sfinder(id,posnr) != 0 ){
				rot = xml.specfinder(xml.sfinder(id,posnr));
			}
		}

		return rot;
	}
	
	public Vector3 switcher(int posnr, int posamount){
		//starter
		Vector3 rot = Vector3.zero;
		
		//Switch of 1st posnumber
		switch(posnr){
			case 1:
				rot += new Vector3(0, 0, 0);
				break;
			
			
			case 2:
				//Switch of posamount
				switch (posamount){
				case 2:
					rot += new Vector3(0, 0, 180);
					break;
				case 3:
					rot += new Vector3(0, 0, 120);
					break;
				case 4:
					rot += new Vector3(0, 0, 109.47122f);
					break;
				}
			break;
			
			
			case 3:
				//Switch of posamount
				switch (posamount){
				case 3:
					rot += new Vector3(0, 0, 240);
					break;
				case 4:
					rot += new Vector3(109.47122f, 150, 0);
					break;
				}
				break;
			
			
			case 4:
				//Switch of posamount
				switch (posamount){
				case 4:
					rot += new Vector3(109.47122f, 30, 0);
					break;
				}
			break;
			
			// Pairs not listed, such as posnr 3 with posamount 2, and any unknown posnr all return
			// zero.
			default:

			break;	
			}
		return rot;
	}
}
