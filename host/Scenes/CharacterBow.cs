// The host's builder for the Character, CharacterSelection and upgrade scenes (character and bow choice).
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	// UI buttons: send Character Character1Selected|Character2Selected.
	static void CharacterChoice()
	{
		MainCamera(new Vector3(0f, 1.5f, -8f));
		Obj("Character").AddComponent<Character>();
	}

	// UI buttons: send BowSelectionNew Left|Right|BuySelected|StorePage|Moregames|HomePage.
	// CharacterSelection also shows the chosen character, the camera moving to t1 then t2.
	static void BowChoice(bool withCharacter)
	{
		Camera cam = MainCamera(new Vector3(0f, 1.5f, -8f));
		if (withCharacter)
		{
			MenuCamera mc = cam.gameObject.AddComponent<MenuCamera>();
			mc.m = Obj("male", null, new Vector3(-1f, 0f, 0f));
			mc.f = Obj("female", null, new Vector3(-1f, 0f, 0f));
			mc.t1 = Obj("t1", null, new Vector3(0f, 1.6f, -5f));
			mc.t2 = Obj("t2", null, new Vector3(-0.4f, 1.5f, -3.5f));
		}
		BowSelectionNew b = Obj("BowSelectionNew").AddComponent<BowSelectionNew>();
		GameObject root = b.gameObject;
		b.totscore = UIText("totscore", root);
		b.lockimg = UIImage("lockimg", root).gameObject;
		b.leftimg = UIImage("leftimg", root).gameObject;
		b.rightimg = UIImage("rightimg", root).gameObject;
		b.sel = new[] { Art("select"), Art("buy") };
		b.select = UIImage("select", root);
		b.bowsmain = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			b.bowsmain[i] = UIImage("bow" + (i + 1), root).gameObject;
			UIImage("availableimg", b.bowsmain[i]);
			UIImage("buyimg", b.bowsmain[i]);
		}
	}
}
