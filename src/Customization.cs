/*
 * Stores each team's outfit choice (hair, shirt and shoes) as integer indices in PlayerPrefs and
 * shows the matching sprites on scene objects. Each arrow-button handler moves one stored index
 * forward or back, wrapping around the matching sprite array. It then copies the sprite at that
 * index onto both of that team's characters and onto a named preview dummy. Start calls
 * StartOutfitControl, which reapplies all six stored indices so the scene matches the saved
 * choices. Handlers read the index back from PlayerPrefs instead of caching it, so PlayerPrefs is
 * the only shared state. The panel methods set a flag on MainScript and tween a customize panel's
 * alpha and position.
 */
using UnityEngine;

public class Customization : MonoBehaviour {

	
	/// <summary>
	/// Assigned in the Inspector. hairs_outlines and shirts_outlines are indexed with the same
	/// stored value as hairs and shirts, so each outline array needs at least as many entries as
	/// its base array. Shoes have no outline array.
	/// </summary>
	public Sprite[] hairs, shirts, shoes, hairs_outlines, shirts_outlines;
	/// <summary>
	/// easeCurveIn is set on the position tween when a panel slides in, and easeCurveOut when it
	/// slides out.
	/// </summary>
	public AnimationCurve easeCurveIn, easeCurveOut;


	/// <summary>
	/// Applies the saved outfits once, before any button is pressed. PlayerPrefs.GetInt returns 0
	/// for a missing key, so on a first run every slot shows element 0 of its array.
	/// </summary>
	void Start () {
		StartOutfitControl();
	}

	/// <summary>
	/// Does nothing each frame; sprites change only when Start or a button handler runs.
	/// </summary>
	void Update () {
	
	}

	/// <summary>
	/// Steps the shared red hair index forward and wraps past the end. With hairs.Length 4, a
	/// stored 1 becomes 2 and a stored 3 becomes 0.
	/// </summary>
	public void redHairChangeRightButton(){
		if(PlayerPrefs.GetInt("red1hair") == hairs.Length - 1) PlayerPrefs.SetInt("red1hair", 0);
		else PlayerPrefs.SetInt("red1hair", PlayerPrefs.GetInt("red1hair")+1);
		// The single key "red1hair" drives both red characters and the red dummy, so all three
		// always show the same hair. The base sprite and its outline come from the same index,
		// which keeps them paired.
		GameObject.FindWithTag("red1Hair").gameObject.GetComponent<SpriteRenderer>().sprite = hairs[PlayerPrefs.GetInt("red1hair")];
		GameObject.FindWithTag("red1HairOutline").gameObject.GetComponent<SpriteRenderer>().sprite = hairs_outlines[PlayerPrefs.GetInt("red1hair")];
		GameObject.FindWithTag("red2Hair").gameObject.GetComponent<SpriteRenderer>().sprite = hairs[PlayerPrefs.GetInt("red1hair")];
		GameObject.FindWithTag("red2HairOutline").gameObject.GetComponent<SpriteRenderer>().sprite = hairs_outlines[PlayerPrefs.GetInt("red1hair")];
		// The dummy is looked up by name rather than by tag. GameObject.Find and FindWithTag
		// return only active objects, so these targets must be active when a button is pressed.
		GameObject.Find("DummyRedHair").gameObject.GetComponent<SpriteRenderer>().sprite = hairs[PlayerPrefs.GetInt("red1hair")];
		GameObject.Find("DummyRedHairOutline").gameObject.GetComponent<SpriteRenderer>().sprite = hairs_outlines[PlayerPrefs.GetInt("red1hair")];
	}

