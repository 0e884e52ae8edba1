/*
 * Runs the viewer end to end under xUnit. The constructor builds a fresh viewer for each test, and
 * the test then drives it with text commands through Program.Run. Checks read the drawn controls
 * from Engine.controls and the scene from Engine.objects, both of which are static and shared.
 * Because that state is shared, the assembly attribute below turns off parallel runs. Dispose
 * restores the culture and working folder that the constructor changed and deletes the temporary
 * copy, along with any file a test wrote into it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the viewer as example/ does, in a temporary working folder with its own copies of
// molecules/ and Resources/, under a culture that writes decimals with a comma, and works it with the
// start's commands.
public class ViewerTests : IDisposable {
	/// <summary>
	/// Maps each file name to its expected title ([0]) and group ([1]). Its keys must be exactly
	/// the files in molecules/, because the first test compares them with the menu's list.
	/// </summary>
	static readonly Dictionary<string, string[]> Molecules = new Dictionary<string, string[]> {
		{ "water", new[] { "Water", "Anorganisch" } },
		{ "koolstofdioxide", new[] { "Koolstofdioxide", "Anorganisch" } },
		{ "methaan", new[] { "Methaan", "Koolwaterstoffen" } },
		{ "etheen", new[] { "Etheen", "Koolwaterstoffen" } },
		{ "ethyn", new[] { "Ethyn", "Koolwaterstoffen" } },
	};
	/// <summary>
	/// Field initialisers run before the constructor body, so home and culture are captured before
	/// the constructor changes them, and Dispose can put them back.
	/// </summary>
	readonly string home = Directory.GetCurrentDirectory();
	readonly CultureInfo culture = CultureInfo.CurrentCulture;
	readonly string folder = Directory.CreateTempSubdirectory().FullName;

	public ViewerTests () {
		string root = AppContext.BaseDirectory;
		while (!Directory.Exists(Path.Combine(root, "molecules"))) root = Path.GetDirectoryName(root);
		foreach (string part in new[] { "molecules", "Resources" }) {
			foreach (string file in Directory.GetFiles(Path.Combine(root, part), "*", SearchOption.AllDirectories)) {
				// Keeps the path relative to root, so molecules/x.xml is copied to
				// folder/molecules/x.xml.
				string copy = Path.Combine(folder, Path.GetRelativePath(root, file));
				Directory.CreateDirectory(Path.GetDirectoryName(copy));
				File.Copy(file, copy);
			}
		}
		Directory.SetCurrentDirectory(folder);
		// Set before Program.Start, so startup already runs under the comma culture.
		CultureInfo.CurrentCulture = new CultureInfo("nl-NL");
		Program.Start();
		// Gives the viewer its first 0.1 of running, so the start's molecule exists before any
		// assertion.
		Program.Run("wait 0.1");
	}

	public void Dispose () {
		CultureInfo.CurrentCulture = culture;
		Directory.SetCurrentDirectory(home);
		Directory.Delete(folder, true);
	}

	/// <summary>
	/// Returns the text of every control of that kind, in the order Engine.controls holds them.
	/// </summary>
	static string[] Drawn (string kind) { return Engine.controls.Where(c => c.kind == kind).Select(c => c.text).ToArray(); }

	/// <summary>
	/// Takes the first Label drawn; if no label was drawn, the index throws.
	/// </summary>
	static string Title { get { return Drawn("Label")[0]; } }

	/// <summary>
	/// Counts only atom_ objects, so bond sticks such as attach0 are left out.
	/// </summary>
	static int AtomCount { get { return Engine.objects.Count(o => o.name.StartsWith("atom_")); } }

	static Transform Find (string name) { return GameObject.Find(name).transform; }

	/// <summary>
	/// All the viewer scripts are looked up on the Main Camera object.
	/// </summary>
	static T Script<T> () where T : Component { return GameObject.Find("Main Camera").GetComponent<T>(); }

	// As Control does when the menu sets it.
	static void Load (string file) {
		DelegateMenu.activefile = file;
		// The wait gives the viewer time to notice the new file and rebuild the model.
		Program.Run("wait 0.1");
	}

	/// <summary>
	/// Uses a tolerance of 1e-3, looser than the 1e-5 of Vector3 ==, and the failure message prints
	/// both vectors.
	/// </summary>
	static void Near (Vector3 expected, Vector3 actual) { Assert.True((expected - actual).magnitude < 1e-3f, expected + " != " + actual); }

	[Fact]
	public void StartListsTheFilesByGroupAndBuildsTheRandomlyPickedMolecule () {
		DelegateMenu menu = Script<DelegateMenu>();
		Assert.Equal(Molecules.Keys.OrderBy(f => f), menu.filey.OrderBy(f => f));
		// Sorting by the boolean puts the real group names (false) before the three "?!@#$"
		// entries, and ThenBy orders each part alphabetically. The check therefore ignores the
		// order in which grp was filled.
		Assert.Equal(new[] { "Anorganisch", "Koolwaterstoffen", "?!@#$", "?!@#$", "?!@#$" }, menu.grp.OrderBy(g => g == "?!@#$").ThenBy(g => g));
		Assert.Equal(Molecules[DelegateMenu.activefile][0], Title);
		// The atom total that totfinder reads must equal the number of atom_ objects that were
		// built.
		Assert.Equal(Script<scr_xml>().totfinder(), AtomCount);
	}

	[Fact]
	public void WaterStandsInTheStandardLayoutWithItsAngleMaterialsAndBonds () {
		Load("water");
		// Exactly one atom_1 shows that loading removed the previously built model.
		Assert.Single(Engine.objects, o => o.name == "atom_1");
		Transform oxygen = Find("atom_1");
		Transform[] hydrogens = { Find("atom_2"), Find("atom_3") };
		// Each hydrogen sits 8 units from the oxygen: the first along oxygen.up, the second turned
		// 104.5 degrees about oxygen.forward.
		Near(new Vector3(0, 1, 3), oxygen.position);
		Near(oxygen.position + oxygen.up * 8, hydrogens[0].position);
		Near(oxygen.position + Quaternion.AngleAxis(104.5f, oxygen.forward) * oxygen.up * 8, hydrogens[1].position);
		Assert.Equal("mat_red", oxygen.gameObject.renderer.material.name);
		Assert.NotNull(oxygen.GetComponent<rotation>());
		for (int i = 0; i < 2; i++) {
			Assert.Same(oxygen, hydrogens[i].parent);
			Assert.Equal("mat_white", hydrogens[i].gameObject.renderer.material.name);
			Transform stick = hydrogens[i].GetChild(0);
			Assert.Equal("mat_grey", stick.gameObject.renderer.material.name);
			// With atoms 8 apart, 3/8 of the way puts each stick 3 units from its own atom, toward
			// the other.
			Near(hydrogens[i].position + (oxygen.position - hydrogens[i].position) * (3f / 8), stick.position);
			stick = oxygen.GetChild(i + 2);
			Assert.Equal("attach" + i, stick.gameObject.name);
			Near(oxygen.position + (hydrogens[i].position - oxygen.position) * (3f / 8), stick.position);
		}
	}

	[Fact]
	public void ABondPositionThatTheLayoutLacksShowsTheErrorUntilItIsClicked () {
		// Written into the copied molecules folder, so the real files are never touched.
		File.WriteAllText("molecules/vijf.xml", "<molecule name=\"Vijf\" atoms=\"3\" x=\"0\" y=\"1\" z=\"3\" group=\"Test\">"
			+ "<atom id=\"1\" type=\"6\" role=\"sssss\" s=\"0\" b1=\"2\" b2=\"3\"/>"
			+ "<atom id=\"2\" type=\"1\" role=\"s\" s=\"0\" b1=\"1\"/><atom id=\"3\" type=\"1\" role=\"s\" s=\"0\" b1=\"1\"/></molecule>");
		string message = "Er is een fout opgetreden bij het generatie proces.";
		Assert.DoesNotContain(message, Drawn("Button"));
		Load("vijf");
		Assert.Contains(message, Drawn("Button"));
		Program.Run("click " + message);
		// The short wait lets the next drawing happen before the button is checked again.
		Program.Run("wait 0.02");
		Assert.DoesNotContain(message, Drawn("Button"));
	}

	[Fact]
	public void LoadingAnotherMoleculeChangesTheTitleAndReplacesTheModel () {
		// Picks a molecule different from the one that started, so the title has to change.
		string file = DelegateMenu.activefile == "water" ? "methaan" : "water";
		GameObject old = GameObject.Find("atom_1");
		Program.Run("click Molecuul laden");
		// The group button has to be clicked before that group's file button is drawn.
		Program.Run("click " + Molecules[file][1]);
		Program.Run("click " + file);
		Program.Run("wait 0.1");
		Assert.Equal(Molecules[file][0], Title);
		Assert.DoesNotContain(old, Engine.objects);
		// Water builds 3 atoms and methaan 5.
		Assert.Equal(file == "water" ? 3 : 5, AtomCount);
		Assert.Equal(file == "water" ? "mat_red" : "mat_black", GameObject.Find("atom_1").renderer.material.name);
	}

	[Fact]
	public void TheLegendShowsEachElementBesideItsColourAndHidesAgain () {
		Program.Run("click Legenda");
		foreach (var (name, colour) in new[] { ("Waterstof", new Color(1, 1, 1)), ("Koolstof", new Color(0, 0, 0)), ("Zuurstof", new Color(1, 0, 0)) }) {
			DrawnControl label = Engine.controls.Single(c => c.text == name);
			// The swatch is an empty-text Button whose y is 4 less than its label's. Colours are
			// compared as F3 invariant strings, so float noise and the comma culture do not affect
			// the result.
			Assert.Contains(Engine.controls, c => c.kind == "Button" && c.text == "" && Math.Abs(c.rect.y + 4 - label.rect.y) < 0.01f && c.color.ToString() == colour.ToString());
		}
		Program.Run("click Legenda");
		Assert.DoesNotContain("Waterstof", Drawn("Label"));
		// No empty-text button may remain, which means every swatch is gone.
		Assert.DoesNotContain("", Drawn("Button"));
	}

	[Fact]
	public void HidingTheMenuLeavesOnlyTheButtonThatBringsItBack () {
		Program.Run("click Legenda");
		Program.Run("click Molecuul laden");
		Program.Run("click Menu verbergen");
		Program.Run("wait 0.02");
		// This checks all controls, not only buttons, so the legend and load menus opened earlier
		// must be gone too.
		Assert.Equal(new[] { "Menu weergeven" }, Engine.controls.Select(c => c.text));
		Program.Run("click Menu weergeven");
		Program.Run("wait 0.02");
		Assert.Equal(new[] { "Legenda", "Menu verbergen", "Molecuul laden", "Neem een foto", "Informatie", "Afsluiten" }, Drawn("Button"));
	}

	[Fact]
	public void APictureTakesTheFirstFreeNumber () {
		// The empty placeholder must keep length 0, which proves the picture did not overwrite it.
		File.WriteAllText("screenshot1.png", "");
		Program.Run("click Neem een foto");
		Assert.Equal(0, new FileInfo("screenshot1.png").Length);
		Assert.True(new FileInfo("screenshot2.png").Length > 0);
	}

	[Fact]
	public void InformatieShowsTheHelpAndTerugGoesBack () {
		Program.Run("click Informatie");
		Program.Run("wait 0.02");
		Assert.Null(GameObject.Find("atom_1"));
		Assert.StartsWith("In dit programma kunt u moleculen bekijken", Title);
		Program.Run("click Terug");
		Program.Run("wait 0.1");
		Assert.NotNull(GameObject.Find("atom_1"));
		Assert.Contains("Molecuul laden", Drawn("Button"));
	}

	[Fact]
	public void AfsluitenEndsTheProgram () {
		// Feeds Main its commands through standard input; the small time bound shows that the
		// final "wait 1" was never run.
		Console.SetIn(new StringReader("wait 0.1\nclick Afsluiten\nwait 1\n"));
		Program.Main();
		Assert.True(Time.fixedTime < 0.2f);
	}

	[Fact]
	public void TheCameraPansZoomsAndGoesHome () {
		Transform camera = Find("Main Camera");
		// The background grey is compared through its F3 string.
		Assert.Equal(new Color(0.278f, 0.278f, 0.278f, 1).ToString(), camera.camera.backgroundColor.ToString());
		Program.Run("drag right 100 50");
		// Dragging 100 right and 50 moves the camera one unit per 50 pixels: x from 0 to -2 and y
		// from 1 to 0.
		Near(new Vector3(-2, 0, -75), camera.position);
		Program.Run("scroll -1");
		// Each scroll step moves the camera 10 along z: -1 brings it from -75 to -65, and two
		// steps of 1 take it to -85.
		Near(new Vector3(-2, 0, -65), camera.position);
		Program.Run("scroll 1");
		Program.Run("scroll 1");
		Near(new Vector3(-2, 0, -85), camera.position);
		Program.Run("key Home");
		// Home restores x and y as well as the distance.
		Near(new Vector3(0, 1, -75), camera.position);
	}

	[Fact]
	public void ALeftDragTurnsTheModelAboutItsPointAndSpaceSwitchesAutoTurning () {
		rotation turning = Find("atom_1").GetComponent<rotation>();
		Transform hydrogen = Find("atom_2");
		Vector3 point = Script<scr_xml>().startposfinder();
		Vector3 before = hydrogen.position;
		Program.Run("drag left 100 0");
		// A 100-pixel drag turns the model 20 degrees about world up around startposfinder's
		// point, which is 0.2 degrees per pixel.
		Vector3 turned = point + Quaternion.AngleAxis(20, Vector3.up) * (before - point);
		Near(turned, hydrogen.position);
		Assert.False(turning.autorotate);
		Program.Run("wait 1");
		// The dragged model has not moved after a second, so the drag switched auto-turning off.
		Near(turned, hydrogen.position);
		Program.Run("key Space");
		Assert.True(turning.autorotate);
		Program.Run("key Space");
		Assert.False(turning.autorotate);
		Program.Run("wait 120");
		// After 120 of idling, auto-turning has come back on by itself.
		Assert.True(turning.autorotate);
		Program.Run("key Space");
		Assert.False(turning.autorotate);
	}

	[Fact]
	public void EachGroupGetsOneButtonInTheOrderFirstMetAndShowsOnlyItsFiles () {
		string[] files = Script<DelegateMenu>().filey;
		Program.Run("click Molecuul laden");
		// Group buttons are picked out by rect.x 136 and file buttons by 269. Distinct keeps the
		// first-met order, so the expected list is each file's group in filey order with repeats
		// dropped.
		Assert.Equal(files.Select(f => Molecules[f][1]).Distinct(), Engine.controls.Where(c => c.rect.x == 136).Select(c => c.text));
		Program.Run("click Koolwaterstoffen");
		Assert.Equal(files.Where(f => Molecules[f][1] == "Koolwaterstoffen"), Engine.controls.Where(c => c.rect.x == 269).Select(c => c.text));
	}

	[Fact]
	public void TheFindersReadAnAtomsBondListAndMarkAFileWithoutMolecule () {
		DelegateMenu.activefile = "water";
		scr_xml xml = Script<scr_xml>();
		Assert.Equal(2, xml.posamountfinder(1));
		Assert.Equal(2, xml.posnrfinder(1, 3));
		Assert.Equal(3, xml.posnrfinder(1, 9));
		Assert.Equal(0, xml.sfinder(1, 1));
		Assert.Equal(1, xml.sfinder(1, 2));
		// The file holds a library element rather than a molecule, and namefinder answers "?!@#$".
		File.WriteAllText("molecules/leeg.xml", "<library count=\"0\"/>");
		Assert.Equal("?!@#$", xml.namefinder("leeg"));
	}
}
