/*
 * Draws the on-screen menu with Unity's immediate-mode GUI. Start lists the .xml files under
 * molecules/, collects their distinct group names through the scr_xml component on the same
 * GameObject, and picks a random file as the active one. OnGUI redraws on every pass: a column of
 * action buttons, a column of groups, the files of the chosen group and a colour legend. Each part
 * is shown according to the bool flags that the buttons toggle. Choosing a file writes the static
 * activefile, which Control watches to trigger a reload.
 */
using UnityEngine;
using System.IO;

public class DelegateMenu : MonoBehaviour
{

    /// <summary>
    /// Button sizes in pixels. Rows stack upward from the bottom edge in steps of 1.1 ×
    /// buttonHeight, which is 29.7 px, leaving a 2.7 px gap between buttons.
    /// </summary>
    private float buttonHeight = 27;
    private float buttonWidth = 130;

    /// <summary>
    /// These are read once, when the component is created, and never reassigned, so button
    /// positions do not follow later resizes. The title label reads Screen.width live instead.
    /// </summary>
    private float screenHeight = Screen.height;
    private float screenWidth = Screen.width;

    private bool menuverborgen;
     public bool menuladen;

    private int screenshotCount;
    private bool groupview;
    private bool legenda;

    /// <summary>
    /// filey holds file names without the .xml extension. grp holds the distinct group names packed
    /// at the front, with "?!@#$" marking unused slots; p is the next free slot.
    /// </summary>
    public string[] filey;
    public string[] grp;
    private string groupname;
    private int a;
    private int p;




    //  Molecule data:
    public static string activefile;
    private string fullname;
    public string activegroup;



    /// <summary>
    /// Legend data from scr_xml. Entry i of name_array is tinted with r_array[i], g_array[i] and
    /// b_array[i], so the colour arrays must be at least as long as name_array.
    /// </summary>
    private string[] name_array;
    private float[] r_array;
    private float[] g_array;
    private float[] b_array;


    void Start()
    {

        scr_xml xmls = GetComponent<scr_xml>();

        // MENU INITIATION:

        DirectoryInfo dirInfo = new DirectoryInfo("molecules/");
        FileInfo[] info = dirInfo.GetFiles("*.xml");
        filey = new string[info.Length];
        
        name_array = xmls.library_name_array();
        r_array = xmls.library_r_array();
        g_array = xmls.library_g_array();
        b_array = xmls.library_b_array();


        foreach (FileInfo f in info){

            // Drops the last four characters, the ".xml" extension, so "water.xml" becomes
            // "water".
            filey[a] = f.Name.Substring(0, f.Name.Length - 4);


            Debug.Log("FILE FOUND: " + filey[a]);
            a = a + 1;
        }



        // Every slot starts as the marker so that unused slots can be told apart from real names.
        // There can never be more groups than files.
        grp = new string[info.Length];
        a = 0;
        while (a <= filey.Length - 1)
        {
            grp[a] = "?!@#$";
            a = a + 1;
        }


        // A linear scan keeps first-seen order without duplicates. Files in groups X, X and Y give
        // grp = X, Y, marker.
        foreach(string s in filey){
            groupname = xmls.groupfinder(s);
            bool already = false;
            for (a = 0; a <= filey.Length -1; a++)
            {
                if (grp[a] == groupname)
                {
                    already = true;
                }
            }

            if(already == false){
                grp[p] = groupname;
                p++;
            }
        }

       
        // Random.Range with int bounds excludes the upper bound, so any index from 0 to
        // info.Length - 1 can be picked.
        activefile = filey[Random.Range(0, info.Length)];
        fullname = xmls.namefinder(activefile);
        Debug.LogWarning("DELEGATEMENU loading: " + activefile);


    }

