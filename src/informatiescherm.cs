/*
 * Shows a scrollable help text and a back button that loads the scene named "mouse". Start sets
 * the button size and builds the text once through texting. OnGUI then redraws both from the
 * stored fields on every GUI pass and keeps the scroll offset in scrollVec.
 */
using UnityEngine;

public class informatiescherm : MonoBehaviour {
	
	//SCREEN
	private float screenHeight = Screen.height;
	/// <summary>
	/// These are read once, when the component is created, so the layout keeps that size even if
	/// the window changes later.
	/// </summary>
	private float screenWidth = Screen.width;
	private float buttonHeight;
	private float buttonWidth;
	
	public Vector2 scrollVec;
	public string longString = string.Empty;
	
	// Use this for initialization
	void Start () {
		//Color info screen background
		camera.backgroundColor = new Color(0.278f, 0.278f, 0.278f, 1);
		
		//Button dimensions
		buttonHeight = 27;
		buttonWidth  = 130;
		
		texting();
	}
	
	//Controls
	void texting(){
		longString += "In dit programma kunt u moleculen bekijken in een driedimensionale ruimte.";
		longString += " Het programma geeft een schematische voorstelling van een molecuul.";
		longString += " Ook laat het zien hoe de atomen ten opzichte van elkaar staan en met elkaar verbonden zijn.";
		// Each piece opens with a space or a newline so that joined sentences stay apart, and a
		// bare newline leaves an empty line between paragraphs.
		longString += "\n";
		longString += "\n";
		longString += "\nDit programma maakt gebruikt van de drie knoppen van de muis:";
		longString += "\n - Met de linker muisknop kunt u het molecuul ronddraaien.";
		longString += "\n - Met de rechter muisknop kunt u het molecuul verplaatsen.";
		longString += "\n - Met het scroll wiel kunt u in- en uitzoomen.";
		longString += "\n";
		longString += "\nVerder kunt u het molecuul automatisch rond laten draaien met de spatiebalk.";
		longString += "\nDe camera is terug te brengen naar de originele positie door middel van de 'home'-knop.";
		longString += "\n";
		longString += "\nDe knop 'foto maken' slaat deze foto's op in de map 'MoleculeSimulator_data'.";
		longString += "\n";
		longString += "\nOm ervoor te zorgen dat mensen zonder scheikundige achtergrond ook gebruik van dit programma kunnen maken, zijn de moleculen in het menu zichtbaar onder hun roepnaam.";

	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI(){
		//info tekst
		GUILayout.BeginArea(new Rect(screenWidth*0.5f-175, screenHeight*0.25f, screenWidth*0.6f, screenHeight*0.7f));
		// The returned offset must be stored back, or the view snaps back to the top on every
		// pass. On an 800x600 screen the area starts at x 225 and y 150 and is 480 wide and 420
		// high.
		scrollVec = GUILayout.BeginScrollView(scrollVec);
		GUILayout.Label(longString);
		GUILayout.EndScrollView();
		GUILayout.EndArea();
		
		//Button for going back to first menu
		if(GUI.Button(new Rect(3, screenHeight-buttonHeight-3, buttonWidth, buttonHeight),"Terug")){
			//Go back to first menu
			Application.LoadLevel("mouse");
		}
	}
}