	/// <summary>
	/// Mirror of the right button that steps backward and wraps at zero. With hairs.Length 4, a
	/// stored 0 becomes 3 and a stored 2 becomes 1.
	/// </summary>
	public void redHairChangeLeftButton(){
		if(PlayerPrefs.GetInt("red1hair") == 0) PlayerPrefs.SetInt("red1hair", hairs.Length -1);
		else PlayerPrefs.SetInt("red1hair", PlayerPrefs.GetInt("red1hair")-1);
		GameObject.FindWithTag("red1Hair").gameObject.GetComponent<SpriteRenderer>().sprite = hairs[PlayerPrefs.GetInt("red1hair")];
		GameObject.FindWithTag("red1HairOutline").gameObject.GetComponent<SpriteRenderer>().sprite = hairs_outlines[PlayerPrefs.GetInt("red1hair")];
		GameObject.FindWithTag("red2Hair").gameObject.GetComponent<SpriteRenderer>().sprite = hairs[PlayerPrefs.GetInt("red1hair")];
		GameObject.FindWithTag("red2HairOutline").gameObject.GetComponent<SpriteRenderer>().sprite = hairs_outlines[PlayerPrefs.GetInt("red1hair")];
		GameObject.Find("DummyRedHair").gameObject.GetComponent<SpriteRenderer>().sprite = hairs[PlayerPrefs.GetInt("red1hair")];
		GameObject.Find("DummyRedHairOutline").gameObject.GetComponent<SpriteRenderer>().sprite = hairs_outlines[PlayerPrefs.GetInt("red1hair")];
	}

	/// <summary>
	/// Same forward wraparound as the red hair button, using the "blue1hair" key. That key sets the
	/// hair on both blue characters and on DummyBlueHair.
	/// </summary>
	public void blueHairChangeRightButton(){
		if(PlayerPrefs.GetInt("blue1hair") == hairs.Length - 1) PlayerPrefs.SetInt("blue1hair", 0);
		else PlayerPrefs.SetInt("blue1hair", PlayerPrefs.GetInt("blue1hair")+1);
		GameObject.FindWithTag("blue1Hair").gameObject.GetComponent<SpriteRenderer>().sprite = hairs[PlayerPrefs.GetInt("blue1hair")];
		GameObject.FindWithTag("blue1HairOutline").gameObject.GetComponent<SpriteRenderer>().sprite = hairs_outlines[PlayerPrefs.GetInt("blue1hair")];
		GameObject.FindWithTag("blue2Hair").gameObject.GetComponent<SpriteRenderer>().sprite = hairs[PlayerPrefs.GetInt("blue1hair")];
		GameObject.FindWithTag("blue2HairOutline").gameObject.GetComponent<SpriteRenderer>().sprite = hairs_outlines[PlayerPrefs.GetInt("blue1hair")];
		GameObject.Find("DummyBlueHair").gameObject.GetComponent<SpriteRenderer>().sprite = hairs[PlayerPrefs.GetInt("blue1hair")];
		GameObject.Find("DummyBlueHairOutline").gameObject.GetComponent<SpriteRenderer>().sprite = hairs_outlines[PlayerPrefs.GetInt("blue1hair")];
	}

	/// <summary>
	/// Backward step for blue hair. A stored 0 wraps to hairs.Length - 1; any other value drops by
	/// one.
	/// </summary>
	public void blueHairChangeLeftButton(){
		if(PlayerPrefs.GetInt("blue1hair") == 0) PlayerPrefs.SetInt("blue1hair", hairs.Length -1);
		else PlayerPrefs.SetInt("blue1hair", PlayerPrefs.GetInt("blue1hair")-1);
		GameObject.FindWithTag("blue1Hair").gameObject.GetComponent<SpriteRenderer>().sprite = hairs[PlayerPrefs.GetInt("blue1hair")];
		GameObject.FindWithTag("blue1HairOutline").gameObject.GetComponent<SpriteRenderer>().sprite = hairs_outlines[PlayerPrefs.GetInt("blue1hair")];
		GameObject.FindWithTag("blue2Hair").gameObject.GetComponent<SpriteRenderer>().sprite = hairs[PlayerPrefs.GetInt("blue1hair")];
		GameObject.FindWithTag("blue2HairOutline").gameObject.GetComponent<SpriteRenderer>().sprite = hairs_outlines[PlayerPrefs.GetInt("blue1hair")];
		GameObject.Find("DummyBlueHair").gameObject.GetComponent<SpriteRenderer>().sprite = hairs[PlayerPrefs.GetInt("blue1hair")];
		GameObject.Find("DummyBlueHairOutline").gameObject.GetComponent<SpriteRenderer>().sprite = hairs_outlines[PlayerPrefs.GetInt("blue1hair")];
	}