    void OnGUI()
    {
        scr_xml xmls = GetComponent<scr_xml>();

        // While the menu is hidden, only the restore button is drawn.
        if (!menuverborgen)
        {
            GUI.Label(new Rect(10,2,Screen.width, 22), fullname);

            if (GUI.Button(new Rect((screenWidth - 3) - buttonWidth, (screenHeight - buttonHeight) - 6, buttonWidth, buttonHeight), "Legenda"))
            {
                legenda = !legenda;
             
            }

            // Hiding clears every panel flag, so all panels are closed when the menu is shown
            // again.
            if (GUI.Button(new Rect(3, (screenHeight - 3) - (buttonHeight * 5.5f), buttonWidth, buttonHeight), "Menu verbergen"))
            {
                menuverborgen = true;
                legenda = false;
                menuladen = false;
                groupview = false;
            }

            if (GUI.Button(new Rect(3, (screenHeight - 3) - (buttonHeight * 4.4f), buttonWidth, buttonHeight), "Molecuul laden"))
            {
                menuladen = !menuladen;

            }

            if (GUI.Button(new Rect(3, (screenHeight - 3) - (buttonHeight * 3.3f), buttonWidth, buttonHeight), "Neem een foto"))
            {
              screenie();


            }
			

            if (GUI.Button(new Rect(3, (screenHeight - 3) - (buttonHeight * 2.2f), buttonWidth, buttonHeight), "Informatie"))
            {
                Application.LoadLevel("info");
                Debug.Log("informatie");
            }


            if (GUI.Button(new Rect(3, screenHeight - buttonHeight - 6, buttonWidth, buttonHeight), "Afsluiten"))
            {
                Application.Quit();
            }
        }

        if (menuverborgen)
        {
            if (GUI.Button(new Rect(3, screenHeight - buttonHeight - 3, buttonWidth, buttonHeight), "Menu weergeven"))
            {
                menuverborgen = false;
            }
        }

        if (menuladen)
        {
            a = 0;
            while (a <= grp.Length - 1)
            {
                if(grp[a] != "?!@#$"){

                // Group a goes in the second column, at x = 6 + buttonWidth, on row a + 1 from the
                // bottom. Marker slots are skipped, but they all sit after the real groups, so no
                // gaps appear.
                if (GUI.Button(new Rect(3 + 3 + buttonWidth, (screenHeight - 3) - (buttonHeight * (1.1f * (a + 1))), buttonWidth, buttonHeight), grp[a]))
                {
                    Debug.Log("ACTIVEGROUP " + grp[a]);
                    activegroup = grp[a];
                    groupview = true;
                }
                }
                a++;
            }

        }

        if(legenda){
            int i = 0;

            foreach (string ss in name_array)
            {
                


                    // GUI.color tints every control drawn after it. It is saved here and restored
                    // after the swatches so that the label and later controls are not tinted.
                    Color temp = GUI.color;
                    GUI.color = new Color(r_array[i], g_array[i], b_array[i]);
                    if (GUI.Button(new Rect(screenWidth - 3 - buttonWidth, (screenHeight) - buttonHeight - 6 - (buttonHeight * 1.1f * (i + 1)), buttonWidth, buttonHeight), string.Empty))
                    { }
                    
				 if (GUI.Button(new Rect(screenWidth - 3 - buttonWidth, (screenHeight) - buttonHeight - 6 - (buttonHeight * 1.1f * (i + 1)), buttonWidth, buttonHeight), string.Empty))
                    { }
				
				
				 if (GUI.Button(new Rect(screenWidth - 3 - buttonWidth, (screenHeight) - buttonHeight - 6 - (buttonHeight * 1.1f * (i + 1)), buttonWidth, buttonHeight), string.Empty))
                    { }
				
				
				
				
                    GUI.color = temp;

                    // The label starts 40 px right of the swatch's left edge and 4 px lower, so it
                    // sits over the swatch.
                    GUI.Label(new Rect(screenWidth + 40 - buttonWidth, (screenHeight) - buttonHeight - 2 - (buttonHeight * 1.1f * (i + 1)), buttonWidth, buttonHeight), ss);

                    i++;
                }
            
        }

        if (groupview)
        {
            // These locals shadow the fields. a tracks the index of s in filey, and p counts
            // matching files from 1, so the first match sits one row above the bottom.
            int a = 0; int p = 1; 
            foreach (string s in filey){
                groupname = xmls.groupfinder(s);

                if (activegroup == groupname)
                {
                    if (GUI.Button(new Rect(3 + 6 + (buttonWidth * 2), (screenHeight - 3) - (buttonHeight * (1.1f * p)),
                              buttonWidth, buttonHeight), s))
                    {
                        menuladen = false;
                        groupview = false;
                        // Writing the static activefile is what makes Control reload on its next
                        // Update.
                        activefile = filey[a];
                        fullname = xmls.namefinder(activefile);
                    }
                    p++;
                }
                a++;
            }


                
        }

    }





    /// <summary>
    /// Counts up from the last number used until no file of that name exists. The first call tries
    /// screenshot1.png; if screenshot1 and screenshot2 already exist, it writes screenshot3.png.
    /// </summary>
    private void screenie()
    {
        string screenieName;


        do
        {
            this.screenshotCount++;
            screenieName = "screenshot" + screenshotCount + ".png";

        } while (System.IO.File.Exists(screenieName));

        Application.CaptureScreenshot(screenieName);
    }


    

}
