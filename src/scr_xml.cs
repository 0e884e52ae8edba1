/*
 * Reads molecule and library data from XML, streaming the whole file on every call and keeping the
 * value from the last element that matches. Attributes are read by position rather than name. On
 * an atom element, index 0 is the id, 1 the type, and 2 the role string, whose length is the
 * position count. Index 3 is a special-angle flag, followed by one entry per position and then
 * references to s elements. Per-atom lookups use the file named by DelegateMenu.activefile, while
 * colours and the library arrays use the fixed library file.
 */
using UnityEngine;
using System.Xml;

public class scr_xml : MonoBehaviour {
	/// <summary>
	/// Shared by totfinder, typefinder and prevfinder; when no element matches, the value left by
	/// an earlier call is returned.
	/// </summary>
	private int a;
	/// <summary>
	/// Kept between calls, so a type missing from the library returns the previous colour.
	/// </summary>
	private string col;
	private string c;
	public string[] array;
	public int size=0;
	
		
	/// <summary>
	/// Reads molecule attributes 2, 3 and 4 as x, y and z. Invariant culture makes a dot the
	/// decimal separator. Returns zero when no molecule element exists.
	/// </summary>
	public Vector3 startposfinder(){
		float x=0f;
		float y=0f;
		float z=0f;
		XmlReader xmlReader=XmlReader.Create ("molecules/"+DelegateMenu.activefile+".xml");
		while (xmlReader.Read ()){
			if ((xmlReader.NodeType==XmlNodeType.Element)&&(xmlReader.Name =="molecule")){
				x=float.Parse(xmlReader.GetAttribute(2), System.Globalization.CultureInfo.InvariantCulture);
				y=float.Parse(xmlReader.GetAttribute(3), System.Globalization.CultureInfo.InvariantCulture);
				z=float.Parse(xmlReader.GetAttribute(4), System.Globalization.CultureInfo.InvariantCulture);
			}
		}
		xmlReader.Close();
		return new Vector3(x,y,z);
	}
	
	
	
	
	/// <summary>
	/// Attribute 1 of the molecule element is the atom count that scr_generate loops up to.
	/// </summary>
	public int totfinder(){
		XmlReader xmlReader=XmlReader.Create ("molecules/"+DelegateMenu.activefile+".xml");
		while (xmlReader.Read ()){
			if ((xmlReader.NodeType==XmlNodeType.Element) && (xmlReader.Name =="molecule")){
				a=System.Convert.ToInt32(xmlReader.GetAttribute(1));
			}
		}
		xmlReader.Close();
		return a;
	}
	/// <summary>
	/// Takes a file name instead of the active file, so it can read any molecule; returns the
	/// initial d when no molecule element exists.
	/// </summary>
	public string namefinder(string str){
		string d="?!@#$";
		XmlReader xmlReader=XmlReader.Create ("molecules/"+str+".xml");
		while (xmlReader.Read ()){
			if ((xmlReader.NodeType==XmlNodeType.Element) && (xmlReader.Name =="molecule")){
				d=xmlReader.GetAttribute(0);
			}
		}
		xmlReader.Close();
		return d;
	}

	/// <summary>
	/// Same scan as namefinder, reading attribute 5.
	/// </summary>
	public string groupfinder(string str){
		string d="?!@#$";
		XmlReader xmlReader=XmlReader.Create ("molecules/"+str+".xml");
		while (xmlReader.Read ()){
			if ((xmlReader.NodeType==XmlNodeType.Element) && (xmlReader.Name =="molecule")){
				d=xmlReader.GetAttribute(5);
			}
		}
		xmlReader.Close();
		return d;
	}
	
	/// <summary>
	/// Finds the 1-based position where atom check appears among atom id's positions. Example: if
	/// id's attributes 4 and 5 hold 1 and 3, check 3 reads attribute 4 at i=1, then attribute 5 at
	/// i=2, and returns 2.
	/// </summary>
	public int posnrfinder(int id, int check){
		XmlReader xmlReader=XmlReader.Create ("molecules/"+DelegateMenu.activefile+".xml");
		int i=0;
		int v=-1;
		Debug.Log ("POSNRFINDER id="+id+" check="+check);
		while (xmlReader.Read ()){
			if ((xmlReader.NodeType==XmlNodeType.Element) && (xmlReader.Name =="atom") && (id==System.Convert.ToInt32(xmlReader.GetAttribute(0)))){
				// Position i is stored at attribute i+3, so position 1 is attribute 4.
				while ((v!=check) && (i<=posamountfinder(id))){
					i++;
					v=System.Convert.ToInt32(xmlReader.GetAttribute(i+3));
				}
			}		
		}
		xmlReader.Close();
		return i;
	}
	