	/// <summary>
	/// Forward step for the red shirt index, wrapping over shirts.Length. The shirt sprite goes
	/// onto the SpriteRenderer of REDCustomizeDummy itself, and its outline goes onto a separate
	/// named object.
	/// </summary>
	public void redShirtChangeRightButton(){
		if(PlayerPrefs.GetInt("red1shirt") == shirts.Length - 1) PlayerPrefs.SetInt("red1shirt", 0);
		else PlayerPrefs.SetInt("red1shirt", PlayerPrefs.GetInt("red1shirt")+1);
		GameObject.FindWithTag("red1Shirt").gameObject.GetComponent<SpriteRenderer>().sprite = shirts[PlayerPrefs.GetInt("red1shirt")];
		GameObject.FindWithTag("red1ShirtOutline").gameObject.GetComponent<SpriteRenderer>().sprite = shirts_outlines[PlayerPrefs.GetInt("red1shirt")];
		GameObject.FindWithTag("red2Shirt").gameObject.GetComponent<SpriteRenderer>().sprite = shirts[PlayerPrefs.GetInt("red1shirt")];
		GameObject.FindWithTag("red2ShirtOutline").gameObject.GetComponent<SpriteRenderer>().sprite = shirts_outlines[PlayerPrefs.GetInt("red1shirt")];
		GameObject.Find("REDCustomizeDummy").gameObject.GetComponent<SpriteRenderer>().sprite = shirts[PlayerPrefs.GetInt("red1shirt")];
		GameObject.Find("REDCustomizeDummyShirtOutline").gameObject.GetComponent<SpriteRenderer>().sprite = shirts_outlines[PlayerPrefs.GetInt("red1shirt")];
	}

	/// <summary>
	/// Backward step for the red shirt. With shirts.Length 3, a stored 0 becomes 2.
	/// </summary>
	public void redShirtChangeLeftButton(){
		if(PlayerPrefs.GetInt("red1shirt") == 0) PlayerPrefs.SetInt("red1shirt", shirts.Length -1);
		else PlayerPrefs.SetInt("red1shirt", PlayerPrefs.GetInt("red1shirt")-1);
		GameObject.FindWithTag("red1Shirt").gameObject.GetComponent<SpriteRenderer>().sprite = shirts[PlayerPrefs.GetInt("red1shirt")];
		GameObject.FindWithTag("red1ShirtOutline").gameObject.GetComponent<SpriteRenderer>().sprite = shirts_outlines[PlayerPrefs.GetInt("red1shirt")];
		GameObject.FindWithTag("red2Shirt").gameObject.GetComponent<SpriteRenderer>().sprite = shirts[PlayerPrefs.GetInt("red1shirt")];
		GameObject.FindWithTag("red2ShirtOutline").gameObject.GetComponent<SpriteRenderer>().sprite = shirts_outlines[PlayerPrefs.GetInt("red1shirt")];
		GameObject.Find("REDCustomizeDummy").gameObject.GetComponent<SpriteRenderer>().sprite = shirts[PlayerPrefs.GetInt("red1shirt")];
		GameObject.Find("REDCustomizeDummyShirtOutline").gameObject.GetComponent<SpriteRenderer>().sprite = shirts_outlines[PlayerPrefs.GetInt("red1shirt")];
	}