	public int posamountfinder(int id){
		XmlReader xmlReader=XmlReader.Create ("molecules/"+DelegateMenu.activefile+".xml");
		while (xmlReader.Read ()){
			if ((xmlReader.NodeType==XmlNodeType.Element) && (xmlReader.Name =="atom")&& (id==System.Convert.ToInt32(xmlReader.GetAttribute(0)))){
				c=xmlReader.GetAttribute(2);
			}
		}
		xmlReader.Close();
		// Counts characters, not attributes: a four-character role string means four positions.
		return c.Length;
	}
	
	/// <summary>
	/// Looks up the type in the library file; attribute 3 becomes the suffix of the material name
	/// loaded by scr_generate.
	/// </summary>
	public string colfinder(int type){
		XmlReader xmlReader=XmlReader.Create ("molecules/library/library.xml");
		while (xmlReader.Read ()){
			if ((xmlReader.NodeType==XmlNodeType.Element) && (xmlReader.Name =="atom")&& (type==System.Convert.ToInt32(xmlReader.GetAttribute(0)))){
				col=xmlReader.GetAttribute(3);
			}
		}
		xmlReader.Close();
		return col;
	}
	
	public int typefinder(int id){
		XmlReader xmlReader=XmlReader.Create ("molecules/"+DelegateMenu.activefile+".xml");
		while (xmlReader.Read ()){
			if ((xmlReader.NodeType==XmlNodeType.Element) && (xmlReader.Name =="atom")&& (id==System.Convert.ToInt32(xmlReader.GetAttribute(0)))){
				a=System.Convert.ToInt32(xmlReader.GetAttribute(1));
			}
		}
		xmlReader.Close();
		return a;	
	}
	
	public int prevfinder(int id){
		XmlReader xmlReader=XmlReader.Create ("molecules/"+DelegateMenu.activefile+".xml");
		while (xmlReader.Read ()){
			if ((xmlReader.NodeType==XmlNodeType.Element) && (xmlReader.Name =="atom")&& (id==System.Convert.ToInt32(xmlReader.GetAttribute(0)))){
				// posnrfinder also reads attribute 4 as position 1, so the parent id doubles as an
				// atom's first position entry.
				a=System.Convert.ToInt32(xmlReader.GetAttribute(4));
			}
		}
		xmlReader.Close();
		return a;	
	}
	
	public string tfinder(int id){
		string rol="s";
		XmlReader xmlReader=XmlReader.Create ("molecules/"+DelegateMenu.activefile+".xml");
		while (xmlReader.Read ()){
			if ((xmlReader.NodeType==XmlNodeType.Element) && (xmlReader.Name =="atom")&& (id==System.Convert.ToInt32(xmlReader.GetAttribute(0)))){
				rol=xmlReader.GetAttribute(2);
			}
		}
		xmlReader.Close();
		return rol;	
	}
	
	public bool schecker (int id){
		bool check=false;
		XmlReader xmlReader=XmlReader.Create ("molecules/"+DelegateMenu.activefile+".xml");
		while (xmlReader.Read ()) {
			if ((xmlReader.NodeType==XmlNodeType.Element) && (xmlReader.Name =="atom") && (id==System.Convert.ToInt32(xmlReader.GetAttribute(0)))){
				// Only the value 1 enables special angles; any other integer leaves check false,
				// and a non-integer throws from int.Parse.
				int tmp =int.Parse(xmlReader.GetAttribute(3));
				if (tmp==1){
					check=true;
				}
			}			
		}
		xmlReader.Close();
		return check;
	}
	