	/// <summary>
	/// Forward step for the blue shirt index, driven by "blue1shirt". It updates blue1, blue2 and
	/// BLUECustomizeDummy together.
	/// </summary>
	public void blueShirtChangeRightButton(){
		if(PlayerPrefs.GetInt("blue1shirt") == shirts.Length - 1) PlayerPrefs.SetInt("blue1shirt", 0);
		else PlayerPrefs.SetInt("blue1shirt", PlayerPrefs.GetInt("blue1shirt")+1);
		GameObject.FindWithTag("blue1Shirt").gameObject.GetComponent<SpriteRenderer>().sprite = shirts[PlayerPrefs.GetInt("blue1shirt")];
		GameObject.FindWithTag("blue1ShirtOutline").gameObject.GetComponent<SpriteRenderer>().sprite = shirts_outlines[PlayerPrefs.GetInt("blue1shirt")];
		GameObject.FindWithTag("blue2Shirt").gameObject.GetComponent<SpriteRenderer>().sprite = shirts[PlayerPrefs.GetInt("blue1shirt")];
		GameObject.FindWithTag("blue2ShirtOutline").gameObject.GetComponent<SpriteRenderer>().sprite = shirts_outlines[PlayerPrefs.GetInt("blue1shirt")];
		GameObject.Find("BLUECustomizeDummy").gameObject.GetComponent<SpriteRenderer>().sprite = shirts[PlayerPrefs.GetInt("blue1shirt")];
		GameObject.Find("BLUECustomizeDummyShirtOutline").gameObject.GetComponent<SpriteRenderer>().sprite = shirts_outlines[PlayerPrefs.GetInt("blue1shirt")];
	}

	/// <summary>
	/// Backward step for the blue shirt, wrapping from 0 to shirts.Length - 1.
	/// </summary>
	public void blueShirtChangeLeftButton(){
		if(PlayerPrefs.GetInt("blue1shirt") == 0) PlayerPrefs.SetInt("blue1shirt", shirts.Length -1);
		else PlayerPrefs.SetInt("blue1shirt", PlayerPrefs.GetInt("blue1shirt")-1);
		GameObject.FindWithTag("blue1Shirt").gameObject.GetComponent<SpriteRenderer>().sprite = shirts[PlayerPrefs.GetInt("blue1shirt")];
		GameObject.FindWithTag("blue1ShirtOutline").gameObject.GetComponent<SpriteRenderer>().sprite = shirts_outlines[PlayerPrefs.GetInt("blue1shirt")];
		GameObject.FindWithTag("blue2Shirt").gameObject.GetComponent<SpriteRenderer>().sprite = shirts[PlayerPrefs.GetInt("blue1shirt")];
		GameObject.FindWithTag("blue2ShirtOutline").gameObject.GetComponent<SpriteRenderer>().sprite = shirts_outlines[PlayerPrefs.GetInt("blue1shirt")];
		GameObject.Find("BLUECustomizeDummy").gameObject.GetComponent<SpriteRenderer>().sprite = shirts[PlayerPrefs.GetInt("blue1shirt")];
		GameObject.Find("BLUECustomizeDummyShirtOutline").gameObject.GetComponent<SpriteRenderer>().sprite = shirts_outlines[PlayerPrefs.GetInt("blue1shirt")];
	}

	/// <summary>
	/// Forward step for red shoes. Each character has two shoe renderers, Shoes1 and Shoes2, and
	/// both get the same sprite. There is no outline step, so only the shoes array bounds the
	/// index.
	/// </summary>
	public void redShoesChangeRightButton(){
		if(PlayerPrefs.GetInt("red1shoes") == shoes.Length - 1) PlayerPrefs.SetInt("red1shoes", 0);
		else PlayerPrefs.SetInt("red1shoes", PlayerPrefs.GetInt("red1shoes")+1);
		GameObject.FindWithTag("red1Shoes1").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("red1shoes")];
		GameObject.FindWithTag("red1Shoes2").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("red1shoes")];
		GameObject.FindWithTag("red2Shoes1").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("red1shoes")];
		GameObject.FindWithTag("red2Shoes2").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("red1shoes")];
		GameObject.Find("REDCustomizeDummyShoes1").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("red1shoes")];
		GameObject.Find("REDCustomizeDummyShoes2").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("red1shoes")];
	}

	/// <summary>
	/// Backward step for red shoes. With shoes.Length 5, a stored 0 becomes 4 and a stored 4
	/// becomes 3.
	/// </summary>
	public void redShoesChangeLeftButton(){
		if(PlayerPrefs.GetInt("red1shoes") == 0) PlayerPrefs.SetInt("red1shoes", shoes.Length -1);
		else PlayerPrefs.SetInt("red1shoes", PlayerPrefs.GetInt("red1shoes")-1);
		GameObject.FindWithTag("red1Shoes1").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("red1shoes")];
		GameObject.FindWithTag("red1Shoes2").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("red1shoes")];
		GameObject.FindWithTag("red2Shoes1").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("red1shoes")];
		GameObject.FindWithTag("red2Shoes2").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("red1shoes")];
		GameObject.Find("REDCustomizeDummyShoes1").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("red1shoes")];
		GameObject.Find("REDCustomizeDummyShoes2").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("red1shoes")];
	}

	/// <summary>
	/// Forward step for blue shoes under "blue1shoes". It sets both shoe renderers on each blue
	/// character and on the blue dummy.
	/// </summary>
	public void blueShoesChangeRightButton(){
		if(PlayerPrefs.GetInt("blue1shoes") == shoes.Length - 1) PlayerPrefs.SetInt("blue1shoes", 0);
		else PlayerPrefs.SetInt("blue1shoes", PlayerPrefs.GetInt("blue1shoes")+1);
		GameObject.FindWithTag("blue1Shoes1").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("blue1shoes")];
		GameObject.FindWithTag("blue1Shoes2").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("blue1shoes")];
		GameObject.FindWithTag("blue2Shoes1").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("blue1shoes")];
		GameObject.FindWithTag("blue2Shoes2").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("blue1shoes")];
		GameObject.Find("BLUECustomizeDummyShoes1").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("blue1shoes")];
		GameObject.Find("BLUECustomizeDummyShoes2").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("blue1shoes")];
	}
	
	/// <summary>
	/// Backward step for blue shoes, wrapping from 0 to shoes.Length - 1.
	/// </summary>
	public void blueShoesChangeLeftButton(){
		if(PlayerPrefs.GetInt("blue1shoes") == 0) PlayerPrefs.SetInt("blue1shoes", shoes.Length -1);
		else PlayerPrefs.SetInt("blue1shoes", PlayerPrefs.GetInt("blue1shoes")-1);
		GameObject.FindWithTag("blue1Shoes1").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("blue1shoes")];
		GameObject.FindWithTag("blue1Shoes2").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("blue1shoes")];
		GameObject.FindWithTag("blue2Shoes1").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("blue1shoes")];
		GameObject.FindWithTag("blue2Shoes2").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("blue1shoes")];
		GameObject.Find("BLUECustomizeDummyShoes1").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("blue1shoes")];
		GameObject.Find("BLUECustomizeDummyShoes2").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("blue1shoes")];
	}
	
	/// <summary>
	/// Opens the red customize panel. It sets redCostimizeEnable on the MainScript found on
	/// MainObj, then fades the panel to full alpha and moves it to (0, 10, 0). Both tweens last
	/// 0.35 seconds, so the fade and the slide end together.
	/// </summary>
	public void RedCustomPanelIn() {
		GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().redCostimizeEnable = true;
		TweenAlpha.Begin(GameObject.Find("RedCustomizePanel").gameObject, 0.35f, 1);
		TweenPosition pos = TweenPosition.Begin(GameObject.Find("RedCustomizePanel"), 0.35f, new Vector3(0, 10, 0));
		// The curve is assigned to the tweener that Begin just returned, so it shapes this slide
		// only.
		pos.animationCurve = easeCurveIn;
		
	}

	/// <summary>
	/// Reverse of RedCustomPanelIn. It clears the flag, fades the panel to alpha 0 and moves it to
	/// y 1200 over the same 0.35 seconds, using easeCurveOut.
	/// </summary>
	public void RedCustomPanelOut() {
		GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().redCostimizeEnable = false;
		TweenAlpha.Begin(GameObject.Find("RedCustomizePanel").gameObject, 0.35f, 0);
		TweenPosition pos = TweenPosition.Begin(GameObject.Find("RedCustomizePanel"), 0.35f, new Vector3(0, 1200, 0));
		pos.animationCurve = easeCurveOut;
	}
	
	/// <summary>
	/// Same as RedCustomPanelIn for BlueCustomizePanel, setting blueCostimizeEnable to true.
	/// </summary>
	public void BlueCustomPanelIn() {
		GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().blueCostimizeEnable = true;
		TweenAlpha.Begin(GameObject.Find("BlueCustomizePanel").gameObject, 0.35f, 1);
		TweenPosition pos = TweenPosition.Begin(GameObject.Find("BlueCustomizePanel"), 0.35f, new Vector3(0, 10, 0));
		pos.animationCurve = easeCurveIn;
	}
	
	/// <summary>
	/// Same as RedCustomPanelOut for BlueCustomizePanel, clearing blueCostimizeEnable.
	/// </summary>
	public void BlueCustomPanelOut() {
		GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().blueCostimizeEnable = false;
		TweenAlpha.Begin(GameObject.Find("BlueCustomizePanel").gameObject, 0.35f, 0);
		TweenPosition pos = TweenPosition.Begin(GameObject.Find("BlueCustomizePanel"), 0.35f, new Vector3(0, 1200, 0));
		pos.animationCurve = easeCurveOut;
	}

	/// <summary>
	/// Repeats the sprite assignments from the button handlers without changing any index, so the
	/// scene reflects what PlayerPrefs already holds. The red team comes first, then the blue team,
	/// with hair, shirt and shoes for each. Every tagged and named object must exist and be active
	/// when Start runs.
	/// </summary>
	void StartOutfitControl(){

			// Red hair and outline from "red1hair", applied to both red characters and the red
			// hair dummy.
			GameObject.FindWithTag("red1Hair").gameObject.GetComponent<SpriteRenderer>().sprite = hairs[PlayerPrefs.GetInt("red1hair")];
			GameObject.FindWithTag("red1HairOutline").gameObject.GetComponent<SpriteRenderer>().sprite = hairs_outlines[PlayerPrefs.GetInt("red1hair")];
			GameObject.FindWithTag("red2Hair").gameObject.GetComponent<SpriteRenderer>().sprite = hairs[PlayerPrefs.GetInt("red1hair")];
			GameObject.FindWithTag("red2HairOutline").gameObject.GetComponent<SpriteRenderer>().sprite = hairs_outlines[PlayerPrefs.GetInt("red1hair")];
			GameObject.Find("DummyRedHair").gameObject.GetComponent<SpriteRenderer>().sprite = hairs[PlayerPrefs.GetInt("red1hair")];
			GameObject.Find("DummyRedHairOutline").gameObject.GetComponent<SpriteRenderer>().sprite = hairs_outlines[PlayerPrefs.GetInt("red1hair")];
			
			// Red shirt and outline from "red1shirt". As in the shirt buttons, the shirt sprite
			// goes onto REDCustomizeDummy's own renderer.
			GameObject.FindWithTag("red1Shirt").gameObject.GetComponent<SpriteRenderer>().sprite = shirts[PlayerPrefs.GetInt("red1shirt")];
			GameObject.FindWithTag("red1ShirtOutline").gameObject.GetComponent<SpriteRenderer>().sprite = shirts_outlines[PlayerPrefs.GetInt("red1shirt")];
			GameObject.FindWithTag("red2Shirt").gameObject.GetComponent<SpriteRenderer>().sprite = shirts[PlayerPrefs.GetInt("red1shirt")];
			GameObject.FindWithTag("red2ShirtOutline").gameObject.GetComponent<SpriteRenderer>().sprite = shirts_outlines[PlayerPrefs.GetInt("red1shirt")];
			GameObject.Find("REDCustomizeDummy").gameObject.GetComponent<SpriteRenderer>().sprite = shirts[PlayerPrefs.GetInt("red1shirt")];
			GameObject.Find("REDCustomizeDummyShirtOutline").gameObject.GetComponent<SpriteRenderer>().sprite = shirts_outlines[PlayerPrefs.GetInt("red1shirt")];

			// Red shoes from "red1shoes", applied to both shoe renderers of each red character and
			// of the dummy.
			GameObject.FindWithTag("red1Shoes1").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("red1shoes")];
			GameObject.FindWithTag("red1Shoes2").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("red1shoes")];
			GameObject.FindWithTag("red2Shoes1").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("red1shoes")];
			GameObject.FindWithTag("red2Shoes2").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("red1shoes")];
			GameObject.Find("REDCustomizeDummyShoes1").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("red1shoes")];
			GameObject.Find("REDCustomizeDummyShoes2").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("red1shoes")];
			
			
			
			// The blue team follows with the same three slots, read from the "blue1" keys.
			GameObject.FindWithTag("blue1Hair").gameObject.GetComponent<SpriteRenderer>().sprite = hairs[PlayerPrefs.GetInt("blue1hair")];
			GameObject.FindWithTag("blue1HairOutline").gameObject.GetComponent<SpriteRenderer>().sprite = hairs_outlines[PlayerPrefs.GetInt("blue1hair")];
			GameObject.FindWithTag("blue2Hair").gameObject.GetComponent<SpriteRenderer>().sprite = hairs[PlayerPrefs.GetInt("blue1hair")];
			GameObject.FindWithTag("blue2HairOutline").gameObject.GetComponent<SpriteRenderer>().sprite = hairs_outlines[PlayerPrefs.GetInt("blue1hair")];
			GameObject.Find("DummyBlueHair").gameObject.GetComponent<SpriteRenderer>().sprite = hairs[PlayerPrefs.GetInt("blue1hair")];
			GameObject.Find("DummyBlueHairOutline").gameObject.GetComponent<SpriteRenderer>().sprite = hairs_outlines[PlayerPrefs.GetInt("blue1hair")];
			
			// Blue shirt and outline from "blue1shirt", including the BLUECustomizeDummy preview.
			GameObject.FindWithTag("blue1Shirt").gameObject.GetComponent<SpriteRenderer>().sprite = shirts[PlayerPrefs.GetInt("blue1shirt")];
			GameObject.FindWithTag("blue1ShirtOutline").gameObject.GetComponent<SpriteRenderer>().sprite = shirts_outlines[PlayerPrefs.GetInt("blue1shirt")];
			GameObject.FindWithTag("blue2Shirt").gameObject.GetComponent<SpriteRenderer>().sprite = shirts[PlayerPrefs.GetInt("blue1shirt")];
			GameObject.FindWithTag("blue2ShirtOutline").gameObject.GetComponent<SpriteRenderer>().sprite = shirts_outlines[PlayerPrefs.GetInt("blue1shirt")];
			GameObject.Find("BLUECustomizeDummy").gameObject.GetComponent<SpriteRenderer>().sprite = shirts[PlayerPrefs.GetInt("blue1shirt")];
			GameObject.Find("BLUECustomizeDummyShirtOutline").gameObject.GetComponent<SpriteRenderer>().sprite = shirts_outlines[PlayerPrefs.GetInt("blue1shirt")];
			
			// Blue shoes from "blue1shoes", covering all six blue shoe renderers.
			GameObject.FindWithTag("blue1Shoes1").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("blue1shoes")];
			GameObject.FindWithTag("blue1Shoes2").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("blue1shoes")];
			GameObject.FindWithTag("blue2Shoes1").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("blue1shoes")];
			GameObject.FindWithTag("blue2Shoes2").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("blue1shoes")];
			GameObject.Find("BLUECustomizeDummyShoes1").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("blue1shoes")];
			GameObject.Find("BLUECustomizeDummyShoes2").gameObject.GetComponent<SpriteRenderer>().sprite = shoes[PlayerPrefs.GetInt("blue1shoes")];
	}
}