	public int sfinder (int id, int num){
		int tmp=0;
		XmlReader xmlReader=XmlReader.Create ("molecules/"+DelegateMenu.activefile+".xml");
		while (xmlReader.Read ()) {
			if ((xmlReader.NodeType==XmlNodeType.Element) && (xmlReader.Name =="atom") && (id==System.Convert.ToInt32(xmlReader.GetAttribute(0)))){
			// References follow the position entries. Example: with four positions, num 2 reads
			// attribute 3+4+2 = 9. A result of 0 makes rot fall back to the fixed table.
			tmp=int.Parse(xmlReader.GetAttribute(3+posamountfinder (id)+num));
			}			
		}
		xmlReader.Close();
		return tmp;
	}
		/// <summary>
		/// Matches s elements by attribute 0 and reads their three rotation angles; returns zero
		/// when none matches.
		/// </summary>
		public Vector3 specfinder(int id){
		Vector3 v3 = new Vector3(0,0,0);
		XmlReader xmlReader=XmlReader.Create ("molecules/"+DelegateMenu.activefile+".xml");
		while (xmlReader.Read ()) {
			if ((xmlReader.NodeType==XmlNodeType.Element) && (xmlReader.Name =="s") && (id==System.Convert.ToInt32(xmlReader.GetAttribute(0)))){
			v3.x =float.Parse(xmlReader.GetAttribute(1), System.Globalization.CultureInfo.InvariantCulture);
			v3.y =float.Parse(xmlReader.GetAttribute(2), System.Globalization.CultureInfo.InvariantCulture);
			v3.z =float.Parse(xmlReader.GetAttribute(3), System.Globalization.CultureInfo.InvariantCulture);
			}			
		}
		xmlReader.Close();
		return v3;
	}
	
	public string[] library_name_array(){
	XmlReader xmlReader=XmlReader.Create("molecules/library/library.xml");
	// Returned unchanged if no library element exists; otherwise it is replaced by an array sized
	// from that element.
	array = new string[] { "", "" };
    int i = 0;
		while (xmlReader.Read ()){
			// The library element must come before its atoms, since allocating here discards
			// earlier entries. Its count must also cover every atom element.
			if ((xmlReader.NodeType==XmlNodeType.Element) && (xmlReader.Name =="library")){
				size=int.Parse (xmlReader.GetAttribute (0));
				array = new string[size];
			} 
			if ((xmlReader.NodeType==XmlNodeType.Element) && (xmlReader.Name =="atom")){
				// Names are stored in file order, so index i matches the i-th atom element.
				array [i]=xmlReader.GetAttribute (1);
				i++;
			}
		}
		
		xmlReader.Close();
		return array;
	}
	
	/// <summary>
	/// Same scan as library_name_array, collecting attribute 4 as a float.
	/// </summary>
	public float[] library_r_array(){
	XmlReader xmlReader=XmlReader.Create("molecules/library/library.xml");
	float[] array =new float[2];
    int i = 0;
		while (xmlReader.Read ()){
			if ((xmlReader.NodeType==XmlNodeType.Element) && (xmlReader.Name =="library")){
				size=int.Parse (xmlReader.GetAttribute (0));
				array=new float[size];
			}
			if ((xmlReader.NodeType==XmlNodeType.Element) && (xmlReader.Name =="atom")){
				array [i]=float.Parse (xmlReader.GetAttribute (4), System.Globalization.CultureInfo.InvariantCulture);
				i++;
			}
		}
		
		xmlReader.Close();
		return array;
	}
	
		/// <summary>
		/// Same scan, collecting attribute 5.
		/// </summary>
		public float[] library_g_array(){
	XmlReader xmlReader=XmlReader.Create("molecules/library/library.xml");
	float[] array =new float[2];
    int i = 0;
		while (xmlReader.Read ()){
			if ((xmlReader.NodeType==XmlNodeType.Element) && (xmlReader.Name =="library")){
				size=int.Parse (xmlReader.GetAttribute (0));
				array=new float[size];
			}
			if ((xmlReader.NodeType==XmlNodeType.Element) && (xmlReader.Name =="atom")){
				array [i]=float.Parse (xmlReader.GetAttribute (5), System.Globalization.CultureInfo.InvariantCulture);
				i++;
			}
		}
		
		xmlReader.Close();
		return array;
	}
	
		/// <summary>
		/// Same scan, collecting attribute 6.
		/// </summary>
		public float[] library_b_array(){
	XmlReader xmlReader=XmlReader.Create("molecules/library/library.xml");
	float[] array =new float[2];
    int i = 0;
		while (xmlReader.Read ()){
			if ((xmlReader.NodeType==XmlNodeType.Element) && (xmlReader.Name =="library")){
				size=int.Parse (xmlReader.GetAttribute (0));
				array = new float[size];
			}
			if ((xmlReader.NodeType==XmlNodeType.Element) && (xmlReader.Name =="atom")){
				array [i]=float.Parse (xmlReader.GetAttribute (6), System.Globalization.CultureInfo.InvariantCulture);
				i++;
			}
		}
		xmlReader.Close();
		return array;
	}
}
