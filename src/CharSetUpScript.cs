/*
 * Runs a character customization screen. The character whose 1-based number is stored in
 * PlayerPrefs under SelectedChar is shown wearing its saved hat, weapon, sunglasses and mask, and
 * the player taps shop items either to buy them for 2500 coins or to equip ones already owned. All
 * state lives in PlayerPrefs: per-character ownership flags made of a prefix plus a 1-based item
 * number, per-character selected item numbers where 0 means none, and the coin balance under
 * TotalScore. Start fills missing keys with 0, restores the saved outfit and hides price tags of
 * owned items. Update reacts to mouse releases, and ButtonActions serves the UI buttons.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds one set of four item arrays per character, for characters 1 to 9, plus the shared shop
/// panels and price tags. Every method picks the set to use by comparing PlayerPrefs SelectedChar
/// with 1 through 9 in separate if blocks. Adding a character means adding its arrays and a
/// matching block in Start, CheckPricesLocks, each of the four Update loops and the None branch of
/// ButtonActions.
/// </summary>
public class CharSetUpScript : MonoBehaviour
{
	#region Variables

	/// <summary>
	/// Only the Length of these four arrays is read, in the Update loops. It sets the highest item
	/// number whose object name is tested. With 4 entries in Hats, the names Hats0 through Hats4
	/// are compared against the clicked object.
	/// </summary>
	public GameObject[] Hats;
	public GameObject[] Weapons;
	public GameObject[] SunGlasses;
	public GameObject[] Masks;

	/// <summary>
	/// Four panel roots, one per shop category. ButtonActions activates one of them and deactivates
	/// the other three, and each clickable item must sit under its panel so the activeInHierarchy
	/// test in Update passes only for the panel on show.
	/// </summary>
	public GameObject WeaponsObj;

	public GameObject HatsObj;

	public GameObject SunGlassesObj;

	public GameObject MasksObj;

	/// <summary>
	/// Per-character worn item objects, switched on and off with SetActive. Item number k, as
	/// stored in the PlayerPrefs selection keys and read from the clicked object's name, is shown
	/// through index k - 1. For example, Player1Weapons[2] is weapon 3 of character 1. Each array
	/// needs at least as many entries as there are clickable items in its category.
	/// </summary>
	public GameObject[] Player1Weapons;

	public GameObject[] Player1hats;
	public GameObject[] Player1SunGlasses;
	public GameObject[] Player1Masks;

	public GameObject[] Player2Weapons;
	
	public GameObject[] Player2hats;
	public GameObject[] Player2SunGlasses;
	public GameObject[] Player2Masks;

	public GameObject[] Player3Weapons;
	
	public GameObject[] Player3hats;
	public GameObject[] Player3SunGlasses;
	public GameObject[] Player3Masks;

	public GameObject[] Player4Weapons;
	
	public GameObject[] Player4hats;
	public GameObject[] Player4SunGlasses;
	public GameObject[] Player4Masks;

	public GameObject[] Player5Weapons;
	
	public GameObject[] Player5hats;
	public GameObject[] Player5SunGlasses;	
	public GameObject[] Player5Masks;	

	public GameObject[] Player6Weapons;
	
	public GameObject[] Player6hats;
	public GameObject[] Player6SunGlasses;	
	public GameObject[] Player6Masks;	

	public GameObject[] Player7Weapons;
	
	public GameObject[] Player7hats;
	public GameObject[] Player7SunGlasses;	
	public GameObject[] Player7Masks;	

	public GameObject[] Player8Weapons;	
	public GameObject[] Player8hats;
	public GameObject[] Player8SunGlasses;	
	public GameObject[] Player8Masks;	

	public GameObject[] Player9Weapons;	
	public GameObject[] Player9hats;
	public GameObject[] Player9SunGlasses;	
	public GameObject[] Player9Masks;	
	/// <summary>
	/// Character models indexed by SelectedChar - 1, so character 1 is Players[0]. Start activates
	/// the chosen one. Weapon equip and the None button read its Animator component and set the
	/// integer parameter WeaponValue, so each entry needs an Animator.
	/// </summary>
	public GameObject[] Players;


	public bool DoubleClickBool = false;


	/// <summary>
	/// Price tag objects shared by all characters. Index i belongs to item number i + 1.
	/// CheckPricesLocks deactivates a tag once the selected character owns that item, and nothing
	/// in this class activates a tag again.
	/// </summary>
	public GameObject [] WeaponsPrices;
	public GameObject [] HatsPrices;
	public GameObject [] MasksPrices;
	public GameObject [] SunGlassesPrices;
	/// <summary>
	/// Shows the TotalScore coin balance. It is written only in CheckPricesLocks.
	/// </summary>
	public Text TotalCoins;
	public GameObject[] WeaponsPricesText;
	#endregion

	public int NoOfTimesWatchedVideo;
	#region Start

	/// <summary>
	/// Runs once when the scene loads. It first writes 0 for every customization key that does not
	/// exist yet, so later GetInt calls and key lookups see a defined value. It then activates the
	/// chosen character and re-equips its saved items. Finally it hides the price tags of owned
	/// items. SelectedChar is only read here and never written, so it has to hold 1 to 9 before
	/// this scene loads.
	/// </summary>
	void Start()
	{
		DoubleClickBool = false;
		// HasKey guards every SetInt in this method, so existing saves keep their values and only
		// first runs get zeros. A value of 0 for CustomizeAchievement lets the first purchase in
		// Update set it to 1 and schedule CheckAch.
		if (!PlayerPrefs.HasKey ("CustomizeAchievement")) {
			PlayerPrefs.SetInt ("CustomizeAchievement",0);
		}
		// IsPlayerNSelectedWeapon is set to 1 when a weapon is equipped in Update and to 0 by the
		// None button. These lines only give each of the nine characters a starting value.
		if (!PlayerPrefs.HasKey ("IsPlayer1SelectedWeapon")) {
			PlayerPrefs.SetInt ("IsPlayer1SelectedWeapon",0);
		}		
		if (!PlayerPrefs.HasKey ("IsPlayer2SelectedWeapon")) {
			PlayerPrefs.SetInt ("IsPlayer2SelectedWeapon",0);
		}
		if (!PlayerPrefs.HasKey ("IsPlayer3SelectedWeapon")) {
			PlayerPrefs.SetInt ("IsPlayer3SelectedWeapon",0);
		}
		if (!PlayerPrefs.HasKey ("IsPlayer4SelectedWeapon")) {
			PlayerPrefs.SetInt ("IsPlayer4SelectedWeapon",0);
		}
		if (!PlayerPrefs.HasKey ("IsPlayer5SelectedWeapon")) {
			PlayerPrefs.SetInt ("IsPlayer5SelectedWeapon",0);
		}
		if (!PlayerPrefs.HasKey ("IsPlayer6SelectedWeapon")) {
			PlayerPrefs.SetInt ("IsPlayer6SelectedWeapon",0);
		}
		if (!PlayerPrefs.HasKey ("IsPlayer7SelectedWeapon")) {
			PlayerPrefs.SetInt ("IsPlayer7SelectedWeapon",0);
		}
		
		if (!PlayerPrefs.HasKey ("IsPlayer8SelectedWeapon")) {
			PlayerPrefs.SetInt ("IsPlayer8SelectedWeapon",0);
		}
		
		if (!PlayerPrefs.HasKey ("IsPlayer9SelectedWeapon")) {
			PlayerPrefs.SetInt ("IsPlayer9SelectedWeapon",0);
		}



		// Sets up the general weapon selection key with 0, alongside the per-character keys below.
		if (!PlayerPrefs.HasKey ("SelectedWeaponNo")) {
			PlayerPrefs.SetInt ("SelectedWeaponNo",0);
		}
		// Per-character selected weapon number. 0 means nothing is equipped, and any other value k
		// refers to PlayerNWeapons[k - 1]. The restore blocks below test that the number is above
		// 0 before indexing.
		if (!PlayerPrefs.HasKey ("Player1SelectedWeaponNo")) {
			PlayerPrefs.SetInt ("Player1SelectedWeaponNo",0);
		}
		if (!PlayerPrefs.HasKey ("Player2SelectedWeaponNo")) {
			PlayerPrefs.SetInt ("Player2SelectedWeaponNo",0);
		}
		if (!PlayerPrefs.HasKey ("Player3SelectedWeaponNo")) {
			PlayerPrefs.SetInt ("Player3SelectedWeaponNo",0);
		}
		if (!PlayerPrefs.HasKey ("Player4SelectedWeaponNo")) {
			PlayerPrefs.SetInt ("Player4SelectedWeaponNo",0);
		}
		if (!PlayerPrefs.HasKey ("Player5SelectedWeaponNo")) {
			PlayerPrefs.SetInt ("Player5SelectedWeaponNo",0);
		}
		if (!PlayerPrefs.HasKey ("Player6SelectedWeaponNo")) {
			PlayerPrefs.SetInt ("Player6SelectedWeaponNo",0);
		}
		if (!PlayerPrefs.HasKey ("Player7SelectedWeaponNo")) {
			PlayerPrefs.SetInt ("Player7SelectedWeaponNo",0);
		}

		if (!PlayerPrefs.HasKey ("Player8SelectedWeaponNo")) {
			PlayerPrefs.SetInt ("Player8SelectedWeaponNo",0);
		}
		
		if (!PlayerPrefs.HasKey ("Player9SelectedWeaponNo")) {
			PlayerPrefs.SetInt ("Player9SelectedWeaponNo",0);
		}


		// The hat keys follow the same pattern as the weapon keys, with 0 meaning no hat. Note the
		// key spelling HatNo, which must match the strings used in Update and ButtonActions
		// exactly.
		if (!PlayerPrefs.HasKey ("SelectedHatNo")) {
			PlayerPrefs.SetInt ("SelectedHatNo",0);
		}

		if (!PlayerPrefs.HasKey ("Player1SelectedHatNo")) {
			PlayerPrefs.SetInt ("Player1SelectedHatNo",0);
		}
		if (!PlayerPrefs.HasKey ("Player2SelectedHatNo")) {
			PlayerPrefs.SetInt ("Player2SelectedHatNo",0);
		}		
		if (!PlayerPrefs.HasKey ("Player3SelectedHatNo")) {
			PlayerPrefs.SetInt ("Player3SelectedHatNo",0);
		}	
		if (!PlayerPrefs.HasKey ("Player4SelectedHatNo")) {
			PlayerPrefs.SetInt ("Player4SelectedHatNo",0);
		}	
		if (!PlayerPrefs.HasKey ("Player5SelectedHatNo")) {
			PlayerPrefs.SetInt ("Player5SelectedHatNo",0);
		}	
		if (!PlayerPrefs.HasKey ("Player6SelectedHatNo")) {
			PlayerPrefs.SetInt ("Player6SelectedHatNo",0);
		}
		if (!PlayerPrefs.HasKey ("Player7SelectedHatNo")) {
			PlayerPrefs.SetInt ("Player7SelectedHatNo",0);
		}
		if (!PlayerPrefs.HasKey ("Player8SelectedHatNo")) {
			PlayerPrefs.SetInt ("Player8SelectedHatNo",0);
		}
		
		if (!PlayerPrefs.HasKey ("Player9SelectedHatNo")) {
			PlayerPrefs.SetInt ("Player9SelectedHatNo",0);
		}
	
	

		// The sunglasses selection keys use the word Glasses, while the ownership flags use
		// SunGlass. Both spellings have to be kept as they are, because Update writes and reads
		// these exact strings.
		if (!PlayerPrefs.HasKey ("SelectedGlassesNo")) {
			PlayerPrefs.SetInt ("SelectedGlassesNo",0);
		}
		if (!PlayerPrefs.HasKey ("Player1SelectedGlassesNo")) {
			PlayerPrefs.SetInt ("Player1SelectedGlassesNo",0);
		}
		if (!PlayerPrefs.HasKey ("Player2SelectedGlassesNo")) {
			PlayerPrefs.SetInt ("Player2SelectedGlassesNo",0);
		}
		if (!PlayerPrefs.HasKey ("Player3SelectedGlassesNo")) {
			PlayerPrefs.SetInt ("Player3SelectedGlassesNo",0);
		}
		if (!PlayerPrefs.HasKey ("Player4SelectedGlassesNo")) {
			PlayerPrefs.SetInt ("Player4SelectedGlassesNo",0);
		}
		if (!PlayerPrefs.HasKey ("Player5SelectedGlassesNo")) {
			PlayerPrefs.SetInt ("Player5SelectedGlassesNo",0);
		}
		if (!PlayerPrefs.HasKey ("Player6SelectedGlassesNo")) {
			PlayerPrefs.SetInt ("Player6SelectedGlassesNo",0);
		}
		if (!PlayerPrefs.HasKey ("Player7SelectedGlassesNo")) {
			PlayerPrefs.SetInt ("Player7SelectedGlassesNo",0);
		}
		if (!PlayerPrefs.HasKey ("Player8SelectedGlassesNo")) {
			PlayerPrefs.SetInt ("Player8SelectedGlassesNo",0);
		}
		
		if (!PlayerPrefs.HasKey ("Player9SelectedGlassesNo")) {
			PlayerPrefs.SetInt ("Player9SelectedGlassesNo",0);
		}

		// Mask selection keys, using the same 0-means-none rule as the other three categories.
		if (!PlayerPrefs.HasKey ("SelectedMaskNo")) {
			PlayerPrefs.SetInt ("SelectedMaskNo",0);
		}

		if (!PlayerPrefs.HasKey ("Player1SelectedMaskNo")) {
			PlayerPrefs.SetInt ("Player1SelectedMaskNo",0);
		}
		if (!PlayerPrefs.HasKey ("Player2SelectedMaskNo")) {
			PlayerPrefs.SetInt ("Player2SelectedMaskNo",0);
		}
		if (!PlayerPrefs.HasKey ("Player3SelectedMaskNo")) {
			PlayerPrefs.SetInt ("Player3SelectedMaskNo",0);
		}
		if (!PlayerPrefs.HasKey ("Player4SelectedMaskNo")) {
			PlayerPrefs.SetInt ("Player4SelectedMaskNo",0);
		}
		if (!PlayerPrefs.HasKey ("Player5SelectedMaskNo")) {
			PlayerPrefs.SetInt ("Player5SelectedMaskNo",0);
		}
		if (!PlayerPrefs.HasKey ("Player6SelectedMaskNo")) {
			PlayerPrefs.SetInt ("Player6SelectedMaskNo",0);
		}
		if (!PlayerPrefs.HasKey ("Player7SelectedMaskNo")) {
			PlayerPrefs.SetInt ("Player7SelectedMaskNo",0);
		}
		if (!PlayerPrefs.HasKey ("Player8SelectedMaskNo")) {
			PlayerPrefs.SetInt ("Player8SelectedMaskNo",0);
		}
		
		if (!PlayerPrefs.HasKey ("Player9SelectedMaskNo")) {
			PlayerPrefs.SetInt ("Player9SelectedMaskNo",0);
		}

		Debug.Log (PlayerPrefs.GetInt ("SelectedHatNo"));


		// SelectedChar is 1-based, so character 3 activates Players[2]. Nothing here switches the
		// other Players entries off, so they keep whatever active state the scene gave them.
		Players [PlayerPrefs.GetInt ("SelectedChar") - 1].gameObject.SetActive (true);

		// Restores character 1's outfit. Each of the four items is re-shown only if its saved
		// number is above 0 and the ownership flag for that number is 1.
		if (PlayerPrefs.GetInt ("SelectedChar") == 1) {
			// The ownership key is built from the saved number. With Player1SelectedHatNo = 2 the
			// code reads Player1Hats2 and, if it is 1, shows Player1hats[1]. With a saved number
			// of 0 the key becomes Player1Hats0. The second test then fails, so no index of -1 is
			// reached.
			if(PlayerPrefs.GetInt ("Player1Hats" +PlayerPrefs.GetInt ("Player1SelectedHatNo") )==1 && PlayerPrefs.GetInt ("Player1SelectedHatNo")>0)
			{
				Player1hats [PlayerPrefs.GetInt ("Player1SelectedHatNo") - 1].gameObject.SetActive (true);	
			}
			// Equipping a saved weapon also sets the character's Animator WeaponValue to 1, the
			// same value Update sets when a weapon is tapped. With no saved weapon the parameter
			// is not set here at all.
			if(PlayerPrefs.GetInt ("Player1Weapon" +PlayerPrefs.GetInt ("Player1SelectedWeaponNo") )==1 && PlayerPrefs.GetInt ("Player1SelectedWeaponNo")>0)
			{
				Players [PlayerPrefs.GetInt ("SelectedChar") - 1].gameObject.GetComponent<Animator> ().SetInteger ("WeaponValue", 1);	
				Player1Weapons [PlayerPrefs.GetInt ("Player1SelectedWeaponNo") - 1].gameObject.SetActive (true);	
			}	
			// Sunglasses use the SunGlass flag prefix with the GlassesNo selection key. With
			// Player1SelectedGlassesNo = 4 and Player1SunGlass4 = 1, Player1SunGlasses[3] is
			// activated.
			if(PlayerPrefs.GetInt ("Player1SunGlass" +PlayerPrefs.GetInt ("Player1SelectedGlassesNo") )==1 && PlayerPrefs.GetInt ("Player1SelectedGlassesNo")>0)
			{
				Player1SunGlasses [PlayerPrefs.GetInt ("Player1SelectedGlassesNo") - 1].gameObject.SetActive (true);	
			}		
			// Masks follow the same rule. With Player1SelectedMaskNo = 1 and Player1Mask1 = 1,
			// Player1Masks[0] is shown.
			if(PlayerPrefs.GetInt ("Player1Mask" +PlayerPrefs.GetInt ("Player1SelectedMaskNo") )==1 && PlayerPrefs.GetInt ("Player1SelectedMaskNo")>0)
			{
				Player1Masks [PlayerPrefs.GetInt ("Player1SelectedMaskNo") - 1].gameObject.SetActive (true);	
			}
		}	

		// Character 2 repeats the restore logic with its own keys and arrays. For example,
		// Player2SelectedWeaponNo = 3 with Player2Weapon3 = 1 activates Player2Weapons[2] and sets
		// WeaponValue to 1 on Players[1].
		if (PlayerPrefs.GetInt ("SelectedChar") == 2) {
			if(PlayerPrefs.GetInt ("Player2Hats" +PlayerPrefs.GetInt ("Player2SelectedHatNo") )==1 && PlayerPrefs.GetInt ("Player2SelectedHatNo")>0)
			{
				Player2hats [PlayerPrefs.GetInt ("Player2SelectedHatNo") - 1].gameObject.SetActive (true);	
			}	
			if(PlayerPrefs.GetInt ("Player2Weapon" +PlayerPrefs.GetInt ("Player2SelectedWeaponNo") )==1 && PlayerPrefs.GetInt ("Player2SelectedWeaponNo")>0)
			{
				Players [PlayerPrefs.GetInt ("SelectedChar") - 1].gameObject.GetComponent<Animator> ().SetInteger ("WeaponValue", 1);	
				Player2Weapons [PlayerPrefs.GetInt ("Player2SelectedWeaponNo") - 1].gameObject.SetActive (true);	
			}	
			if(PlayerPrefs.GetInt ("Player2SunGlass" +PlayerPrefs.GetInt ("Player2SelectedGlassesNo") )==1 && PlayerPrefs.GetInt ("Player2SelectedGlassesNo")>0)
			{
				Player2SunGlasses [PlayerPrefs.GetInt ("Player2SelectedGlassesNo") - 1].gameObject.SetActive (true);	
			}		
			if(PlayerPrefs.GetInt ("Player2Mask" +PlayerPrefs.GetInt ("Player2SelectedMaskNo") )==1 && PlayerPrefs.GetInt ("Player2SelectedMaskNo")>0)
			{
				Player2Masks [PlayerPrefs.GetInt ("Player2SelectedMaskNo") - 1].gameObject.SetActive (true);	
			}
		}

		// Character 3 restore. Each of the four checks is independent, so a character can come
		// back wearing any mix of hat, weapon, sunglasses and mask, or none of them.
		if (PlayerPrefs.GetInt ("SelectedChar") == 3) {
			if(PlayerPrefs.GetInt ("Player3Hats" +PlayerPrefs.GetInt ("Player3SelectedHatNo") )==1 && PlayerPrefs.GetInt ("Player3SelectedHatNo")>0)
			{
				Player3hats [PlayerPrefs.GetInt ("Player3SelectedHatNo") - 1].gameObject.SetActive (true);	
			}	
			if(PlayerPrefs.GetInt ("Player3Weapon" +PlayerPrefs.GetInt ("Player3SelectedWeaponNo") )==1 && PlayerPrefs.GetInt ("Player3SelectedWeaponNo")>0)
			{
				Players [PlayerPrefs.GetInt ("SelectedChar") - 1].gameObject.GetComponent<Animator> ().SetInteger ("WeaponValue", 1);	
				Player3Weapons [PlayerPrefs.GetInt ("Player3SelectedWeaponNo") - 1].gameObject.SetActive (true);	
			}	
			if(PlayerPrefs.GetInt ("Player3SunGlass" +PlayerPrefs.GetInt ("Player3SelectedGlassesNo") )==1 && PlayerPrefs.GetInt ("Player3SelectedGlassesNo")>0)
			{
				Player3SunGlasses [PlayerPrefs.GetInt ("Player3SelectedGlassesNo") - 1].gameObject.SetActive (true);	
			}	
			if(PlayerPrefs.GetInt ("Player3Mask" +PlayerPrefs.GetInt ("Player3SelectedMaskNo") )==1 && PlayerPrefs.GetInt ("Player3SelectedMaskNo")>0)
			{
				Player3Masks [PlayerPrefs.GetInt ("Player3SelectedMaskNo") - 1].gameObject.SetActive (true);	
			}
		}

		// Character 4 restore. The ownership flag must be exactly 1. Any other stored value leaves
		// the item hidden, even when its number is saved as selected.
		if (PlayerPrefs.GetInt ("SelectedChar") == 4) {
			if(PlayerPrefs.GetInt ("Player4Hats" +PlayerPrefs.GetInt ("Player4SelectedHatNo") )==1 && PlayerPrefs.GetInt ("Player4SelectedHatNo")>0)
			{
				Player4hats [PlayerPrefs.GetInt ("Player4SelectedHatNo") - 1].gameObject.SetActive (true);	
			}
			if(PlayerPrefs.GetInt ("Player4Weapon" +PlayerPrefs.GetInt ("Player4SelectedWeaponNo") )==1 && PlayerPrefs.GetInt ("Player4SelectedWeaponNo")>0)
			{
				Players [PlayerPrefs.GetInt ("SelectedChar") - 1].gameObject.GetComponent<Animator> ().SetInteger ("WeaponValue", 1);	
				Player4Weapons [PlayerPrefs.GetInt ("Player4SelectedWeaponNo") - 1].gameObject.SetActive (true);	
			}	
			if(PlayerPrefs.GetInt ("Player4SunGlass" +PlayerPrefs.GetInt ("Player4SelectedGlassesNo") )==1 && PlayerPrefs.GetInt ("Player4SelectedGlassesNo")>0)
			{
				Player4SunGlasses [PlayerPrefs.GetInt ("Player4SelectedGlassesNo") - 1].gameObject.SetActive (true);	
			}		
			if(PlayerPrefs.GetInt ("Player4Mask" +PlayerPrefs.GetInt ("Player4SelectedMaskNo") )==1 && PlayerPrefs.GetInt ("Player4SelectedMaskNo")>0)
			{
				Player4Masks [PlayerPrefs.GetInt ("Player4SelectedMaskNo") - 1].gameObject.SetActive (true);	
			}
		}

		// Character 5 restore. With Player5SelectedHatNo = 2 but Player5Hats2 = 0, the hat stays
		// hidden, which is the state Update leaves when a purchase could not be paid for.
		if (PlayerPrefs.GetInt ("SelectedChar") == 5) {
			if(PlayerPrefs.GetInt ("Player5Hats" +PlayerPrefs.GetInt ("Player5SelectedHatNo") )==1 && PlayerPrefs.GetInt ("Player5SelectedHatNo")>0)
			{
				Player5hats [PlayerPrefs.GetInt ("Player5SelectedHatNo") - 1].gameObject.SetActive (true);	
			}
			if(PlayerPrefs.GetInt ("Player5Weapon" +PlayerPrefs.GetInt ("Player5SelectedWeaponNo") )==1 && PlayerPrefs.GetInt ("Player5SelectedWeaponNo")>0)
			{
				Players [PlayerPrefs.GetInt ("SelectedChar") - 1].gameObject.GetComponent<Animator> ().SetInteger ("WeaponValue", 1);	
				Player5Weapons [PlayerPrefs.GetInt ("Player5SelectedWeaponNo") - 1].gameObject.SetActive (true);	
			}	
			if(PlayerPrefs.GetInt ("Player5SunGlass" +PlayerPrefs.GetInt ("Player5SelectedGlassesNo") )==1 && PlayerPrefs.GetInt ("Player5SelectedGlassesNo")>0)
			{
				Player5SunGlasses [PlayerPrefs.GetInt ("Player5SelectedGlassesNo") - 1].gameObject.SetActive (true);	
			}		
			if(PlayerPrefs.GetInt ("Player5Mask" +PlayerPrefs.GetInt ("Player5SelectedMaskNo") )==1 && PlayerPrefs.GetInt ("Player5SelectedMaskNo")>0)
			{
				Player5Masks [PlayerPrefs.GetInt ("Player5SelectedMaskNo") - 1].gameObject.SetActive (true);	
			}
		}

		
		// Character 6 restore, using the Player6 keys and arrays. The Animator on Players[5] gets
		// WeaponValue 1 only inside the weapon branch.
		if (PlayerPrefs.GetInt ("SelectedChar") == 6) {
			if(PlayerPrefs.GetInt ("Player6Hats" +PlayerPrefs.GetInt ("Player6SelectedHatNo") )==1 && PlayerPrefs.GetInt ("Player6SelectedHatNo")>0)
			{
				Player6hats [PlayerPrefs.GetInt ("Player6SelectedHatNo") - 1].gameObject.SetActive (true);	
			}
			if(PlayerPrefs.GetInt ("Player6Weapon" +PlayerPrefs.GetInt ("Player6SelectedWeaponNo") )==1 && PlayerPrefs.GetInt ("Player6SelectedWeaponNo")>0)
			{
				Players [PlayerPrefs.GetInt ("SelectedChar") - 1].gameObject.GetComponent<Animator> ().SetInteger ("WeaponValue", 1);	
				Player6Weapons [PlayerPrefs.GetInt ("Player6SelectedWeaponNo") - 1].gameObject.SetActive (true);	
			}	
			if(PlayerPrefs.GetInt ("Player6SunGlass" +PlayerPrefs.GetInt ("Player6SelectedGlassesNo") )==1 && PlayerPrefs.GetInt ("Player6SelectedGlassesNo")>0)
			{
				Player6SunGlasses [PlayerPrefs.GetInt ("Player6SelectedGlassesNo") - 1].gameObject.SetActive (true);	
			}		
			if(PlayerPrefs.GetInt ("Player6Mask" +PlayerPrefs.GetInt ("Player6SelectedMaskNo") )==1 && PlayerPrefs.GetInt ("Player6SelectedMaskNo")>0)
			{
				Player6Masks [PlayerPrefs.GetInt ("Player6SelectedMaskNo") - 1].gameObject.SetActive (true);	
			}
		}

		
		// Character 7 restore. Its arrays are indexed with the saved number minus one, so
		// Player7SelectedMaskNo = 5 needs at least five entries in Player7Masks.
		if (PlayerPrefs.GetInt ("SelectedChar") == 7) {
			if(PlayerPrefs.GetInt ("Player7Hats" +PlayerPrefs.GetInt ("Player7SelectedHatNo") )==1 && PlayerPrefs.GetInt ("Player7SelectedHatNo")>0)
			{
				Player7hats [PlayerPrefs.GetInt ("Player7SelectedHatNo") - 1].gameObject.SetActive (true);	
			}
			if(PlayerPrefs.GetInt ("Player7Weapon" +PlayerPrefs.GetInt ("Player7SelectedWeaponNo") )==1 && PlayerPrefs.GetInt ("Player7SelectedWeaponNo")>0)
			{
				Players [PlayerPrefs.GetInt ("SelectedChar") - 1].gameObject.GetComponent<Animator> ().SetInteger ("WeaponValue", 1);	
				Player7Weapons [PlayerPrefs.GetInt ("Player7SelectedWeaponNo") - 1].gameObject.SetActive (true);	
			}	
			if(PlayerPrefs.GetInt ("Player7SunGlass" +PlayerPrefs.GetInt ("Player7SelectedGlassesNo") )==1 && PlayerPrefs.GetInt ("Player7SelectedGlassesNo")>0)
			{
				Player7SunGlasses [PlayerPrefs.GetInt ("Player7SelectedGlassesNo") - 1].gameObject.SetActive (true);	
			}		
			if(PlayerPrefs.GetInt ("Player7Mask" +PlayerPrefs.GetInt ("Player7SelectedMaskNo") )==1 && PlayerPrefs.GetInt ("Player7SelectedMaskNo")>0)
			{
				Player7Masks [PlayerPrefs.GetInt ("Player7SelectedMaskNo") - 1].gameObject.SetActive (true);	
			}
		}

		// Character 8 restore, with the same checks and the same minus-one indexing as the blocks
		// above.
		if (PlayerPrefs.GetInt ("SelectedChar") == 8) {
			if(PlayerPrefs.GetInt ("Player8Hats" +PlayerPrefs.GetInt ("Player8SelectedHatNo") )==1 && PlayerPrefs.GetInt ("Player8SelectedHatNo")>0)
			{
				Player8hats [PlayerPrefs.GetInt ("Player8SelectedHatNo") - 1].gameObject.SetActive (true);	
			}
			if(PlayerPrefs.GetInt ("Player8Weapon" +PlayerPrefs.GetInt ("Player8SelectedWeaponNo") )==1 && PlayerPrefs.GetInt ("Player8SelectedWeaponNo")>0)
			{
				Players [PlayerPrefs.GetInt ("SelectedChar") - 1].gameObject.GetComponent<Animator> ().SetInteger ("WeaponValue", 1);	
				Player8Weapons [PlayerPrefs.GetInt ("Player8SelectedWeaponNo") - 1].gameObject.SetActive (true);	
			}	
			if(PlayerPrefs.GetInt ("Player8SunGlass" +PlayerPrefs.GetInt ("Player8SelectedGlassesNo") )==1 && PlayerPrefs.GetInt ("Player8SelectedGlassesNo")>0)
			{
				Player8SunGlasses [PlayerPrefs.GetInt ("Player8SelectedGlassesNo") - 1].gameObject.SetActive (true);	
			}		
			if(PlayerPrefs.GetInt ("Player8Mask" +PlayerPrefs.GetInt ("Player8SelectedMaskNo") )==1 && PlayerPrefs.GetInt ("Player8SelectedMaskNo")>0)
			{
				Player8Masks [PlayerPrefs.GetInt ("Player8SelectedMaskNo") - 1].gameObject.SetActive (true);	
			}
		}

		
		// Character 9 restore, the last of the nine blocks. No block matches a SelectedChar above
		// 9, so such a value would get no outfit restored.
		if (PlayerPrefs.GetInt ("SelectedChar") == 9) {
			if(PlayerPrefs.GetInt ("Player9Hats" +PlayerPrefs.GetInt ("Player9SelectedHatNo") )==1 && PlayerPrefs.GetInt ("Player9SelectedHatNo")>0)
			{
				Player9hats [PlayerPrefs.GetInt ("Player9SelectedHatNo") - 1].gameObject.SetActive (true);	
			}
			if(PlayerPrefs.GetInt ("Player9Weapon" +PlayerPrefs.GetInt ("Player9SelectedWeaponNo") )==1 && PlayerPrefs.GetInt ("Player9SelectedWeaponNo")>0)
			{
				Players [PlayerPrefs.GetInt ("SelectedChar") - 1].gameObject.GetComponent<Animator> ().SetInteger ("WeaponValue", 1);	
				Player9Weapons [PlayerPrefs.GetInt ("Player9SelectedWeaponNo") - 1].gameObject.SetActive (true);	
			}	
			if(PlayerPrefs.GetInt ("Player9SunGlass" +PlayerPrefs.GetInt ("Player9SelectedGlassesNo") )==1 && PlayerPrefs.GetInt ("Player9SelectedGlassesNo")>0)
			{
				Player9SunGlasses [PlayerPrefs.GetInt ("Player9SelectedGlassesNo") - 1].gameObject.SetActive (true);	
			}		
			if(PlayerPrefs.GetInt ("Player9Mask" +PlayerPrefs.GetInt ("Player9SelectedMaskNo") )==1 && PlayerPrefs.GetInt ("Player9SelectedMaskNo")>0)
			{
				Player9Masks [PlayerPrefs.GetInt ("Player9SelectedMaskNo") - 1].gameObject.SetActive (true);	
			}
		}

		// For character 1, hides the price tag of every item whose Player1 ownership flag is 1.
		// Index i checks item number i + 1: i = 0 reads Player1Weapon1. CheckPricesLocks on the
		// next line does the same for whichever character is selected.
		if (PlayerPrefs.GetInt ("SelectedChar") == 1) {
			for (int i = 0; i < WeaponsPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player1Weapon"+(i+1))==1)
				{
					WeaponsPrices [i].gameObject.SetActive (false);	
				}
			}	
			for (int i = 0; i < HatsPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player1Hats"+(i+1))==1)
				{
					HatsPrices [i].gameObject.SetActive (false);	
				}
			}	
			for (int i = 0; i < SunGlassesPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player1SunGlass"+(i+1))==1)
				{
					SunGlassesPrices [i].gameObject.SetActive (false);	
				}
			}	
			for (int i = 0; i < MasksPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player1Mask"+(i+1))==1)
				{
					MasksPrices [i].gameObject.SetActive (false);	
				}
			}	
		}
		// Sets the coin text and hides owned price tags for the selected character. Update calls
		// it again after each purchase.
		CheckPricesLocks ();
	}



	/// <summary>
	/// Writes the coin balance to TotalCoins, then walks the four shared price arrays for the
	/// selected character. It deactivates each tag whose item the character owns. The method only
	/// ever deactivates, so calling it repeatedly does no harm, but a tag hidden once stays hidden
	/// until the scene reloads.
	/// </summary>
	void CheckPricesLocks()
	{
		// A missing TotalScore key reads as 0, so the text shows 0 in that case.
		TotalCoins.text = PlayerPrefs.GetInt ("TotalScore").ToString ();		
		
		// Character 1 branch. The loop length comes from each price array, not from the
		// character's item arrays, so a price array longer than the matching item list just checks
		// flags for items that do not exist, which read as 0.
		if (PlayerPrefs.GetInt ("SelectedChar") == 1) {
			// Example: WeaponsPrices has 3 tags and Player1Weapon2 = 1, so i = 1 matches and
			// WeaponsPrices[1] is deactivated while tags 0 and 2 stay as they are.
			for (int i = 0; i < WeaponsPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player1Weapon"+(i+1))==1)
				{
					WeaponsPrices [i].gameObject.SetActive (false);	
				}
			}	
			for (int i = 0; i < HatsPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player1Hats"+(i+1))==1)
				{
					HatsPrices [i].gameObject.SetActive (false);	
				}
			}	
			for (int i = 0; i < SunGlassesPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player1SunGlass"+(i+1))==1)
				{
					SunGlassesPrices [i].gameObject.SetActive (false);	
				}
			}	
			for (int i = 0; i < MasksPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player1Mask"+(i+1))==1)
				{
					MasksPrices [i].gameObject.SetActive (false);	
				}
			}	
		}
		// Character 2 uses the same four loops with Player2 flag keys. The price arrays are
		// shared, so only the ownership of the current character decides which tags disappear.
		if (PlayerPrefs.GetInt ("SelectedChar") == 2) {
			for (int i = 0; i < WeaponsPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player2Weapon"+(i+1))==1)
				{
					WeaponsPrices [i].gameObject.SetActive (false);	
				}
			}	
			for (int i = 0; i < HatsPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player2Hats"+(i+1))==1)
				{
					HatsPrices [i].gameObject.SetActive (false);	
				}
			}	
			for (int i = 0; i < SunGlassesPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player2SunGlass"+(i+1))==1)
				{
					SunGlassesPrices [i].gameObject.SetActive (false);	
				}
			}	
			for (int i = 0; i < MasksPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player2Mask"+(i+1))==1)
				{
					MasksPrices [i].gameObject.SetActive (false);	
				}
			}	
		}

		// Character 3. Example: Player3Hats1 = 1 hides HatsPrices[0].
		if (PlayerPrefs.GetInt ("SelectedChar") == 3) {
			for (int i = 0; i < WeaponsPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player3Weapon"+(i+1))==1)
				{
					WeaponsPrices [i].gameObject.SetActive (false);	
				}
			}	
			for (int i = 0; i < HatsPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player3Hats"+(i+1))==1)
				{
					HatsPrices [i].gameObject.SetActive (false);	
				}
			}	
			for (int i = 0; i < SunGlassesPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player3SunGlass"+(i+1))==1)
				{
					SunGlassesPrices [i].gameObject.SetActive (false);	
				}
			}	
			for (int i = 0; i < MasksPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player3Mask"+(i+1))==1)
				{
					MasksPrices [i].gameObject.SetActive (false);	
				}
			}	
		}

		// Character 4. Example: Player4SunGlass3 = 1 hides SunGlassesPrices[2].
		if (PlayerPrefs.GetInt ("SelectedChar") == 4) {
			for (int i = 0; i < WeaponsPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player4Weapon"+(i+1))==1)
				{
					WeaponsPrices [i].gameObject.SetActive (false);	
				}
			}	
			for (int i = 0; i < HatsPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player4Hats"+(i+1))==1)
				{
					HatsPrices [i].gameObject.SetActive (false);	
				}
			}	
			for (int i = 0; i < SunGlassesPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player4SunGlass"+(i+1))==1)
				{
					SunGlassesPrices [i].gameObject.SetActive (false);	
				}
			}	
			for (int i = 0; i < MasksPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player4Mask"+(i+1))==1)
				{
					MasksPrices [i].gameObject.SetActive (false);	
				}
			}	
		}

		// Character 5. Example: Player5Mask2 = 1 hides MasksPrices[1].
		if (PlayerPrefs.GetInt ("SelectedChar") == 5) {
			for (int i = 0; i < WeaponsPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player5Weapon"+(i+1))==1)
				{
					WeaponsPrices [i].gameObject.SetActive (false);	
				}
			}	
			for (int i = 0; i < HatsPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player5Hats"+(i+1))==1)
				{
					HatsPrices [i].gameObject.SetActive (false);	
				}
			}	
			for (int i = 0; i < SunGlassesPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player5SunGlass"+(i+1))==1)
				{
					SunGlassesPrices [i].gameObject.SetActive (false);	
				}
			}	
			for (int i = 0; i < MasksPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player5Mask"+(i+1))==1)
				{
					MasksPrices [i].gameObject.SetActive (false);	
				}
			}	
		}

		
		// Character 6, with the same mapping of array index i to item number i + 1.
		if (PlayerPrefs.GetInt ("SelectedChar") == 6) {
			for (int i = 0; i < WeaponsPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player6Weapon"+(i+1))==1)
				{
					WeaponsPrices [i].gameObject.SetActive (false);	
				}
			}	
			for (int i = 0; i < HatsPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player6Hats"+(i+1))==1)
				{
					HatsPrices [i].gameObject.SetActive (false);	
				}
			}	
			for (int i = 0; i < SunGlassesPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player6SunGlass"+(i+1))==1)
				{
					SunGlassesPrices [i].gameObject.SetActive (false);	
				}
			}	
			for (int i = 0; i < MasksPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player6Mask"+(i+1))==1)
				{
					MasksPrices [i].gameObject.SetActive (false);	
				}
			}	
		}
		
		// Character 7. Flags for other characters are not read, so owning an item on one character
		// leaves its price visible for another.
		if (PlayerPrefs.GetInt ("SelectedChar") == 7) {
			for (int i = 0; i < WeaponsPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player7Weapon"+(i+1))==1)
				{
					WeaponsPrices [i].gameObject.SetActive (false);	
				}
			}	
			for (int i = 0; i < HatsPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player7Hats"+(i+1))==1)
				{
					HatsPrices [i].gameObject.SetActive (false);	
				}
			}	
			for (int i = 0; i < SunGlassesPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player7SunGlass"+(i+1))==1)
				{
					SunGlassesPrices [i].gameObject.SetActive (false);	
				}
			}	
			for (int i = 0; i < MasksPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player7Mask"+(i+1))==1)
				{
					MasksPrices [i].gameObject.SetActive (false);	
				}
			}	
		}
		
		// Character 8 branch of the price check.
		if (PlayerPrefs.GetInt ("SelectedChar") == 8) {
			for (int i = 0; i < WeaponsPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player8Weapon"+(i+1))==1)
				{
					WeaponsPrices [i].gameObject.SetActive (false);	
				}
			}	
			for (int i = 0; i < HatsPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player8Hats"+(i+1))==1)
				{
					HatsPrices [i].gameObject.SetActive (false);	
				}
			}	
			for (int i = 0; i < SunGlassesPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player8SunGlass"+(i+1))==1)
				{
					SunGlassesPrices [i].gameObject.SetActive (false);	
				}
			}	
			for (int i = 0; i < MasksPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player8Mask"+(i+1))==1)
				{
					MasksPrices [i].gameObject.SetActive (false);	
				}
			}	
		}
		
		// Character 9 branch. No branch matches a SelectedChar outside 1 to 9, and then only the
		// coin text is updated.
		if (PlayerPrefs.GetInt ("SelectedChar") == 9) {
			for (int i = 0; i < WeaponsPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player9Weapon"+(i+1))==1)
				{
					WeaponsPrices [i].gameObject.SetActive (false);	
				}
			}	
			for (int i = 0; i < HatsPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player9Hats"+(i+1))==1)
				{
					HatsPrices [i].gameObject.SetActive (false);	
				}
			}	
			for (int i = 0; i < SunGlassesPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player9SunGlass"+(i+1))==1)
				{
					SunGlassesPrices [i].gameObject.SetActive (false);	
				}
			}	
			for (int i = 0; i < MasksPrices.Length; i++) {
				if(PlayerPrefs.GetInt ("Player9Mask"+(i+1))==1)
				{
					MasksPrices [i].gameObject.SetActive (false);	
				}
			}	
		}
	}


	
	
	/// <summary>
	/// Called by name through Invoke("CheckAch", 1f) in Update, one second after the first
	/// purchase. Invoke looks the method up by that string, so renaming it requires changing every
	/// Invoke call.
	/// </summary>
	void CheckAch()
	{
	}
	#endregion

	#region Update
	/// <summary>
	/// Each frame, Escape leaves to the character selection scene. A left-button release is turned
	/// into a 2D raycast, and the name of the hit object picks a category and an item number. One
	/// release can match at most one name, since every loop compares against the same single hit.
	/// </summary>
	void Update()
	{
		// Unity reports the Android back button as KeyCode.Escape, so that button also returns to
		// CharSel.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel ("CharSel");
		}

		
		// Reacts on release rather than press, once per release. Nothing here counts clicks or
		// blocks repeated taps.
		if (Input.GetMouseButtonUp(0))
		{

			// The ray starts at the main camera through the cursor position. Camera.main must
			// exist in the scene.
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// Draws the ray only in the editor's Scene view, to help debugging. It has no effect
			// on the hit test.
			Debug.DrawRay(ray.origin, ray.direction * 10, Color.red);
			// The Vector3 origin and direction are converted to Vector2, so only their x and y
			// parts reach Physics2D. The result is false when no 2D collider is found, and every
			// name test below starts by checking it.
			RaycastHit2D hit = Physics2D.Raycast(ray.origin, ray.direction);
			
			// Compares the hit name with Hats0 up to HatsN, where N is Hats.Length. The loop keeps
			// running after a match, but the same hit cannot match a second number.
			for(int i=0;i<=Hats.Length;i++)
			{
				// The number in the object's name is the hat number. A collider named Hats3
				// selects item 3, which maps to index 2 in the character's hat array and to the
				// key suffix 3.
				if (hit && hit.collider.gameObject.name == "Hats"+i &&hit.collider.gameObject.activeInHierarchy)
				{
					// Every matched tap plays the click sound through the SoundController.Static
					// instance and punches the tapped object's scale by 0.1 on x and y over 0.5
					// seconds, whether or not the item is later bought or equipped.
					SoundController.Static.PlayClickSound();						
					iTween.PunchScale(hit.collider.gameObject ,iTween.Hash("x",0.1,"y",0.1, "time", 0.5));
					Debug.Log("Hats"+i);
					// Character 1 hat handling. The three outcomes are: buy when not owned and
					// affordable, equip when already owned, or show no hat when not owned and
					// unaffordable.
					if(PlayerPrefs.GetInt ("SelectedChar")==1)
					{
						// All of character 1's hats are hidden first, so at most one hat is
						// visible afterwards. This runs even when the tap neither buys nor equips,
						// which leaves the character bareheaded.
						for(int j=0;j<Player1hats.Length;j++)
						{
							Player1hats[j].gameObject.SetActive(false);
						}
						// Buys only when the flag is 0 and at least 2500 coins are held. Example:
						// TotalScore 3000 and Player1Hats2 = 0 leads to a purchase and 500 coins
						// left. With 2499 coins the else branch runs, the flag is still 0, and
						// nothing is shown.
						if(PlayerPrefs.GetInt ("Player1Hats"+i)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{
							// The first purchase in any category, for any character, sets
							// CustomizeAchievement to 1 and schedules CheckAch for one second
							// later. Later purchases skip this block because the value is no
							// longer 0.
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							Debug.Log("Lock");
							// The flag is written before it is read back, so the check right after
							// it sees 1 and equips the new hat.
							PlayerPrefs.SetInt ("Player1Hats"+i,1);
							if(PlayerPrefs.GetInt ("Player1Hats"+i)==1)
							{
								// Shows the bought hat and saves its number, then refreshes the
								// price tags so HatsPrices[i - 1] disappears.
								Player1hats[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player1SelectedHatNo",i);							
								CheckPricesLocks();
							}
							// Takes 2500 coins from the saved balance. CheckPricesLocks ran before
							// this line, so it read TotalScore before the deduction.
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							// Already-owned hats are equipped for free. For an unowned hat the
							// player cannot afford, the saved Player1SelectedHatNo is left as it
							// was, so the next Start shows the earlier hat again.
							if(PlayerPrefs.GetInt ("Player1Hats"+i)==1)
							{
								Player1hats[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player1SelectedHatNo",i);							
							}
						}
					}
					// Character 2 hats. Example: Player2Hats4 = 1 means tapping Hats4 hides the
					// others, shows Player2hats[3], and saves 4 as Player2SelectedHatNo with no
					// coins spent.
					if(PlayerPrefs.GetInt ("SelectedChar")==2)
					{
						for(int j=0;j<Player2hats.Length;j++)
						{
							Player2hats[j].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player2Hats"+i)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player2Hats"+i,1);
							if(PlayerPrefs.GetInt ("Player2Hats"+i)==1)
							{
								Player2hats[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player2SelectedHatNo",i);							
								CheckPricesLocks();
							}
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player2Hats"+i)==1)
							{
								Player2hats[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player2SelectedHatNo",i);							
							}
						}
					}
					// Character 3 hats, with the 2500 coin price and the same order of steps: hide
					// all, buy or equip, then deduct.
					if(PlayerPrefs.GetInt ("SelectedChar")==3)
					{
						for(int j=0;j<Player3hats.Length;j++)
						{
							Player3hats[j].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player3Hats"+i)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player3Hats"+i,1);
							if(PlayerPrefs.GetInt ("Player3Hats"+i)==1)
							{
								Player3hats[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player3SelectedHatNo",i);							
								CheckPricesLocks();
							}
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player3Hats"+i)==1)
							{
								Player3hats[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player3SelectedHatNo",i);							
							}
						}
					}
					// Character 4 hats. Example: 5000 coins and an unowned Hats1 leaves 2500 coins
					// and shows Player4hats[0].
					if(PlayerPrefs.GetInt ("SelectedChar")==4)
					{
						for(int j=0;j<Player4hats.Length;j++)
						{
							Player4hats[j].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player4Hats"+i)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player4Hats"+i,1);
							if(PlayerPrefs.GetInt ("Player4Hats"+i)==1)
							{
								Player4hats[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player4SelectedHatNo",i);							
								CheckPricesLocks();
							}
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player4Hats"+i)==1)
							{
								Player4hats[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player4SelectedHatNo",i);							
							}
						}
					}
					// Character 5 hats. With exactly 2500 coins the >= test passes and the balance
					// drops to 0.
					if(PlayerPrefs.GetInt ("SelectedChar")==5)
					{
						for(int j=0;j<Player5hats.Length;j++)
						{
							Player5hats[j].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player5Hats"+i)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player5Hats"+i,1);
							if(PlayerPrefs.GetInt ("Player5Hats"+i)==1)
							{
								Player5hats[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player5SelectedHatNo",i);							
								CheckPricesLocks();
							}
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player5Hats"+i)==1)
							{
								Player5hats[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player5SelectedHatNo",i);							
							}
						}
					}
					// Character 6 hats.
					if(PlayerPrefs.GetInt ("SelectedChar")==6)
					{
						for(int j=0;j<Player6hats.Length;j++)
						{
							Player6hats[j].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player6Hats"+i)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player6Hats"+i,1);
							if(PlayerPrefs.GetInt ("Player6Hats"+i)==1)
							{
								Player6hats[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player6SelectedHatNo",i);							
								CheckPricesLocks();
							}
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player6Hats"+i)==1)
							{
								Player6hats[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player6SelectedHatNo",i);							
							}
						}
					}
					// Character 7 hats. The CustomizeAchievement flag is shared by all characters,
					// so a first purchase made on another character already blocks the Invoke
					// here.
					if(PlayerPrefs.GetInt ("SelectedChar")==7)
					{
						for(int j=0;j<Player7hats.Length;j++)
						{
							Player7hats[j].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player7Hats"+i)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player7Hats"+i,1);
							if(PlayerPrefs.GetInt ("Player7Hats"+i)==1)
							{
								Player7hats[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player7SelectedHatNo",i);							
								CheckPricesLocks();
							}
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player7Hats"+i)==1)
							{
								Player7hats[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player7SelectedHatNo",i);							
							}
						}
					}
					
					// Character 8 hats.
					if(PlayerPrefs.GetInt ("SelectedChar")==8)
					{
						for(int j=0;j<Player8hats.Length;j++)
						{
							Player8hats[j].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player8Hats"+i)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player8Hats"+i,1);
							if(PlayerPrefs.GetInt ("Player8Hats"+i)==1)
							{
								Player8hats[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player8SelectedHatNo",i);							
								CheckPricesLocks();
							}
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player8Hats"+i)==1)
							{
								Player8hats[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player8SelectedHatNo",i);							
							}
						}
					}
					// Character 9 hats, the last hat block.
					if(PlayerPrefs.GetInt ("SelectedChar")==9)
					{
						for(int j=0;j<Player9hats.Length;j++)
						{
							Player9hats[j].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player9Hats"+i)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player9Hats"+i,1);
							if(PlayerPrefs.GetInt ("Player9Hats"+i)==1)
							{
								Player9hats[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player9SelectedHatNo",i);							
								CheckPricesLocks();
							}
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player9Hats"+i)==1)
							{
								Player9hats[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player9SelectedHatNo",i);							
							}
						}
					}
				}
			
			}

			// Weapon taps. The outer counter is j and the inner loops use i, the reverse of the
			// hat loop. Names Weapons0 to WeaponsN are tested, where N is Weapons.Length.
			for(int j=0;j<=Weapons.Length;j++)
			{
				if (hit && hit.collider.gameObject.name == "Weapons"+j&&hit.collider.gameObject.activeInHierarchy)
				{		
					
					SoundController.Static.PlayClickSound();						
					iTween.PunchScale(hit.collider.gameObject ,iTween.Hash("x",0.1,"y",0.1, "time", 0.5));
					
					Debug.Log("Weapons"+j);
					// Character 1 weapons. Besides showing the model and saving the number,
					// equipping also sets IsPlayer1SelectedWeapon to 1 and the Animator
					// WeaponValue to 1. The None button resets both.
					if(PlayerPrefs.GetInt ("SelectedChar")==1)
					{
						// Hides every character 1 weapon first, but leaves IsPlayer1SelectedWeapon
						// and the Animator untouched. A failed purchase therefore leaves no weapon
						// visible while WeaponValue keeps its earlier value.
						for(int i=0;i<Player1Weapons.Length;i++)
						{
							Player1Weapons[i].gameObject.SetActive(false);
						}
						// Same buy rule as for hats. Example: Player1Weapon3 = 0 with 2600 coins
						// buys weapon 3, shows Player1Weapons[2], and leaves 100 coins.
						if(PlayerPrefs.GetInt ("Player1Weapon"+j)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{					
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							
							PlayerPrefs.SetInt ("Player1Weapon"+j,1);
							if(PlayerPrefs.GetInt ("Player1Weapon"+j)==1)
							{
								PlayerPrefs.SetInt("IsPlayer1SelectedWeapon",1);
									// Players[SelectedChar - 1] is the same object Start
									// activated, so this changes the visible character's animation
									// parameter.
									Players[PlayerPrefs.GetInt ("SelectedChar")-1].gameObject.GetComponent<Animator >().SetInteger("WeaponValue",1);	
								Player1Weapons[j-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player1SelectedWeaponNo",j);		
								CheckPricesLocks();
							}	
							// The deduction comes after the equip block, just as in the hat and
							// other branches.
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							// Re-tapping an owned weapon re-equips it at no cost. Because the list
							// was hidden just before, the tap restores the same weapon, or
							// switches to another owned one.
							if(PlayerPrefs.GetInt ("Player1Weapon"+j)==1)
							{
								PlayerPrefs.SetInt("IsPlayer1SelectedWeapon",1);
								Players[PlayerPrefs.GetInt ("SelectedChar")-1].gameObject.GetComponent<Animator >().SetInteger("WeaponValue",1);	
								Player1Weapons[j-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player1SelectedWeaponNo",j);	


							}
						}
					}


					// Character 2 weapons. Example: tapping Weapons2 when Player2Weapon2 = 1 sets
					// IsPlayer2SelectedWeapon 1, WeaponValue 1, shows Player2Weapons[1] and saves
					// 2.
					if(PlayerPrefs.GetInt ("SelectedChar")==2)
					{
						for(int i=0;i<Player2Weapons.Length;i++)
						{
							Player2Weapons[i].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player2Weapon"+j)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{					
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player2Weapon"+j,1);
							if(PlayerPrefs.GetInt ("Player2Weapon"+j)==1)
							{
								PlayerPrefs.SetInt("IsPlayer2SelectedWeapon",1);
								Players[PlayerPrefs.GetInt ("SelectedChar")-1].gameObject.GetComponent<Animator >().SetInteger("WeaponValue",1);	
								Player2Weapons[j-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player2SelectedWeaponNo",j);		
								CheckPricesLocks();
							}	
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player2Weapon"+j)==1)
							{
								PlayerPrefs.SetInt("IsPlayer2SelectedWeapon",1);
								Players[PlayerPrefs.GetInt ("SelectedChar")-1].gameObject.GetComponent<Animator >().SetInteger("WeaponValue",1);	
								Player2Weapons[j-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player2SelectedWeaponNo",j);	
								
								
							}
						}
					}




					// Character 3 weapons, using the Player3 keys and the Players[2] Animator.
					if(PlayerPrefs.GetInt ("SelectedChar")==3)
					{
						for(int i=0;i<Player3Weapons.Length;i++)
						{
							Player3Weapons[i].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player3Weapon"+j)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{					
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player3Weapon"+j,1);
							if(PlayerPrefs.GetInt ("Player3Weapon"+j)==1)
							{
								PlayerPrefs.SetInt("IsPlayer3SelectedWeapon",1);
								Players[PlayerPrefs.GetInt ("SelectedChar")-1].gameObject.GetComponent<Animator >().SetInteger("WeaponValue",1);	
								Player3Weapons[j-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player3SelectedWeaponNo",j);		
								CheckPricesLocks();
							}	
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player3Weapon"+j)==1)
							{
								PlayerPrefs.SetInt("IsPlayer3SelectedWeapon",1);
								Players[PlayerPrefs.GetInt ("SelectedChar")-1].gameObject.GetComponent<Animator >().SetInteger("WeaponValue",1);	
								Player3Weapons[j-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player3SelectedWeaponNo",j);	
								
								
							}
						}
					}




					// Character 4 weapons. The purchase branch writes Player4Weapon j before
					// reading it, so the inner test always passes right after buying.
					if(PlayerPrefs.GetInt ("SelectedChar")==4)
					{
						for(int i=0;i<Player4Weapons.Length;i++)
						{
							Player4Weapons[i].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player4Weapon"+j)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{					
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player4Weapon"+j,1);
							if(PlayerPrefs.GetInt ("Player4Weapon"+j)==1)
							{
								PlayerPrefs.SetInt("IsPlayer4SelectedWeapon",1);
								Players[PlayerPrefs.GetInt ("SelectedChar")-1].gameObject.GetComponent<Animator >().SetInteger("WeaponValue",1);	
								Player4Weapons[j-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player4SelectedWeaponNo",j);		
								CheckPricesLocks();
							}	
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player4Weapon"+j)==1)
							{
								PlayerPrefs.SetInt("IsPlayer4SelectedWeapon",1);
								Players[PlayerPrefs.GetInt ("SelectedChar")-1].gameObject.GetComponent<Animator >().SetInteger("WeaponValue",1);	
								Player4Weapons[j-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player4SelectedWeaponNo",j);	
								
								
							}
						}
					}

					// Character 5 weapons.
					if(PlayerPrefs.GetInt ("SelectedChar")==5)
					{
						for(int i=0;i<Player5Weapons.Length;i++)
						{
							Player5Weapons[i].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player5Weapon"+j)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{					
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player5Weapon"+j,1);
							if(PlayerPrefs.GetInt ("Player5Weapon"+j)==1)
							{
								PlayerPrefs.SetInt("IsPlayer5SelectedWeapon",1);
								Players[PlayerPrefs.GetInt ("SelectedChar")-1].gameObject.GetComponent<Animator >().SetInteger("WeaponValue",1);	
								Player5Weapons[j-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player5SelectedWeaponNo",j);		
								CheckPricesLocks();
							}	
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player5Weapon"+j)==1)
							{
								PlayerPrefs.SetInt("IsPlayer5SelectedWeapon",1);
								Players[PlayerPrefs.GetInt ("SelectedChar")-1].gameObject.GetComponent<Animator >().SetInteger("WeaponValue",1);	
								Player5Weapons[j-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player5SelectedWeaponNo",j);	
								
								
							}
						}
					}

					// Character 6 weapons. Example: 7500 coins and three separate unowned weapon
					// purchases leave 0 coins, with the third weapon equipped.
					if(PlayerPrefs.GetInt ("SelectedChar")==6)
					{
						for(int i=0;i<Player6Weapons.Length;i++)
						{
							Player6Weapons[i].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player6Weapon"+j)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{					
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player6Weapon"+j,1);
							if(PlayerPrefs.GetInt ("Player6Weapon"+j)==1)
							{
								PlayerPrefs.SetInt("IsPlayer6SelectedWeapon",1);
								Players[PlayerPrefs.GetInt ("SelectedChar")-1].gameObject.GetComponent<Animator >().SetInteger("WeaponValue",1);	
								Player6Weapons[j-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player6SelectedWeaponNo",j);		
								CheckPricesLocks();
							}	
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player6Weapon"+j)==1)
							{
								PlayerPrefs.SetInt("IsPlayer6SelectedWeapon",1);
								Players[PlayerPrefs.GetInt ("SelectedChar")-1].gameObject.GetComponent<Animator >().SetInteger("WeaponValue",1);	
								Player6Weapons[j-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player6SelectedWeaponNo",j);	
								
								
							}
						}
					}
					
					
					
					// Character 7 weapons.
					if(PlayerPrefs.GetInt ("SelectedChar")==7)
					{
						for(int i=0;i<Player7Weapons.Length;i++)
						{
							Player7Weapons[i].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player7Weapon"+j)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{					
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player7Weapon"+j,1);
							if(PlayerPrefs.GetInt ("Player7Weapon"+j)==1)
							{
								PlayerPrefs.SetInt("IsPlayer7SelectedWeapon",1);
								Players[PlayerPrefs.GetInt ("SelectedChar")-1].gameObject.GetComponent<Animator >().SetInteger("WeaponValue",1);	
								Player7Weapons[j-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player7SelectedWeaponNo",j);		
								CheckPricesLocks();
							}	
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player7Weapon"+j)==1)
							{
								PlayerPrefs.SetInt("IsPlayer7SelectedWeapon",1);
								Players[PlayerPrefs.GetInt ("SelectedChar")-1].gameObject.GetComponent<Animator >().SetInteger("WeaponValue",1);	
								Player7Weapons[j-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player7SelectedWeaponNo",j);	
								
								
							}
						}
					}


					
					// Character 8 weapons.
					if(PlayerPrefs.GetInt ("SelectedChar")==8)
					{
						for(int i=0;i<Player8Weapons.Length;i++)
						{
							Player8Weapons[i].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player8Weapon"+j)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{					
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player8Weapon"+j,1);
							if(PlayerPrefs.GetInt ("Player8Weapon"+j)==1)
							{
								PlayerPrefs.SetInt("IsPlayer8SelectedWeapon",1);
								Players[PlayerPrefs.GetInt ("SelectedChar")-1].gameObject.GetComponent<Animator >().SetInteger("WeaponValue",1);	
								Player8Weapons[j-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player8SelectedWeaponNo",j);		
								CheckPricesLocks();
							}	
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player8Weapon"+j)==1)
							{
								PlayerPrefs.SetInt("IsPlayer8SelectedWeapon",1);
								Players[PlayerPrefs.GetInt ("SelectedChar")-1].gameObject.GetComponent<Animator >().SetInteger("WeaponValue",1);	
								Player8Weapons[j-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player8SelectedWeaponNo",j);	
								
								
							}
						}
					}


					
					// Character 9 weapons, the last weapon block.
					if(PlayerPrefs.GetInt ("SelectedChar")==9)
					{
						for(int i=0;i<Player9Weapons.Length;i++)
						{
							Player9Weapons[i].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player9Weapon"+j)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{					
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player9Weapon"+j,1);
							if(PlayerPrefs.GetInt ("Player9Weapon"+j)==1)
							{
								PlayerPrefs.SetInt("IsPlayer9SelectedWeapon",1);
								Players[PlayerPrefs.GetInt ("SelectedChar")-1].gameObject.GetComponent<Animator >().SetInteger("WeaponValue",1);	
								Player9Weapons[j-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player9SelectedWeaponNo",j);		
								CheckPricesLocks();
							}	
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player9Weapon"+j)==1)
							{
								PlayerPrefs.SetInt("IsPlayer9SelectedWeapon",1);
								Players[PlayerPrefs.GetInt ("SelectedChar")-1].gameObject.GetComponent<Animator >().SetInteger("WeaponValue",1);	
								Player9Weapons[j-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player9SelectedWeaponNo",j);	
								
								
							}
						}
					}
				}
				
				
			}
			
			// Sunglasses taps: names SunGlasses0 to SunGlassesN are tested, where N is
			// SunGlasses.Length. The flag prefix is SunGlass and the selection key ends in
			// GlassesNo.
			for(int i=0;i<=SunGlasses.Length;i++)
			{
				
				
				
				if (hit && hit.collider.gameObject.name == "SunGlasses"+i && hit.collider.gameObject.activeInHierarchy)
				{
					SoundController.Static.PlayClickSound();						
					iTween.PunchScale(hit.collider.gameObject ,iTween.Hash("x",0.1,"y",0.1, "time", 0.5));
					Debug.Log ("SunGlasses" + i);

					// Character 1 sunglasses. Example: 2700 coins and an unowned SunGlasses1 sets
					// Player1SunGlass1 to 1, shows Player1SunGlasses[0], saves 1, and leaves 200
					// coins.
					if(PlayerPrefs.GetInt ("SelectedChar")==1)
					{
						// Hiding the whole list first keeps at most one pair visible.
						for(int j=0;j<Player1SunGlasses.Length;j++)
						{
							Player1SunGlasses[j].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player1SunGlass"+i)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							Debug.Log("Lock");
							// The ownership flag stays 1 from here on. The None button resets only
							// the selection keys, so items bought here are never charged again.
							PlayerPrefs.SetInt ("Player1SunGlass"+i,1);
							if(PlayerPrefs.GetInt ("Player1SunGlass"+i)==1)
							{
								Player1SunGlasses[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player1SelectedGlassesNo",i);							
								CheckPricesLocks();
							}
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player1SunGlass"+i)==1)
							{
								Player1SunGlasses[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player1SelectedGlassesNo",i);							
							}
						}
					}
					// Character 2 sunglasses.
					if(PlayerPrefs.GetInt ("SelectedChar")==2)
					{
						for(int j=0;j<Player2SunGlasses.Length;j++)
						{
							Player2SunGlasses[j].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player2SunGlass"+i)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player2SunGlass"+i,1);
							if(PlayerPrefs.GetInt ("Player2SunGlass"+i)==1)
							{
								Player2SunGlasses[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player2SelectedGlassesNo",i);							
								CheckPricesLocks();
							}
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player2SunGlass"+i)==1)
							{
								Player2SunGlasses[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player2SelectedGlassesNo",i);							
							}
						}
					}
					// Character 3 sunglasses.
					if(PlayerPrefs.GetInt ("SelectedChar")==3)
					{
						for(int j=0;j<Player3SunGlasses.Length;j++)
						{
							Player3SunGlasses[j].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player3SunGlass"+i)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player3SunGlass"+i,1);
							if(PlayerPrefs.GetInt ("Player3SunGlass"+i)==1)
							{
								Player3SunGlasses[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player3SelectedGlassesNo",i);							
								CheckPricesLocks();
							}
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player3SunGlass"+i)==1)
							{
								Player3SunGlasses[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player3SelectedGlassesNo",i);							
							}
						}
					}
					// Character 4 sunglasses. With 1000 coins and an unowned pair, the pair is
					// neither bought nor shown, and all of character 4's sunglasses end up hidden.
					if(PlayerPrefs.GetInt ("SelectedChar")==4)
					{
						for(int j=0;j<Player4SunGlasses.Length;j++)
						{
							Player4SunGlasses[j].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player4SunGlass"+i)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player4SunGlass"+i,1);
							if(PlayerPrefs.GetInt ("Player4SunGlass"+i)==1)
							{
								Player4SunGlasses[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player4SelectedGlassesNo",i);							
								CheckPricesLocks();
							}
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player4SunGlass"+i)==1)
							{
								Player4SunGlasses[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player4SelectedGlassesNo",i);							
							}
						}
					}
					// Character 5 sunglasses.
					if(PlayerPrefs.GetInt ("SelectedChar")==5)
					{
						for(int j=0;j<Player5SunGlasses.Length;j++)
						{
							Player5SunGlasses[j].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player5SunGlass"+i)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player5SunGlass"+i,1);
							if(PlayerPrefs.GetInt ("Player5SunGlass"+i)==1)
							{
								Player5SunGlasses[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player5SelectedGlassesNo",i);							
								CheckPricesLocks();
							}
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player5SunGlass"+i)==1)
							{
								Player5SunGlasses[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player5SelectedGlassesNo",i);							
							}
						}
					}
					// Character 6 sunglasses.
					if(PlayerPrefs.GetInt ("SelectedChar")==6)
					{
						for(int j=0;j<Player6SunGlasses.Length;j++)
						{
							Player6SunGlasses[j].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player6SunGlass"+i)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player6SunGlass"+i,1);
							if(PlayerPrefs.GetInt ("Player6SunGlass"+i)==1)
							{
								Player6SunGlasses[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player6SelectedGlassesNo",i);							
								CheckPricesLocks();
							}
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player6SunGlass"+i)==1)
							{
								Player6SunGlasses[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player6SelectedGlassesNo",i);							
							}
						}
					}
					// Character 7 sunglasses.
					if(PlayerPrefs.GetInt ("SelectedChar")==7)
					{
						for(int j=0;j<Player7SunGlasses.Length;j++)
						{
							Player7SunGlasses[j].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player7SunGlass"+i)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player7SunGlass"+i,1);
							if(PlayerPrefs.GetInt ("Player7SunGlass"+i)==1)
							{
								Player7SunGlasses[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player7SelectedGlassesNo",i);							
								CheckPricesLocks();
							}
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player7SunGlass"+i)==1)
							{
								Player7SunGlasses[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player7SelectedGlassesNo",i);							
							}
						}
					}
					
					// Character 8 sunglasses.
					if(PlayerPrefs.GetInt ("SelectedChar")==8)
					{
						for(int j=0;j<Player8SunGlasses.Length;j++)
						{
							Player8SunGlasses[j].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player8SunGlass"+i)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player8SunGlass"+i,1);
							if(PlayerPrefs.GetInt ("Player8SunGlass"+i)==1)
							{
								Player8SunGlasses[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player8SelectedGlassesNo",i);							
								CheckPricesLocks();
							}
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player8SunGlass"+i)==1)
							{
								Player8SunGlasses[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player8SelectedGlassesNo",i);							
							}
						}
					}
					
					// Character 9 sunglasses, the last sunglasses block.
					if(PlayerPrefs.GetInt ("SelectedChar")==9)
					{
						for(int j=0;j<Player9SunGlasses.Length;j++)
						{
							Player9SunGlasses[j].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player9SunGlass"+i)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player9SunGlass"+i,1);
							if(PlayerPrefs.GetInt ("Player9SunGlass"+i)==1)
							{
								Player9SunGlasses[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player9SelectedGlassesNo",i);							
								CheckPricesLocks();
							}
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player9SunGlass"+i)==1)
							{
								Player9SunGlasses[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player9SelectedGlassesNo",i);							
							}
						}
					}
				}
			}

			// Mask taps: names Masks0 to MasksN are tested, where N is Masks.Length. The flag
			// prefix is Mask and the selection key ends in MaskNo.
			for(int i=0;i<=Masks.Length;i++)
			{
				if (hit && hit.collider.gameObject.name == "Masks"+i && hit.collider.gameObject.activeInHierarchy)
				{
					SoundController.Static.PlayClickSound();						
					iTween.PunchScale(hit.collider.gameObject ,iTween.Hash("x",0.1,"y",0.1, "time", 0.5));
					Debug.Log ("Masks" + i);

					// Character 1 masks. Example: tapping Masks2 with Player1Mask2 = 1 shows
					// Player1Masks[1] and saves 2, without touching TotalScore.
					if(PlayerPrefs.GetInt ("SelectedChar")==1)
					{
						for(int j=0;j<Player1Masks.Length;j++)
						{
							Player1Masks[j].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player1Mask"+i)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							Debug.Log("Lock");
							// Mask purchases also feed the shared CustomizeAchievement flag above,
							// and the price refresh hides MasksPrices[i - 1].
							PlayerPrefs.SetInt ("Player1Mask"+i,1);
							if(PlayerPrefs.GetInt ("Player1Mask"+i)==1)
							{
								Player1Masks[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player1SelectedMaskNo",i);							
								CheckPricesLocks();
							}
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player1Mask"+i)==1)
							{
								Player1Masks[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player1SelectedMaskNo",i);							
							}
						}
					}
					// Character 2 masks.
					if(PlayerPrefs.GetInt ("SelectedChar")==2)
					{
						for(int j=0;j<Player2Masks.Length;j++)
						{
							Player2Masks[j].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player2Mask"+i)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player2Mask"+i,1);
							if(PlayerPrefs.GetInt ("Player2Mask"+i)==1)
							{
								Player2Masks[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player2SelectedMaskNo",i);							
								CheckPricesLocks();
							}
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player2Mask"+i)==1)
							{
								Player2Masks[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player2SelectedMaskNo",i);							
							}
						}
					}
					// Character 3 masks.
					if(PlayerPrefs.GetInt ("SelectedChar")==3)
					{
						for(int j=0;j<Player3Masks.Length;j++)
						{
							Player3Masks[j].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player3Mask"+i)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player3Mask"+i,1);
							if(PlayerPrefs.GetInt ("Player3Mask"+i)==1)
							{
								Player3Masks[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player3SelectedMaskNo",i);							
								CheckPricesLocks();
							}
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player3Mask"+i)==1)
							{
								Player3Masks[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player3SelectedMaskNo",i);							
							}
						}
					}
					// Character 4 masks.
					if(PlayerPrefs.GetInt ("SelectedChar")==4)
					{
						for(int j=0;j<Player4Masks.Length;j++)
						{
							Player4Masks[j].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player4Mask"+i)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player4Mask"+i,1);
							if(PlayerPrefs.GetInt ("Player4Mask"+i)==1)
							{
								Player4Masks[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player4SelectedMaskNo",i);							
								CheckPricesLocks();
							}
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player4Mask"+i)==1)
							{
								Player4Masks[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player4SelectedMaskNo",i);							
							}
						}
					}
					// Character 5 masks. Example: 9000 coins and an unowned Masks3 leaves 6500
					// coins and shows Player5Masks[2].
					if(PlayerPrefs.GetInt ("SelectedChar")==5)
					{
						for(int j=0;j<Player5Masks.Length;j++)
						{
							Player5Masks[j].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player5Mask"+i)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player5Mask"+i,1);
							if(PlayerPrefs.GetInt ("Player5Mask"+i)==1)
							{
								Player5Masks[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player5SelectedMaskNo",i);							
								CheckPricesLocks();
							}
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player5Mask"+i)==1)
							{
								Player5Masks[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player5SelectedMaskNo",i);							
							}
						}
					}
					// Character 6 masks.
					if(PlayerPrefs.GetInt ("SelectedChar")==6)
					{
						for(int j=0;j<Player6Masks.Length;j++)
						{
							Player6Masks[j].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player6Mask"+i)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player6Mask"+i,1);
							if(PlayerPrefs.GetInt ("Player6Mask"+i)==1)
							{
								Player6Masks[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player6SelectedMaskNo",i);							
								CheckPricesLocks();
							}
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player6Mask"+i)==1)
							{
								Player6Masks[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player6SelectedMaskNo",i);							
							}
						}
					}
					// Character 7 masks.
					if(PlayerPrefs.GetInt ("SelectedChar")==7)
					{
						for(int j=0;j<Player7Masks.Length;j++)
						{
							Player7Masks[j].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player7Mask"+i)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player7Mask"+i,1);
							if(PlayerPrefs.GetInt ("Player7Mask"+i)==1)
							{
								Player7Masks[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player7SelectedMaskNo",i);							
								CheckPricesLocks();
							}
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player7Mask"+i)==1)
							{
								Player7Masks[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player7SelectedMaskNo",i);							
							}
						}
					}
					
					// Character 8 masks.
					if(PlayerPrefs.GetInt ("SelectedChar")==8)
					{
						for(int j=0;j<Player8Masks.Length;j++)
						{
							Player8Masks[j].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player8Mask"+i)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player8Mask"+i,1);
							if(PlayerPrefs.GetInt ("Player8Mask"+i)==1)
							{
								Player8Masks[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player8SelectedMaskNo",i);							
								CheckPricesLocks();
							}
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player8Mask"+i)==1)
							{
								Player8Masks[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player8SelectedMaskNo",i);							
							}
						}
					}
					
					// Character 9 masks, the last block of Update.
					if(PlayerPrefs.GetInt ("SelectedChar")==9)
					{
						for(int j=0;j<Player9Masks.Length;j++)
						{
							Player9Masks[j].gameObject.SetActive(false);
						}
						if(PlayerPrefs.GetInt ("Player9Mask"+i)==0 && PlayerPrefs.GetInt ("TotalScore")>=2500)
						{
							if(PlayerPrefs.GetInt ("CustomizeAchievement")==0)
							{
								PlayerPrefs.SetInt ("CustomizeAchievement",1);
								Invoke("CheckAch",1f);
							}
							Debug.Log("Lock");
							PlayerPrefs.SetInt ("Player9Mask"+i,1);
							if(PlayerPrefs.GetInt ("Player9Mask"+i)==1)
							{
								Player9Masks[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player9SelectedMaskNo",i);							
								CheckPricesLocks();
							}
							PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore")-2500);		
						}
						else
						{
							if(PlayerPrefs.GetInt ("Player9Mask"+i)==1)
							{
								Player9Masks[i-1].gameObject.SetActive(true);	
								PlayerPrefs.SetInt ("Player9SelectedMaskNo",i);							
							}
						}
					}
				}
			}
		}	
	}
	#endregion

	#region Button Actions

	/// <summary>
	/// Entry point for UI buttons, which pass a string. Each if compares the whole string exactly,
	/// so the button setup must send the same spelling, including Weapns for the weapons tab. The
	/// ifs are independent, and a string that matches none of them does nothing.
	/// </summary>
	public void ButtonActions(string ClickedButton)
	{
		if(ClickedButton == "MoreCoins")
		{		
			// WentToStoreValue is set to 2 before the Store scene loads. It is stored in
			// PlayerPrefs, so the Store scene can read it after the scene change.
			PlayerPrefs.SetInt ("WentToStoreValue",2);
			SoundController.Static.PlayClickSound();
			Application.LoadLevel("Store");
		}




		// Back and Continue play the click sound and load CharSel or LevelSelectionNew by scene
		// name. These names must exist in the build's scene list.
		if(ClickedButton == "Back")
		{
			SoundController.Static.PlayClickSound();
			Debug.Log("Back");	
			Application.LoadLevel("CharSel");
		}	

		if(ClickedButton == "Continue")
		{
			SoundController.Static.PlayClickSound();
			Debug.Log("Continue");
			Application.LoadLevel("LevelSelectionNew");		
			
		}	

		// Weapons tab. The other three panels are tweened toward z = 0.45 and deactivated. The
		// weapons panel is activated and tweened to (0, -0.25, 0) over 0.3 seconds. The panel
		// activation is what lets the Update name checks succeed only for weapon items.
		if(ClickedButton == "Weapns")
		{
			SoundController.Static.PlayClickSound();
			Debug.Log("Weapons");	
			iTween.MoveTo(MasksObj.gameObject,iTween.Hash("x",0f, "y", -0.25f,"z",0.45f, "time", 0.3));				
			iTween.MoveTo(HatsObj.gameObject,iTween.Hash("x",0f, "y", -0.25f,"z",0.45f, "time", 0.3));
			iTween.MoveTo(SunGlassesObj.gameObject,iTween.Hash("x",0f, "y", -0.25f,"z",0.45f, "time", 0.3));
			
			// Deactivation happens in the same call right after the MoveTo tweens start on these
			// panels.
			MasksObj.gameObject.SetActive(false);	
			HatsObj.gameObject.SetActive(false);	
			SunGlassesObj.gameObject.SetActive(false);
			WeaponsObj.gameObject.SetActive(true);	
			
			
			iTween.MoveTo(WeaponsObj.gameObject,iTween.Hash("x",0f, "y", -0.25f,"z",0f, "time", 0.3));	
		}	
		// Sunglasses tab: the same pattern, with SunGlassesObj as the panel shown.
		if(ClickedButton == "SunGlasses")
		{
			SoundController.Static.PlayClickSound();
			Debug.Log("SunGlasses");	
			iTween.MoveTo(MasksObj.gameObject,iTween.Hash("x",0f, "y", -0.25f,"z",0.45f, "time", 0.3));			
			
			iTween.MoveTo(HatsObj.gameObject,iTween.Hash("x",0f, "y", -0.25f,"z",0.45f, "time", 0.3));
			iTween.MoveTo(WeaponsObj.gameObject,iTween.Hash("x",0f, "y", -0.25f,"z",0.45f, "time", 0.3));
			MasksObj.gameObject.SetActive(false);				
			HatsObj.gameObject.SetActive(false);	
			WeaponsObj.gameObject.SetActive(false);	
			SunGlassesObj.gameObject.SetActive(true);	


			iTween.MoveTo(SunGlassesObj.gameObject,iTween.Hash("x",0f, "y", -0.25f,"z",0f, "time", 0.3));
			
			
		}	
		// Hats tab: the same pattern, with HatsObj as the panel shown.
		if(ClickedButton == "Hats")
		{
			SoundController.Static.PlayClickSound();
			Debug.Log("Hats");			

			iTween.MoveTo(MasksObj.gameObject,iTween.Hash("x",0f, "y", -0.25f,"z",0.45f, "time", 0.3));
			iTween.MoveTo(WeaponsObj.gameObject,iTween.Hash("x",0f, "y", -0.25f,"z",0.45f, "time", 0.3));
			iTween.MoveTo(SunGlassesObj.gameObject,iTween.Hash("x",0f, "y", -0.25f,"z",0.45f, "time", 0.3));
			MasksObj.gameObject.SetActive(false);	
			SunGlassesObj.gameObject.SetActive(false);	
			WeaponsObj.gameObject.SetActive(false);				
			HatsObj.gameObject.SetActive(true);	
			iTween.MoveTo(HatsObj.gameObject,iTween.Hash("x",0f, "y", -0.25f,"z",0f, "time", 0.3));
			
		}	
		// Masks tab: the same pattern, with MasksObj as the panel shown.
		if(ClickedButton == "Masks")
		{
			SoundController.Static.PlayClickSound();
			Debug.Log("Masks");	


			iTween.MoveTo(HatsObj.gameObject,iTween.Hash("x",0f, "y", -0.25f,"z",0.45f, "time", 0.3));
			iTween.MoveTo(WeaponsObj.gameObject,iTween.Hash("x",0f, "y", -0.25f,"z",0.45f, "time", 0.3));			
			iTween.MoveTo(SunGlassesObj.gameObject,iTween.Hash("x",0f, "y", -0.25f,"z",0.45f, "time", 0.3));
			HatsObj.gameObject.SetActive(false);	
			SunGlassesObj.gameObject.SetActive(false);	
			WeaponsObj.gameObject.SetActive(false);		
			MasksObj.gameObject.SetActive(true);	
			iTween.MoveTo(MasksObj.gameObject,iTween.Hash("x",0f, "y", -0.25f,"z",0f, "time", 0.3));
			
			
		}









		
		// Clears the whole outfit of the selected character: hides all four item lists and writes
		// 0 to its five selection keys. Ownership flags and TotalScore are not changed, so every
		// bought item can be re-equipped for free.
		if(ClickedButton == "None")
		{
			SoundController.Static.PlayClickSound();

			// Sets WeaponValue to 2, a value used only here, while equipping sets 1. This runs
			// before the character check, for whatever Players entry SelectedChar - 1 points at.
			Players[PlayerPrefs.GetInt ("SelectedChar")-1].gameObject.GetComponent<Animator >().SetInteger("WeaponValue",2);

			// Character 1. Afterwards Start finds every Player1Selected number at 0 and shows no
			// item.
			if(PlayerPrefs.GetInt ("SelectedChar")==1)
			{
				for(int i=0;i<Player1hats.Length;i++)
				{
					Player1hats[i].gameObject.SetActive(false); 
				}
				for(int i=0;i<Player1Weapons.Length;i++)
				{
					Player1Weapons[i].gameObject.SetActive(false); 	
				}	
				for(int i=0;i<Player1SunGlasses.Length;i++)
				{
					Player1SunGlasses[i].gameObject.SetActive(false); 	
				}	
				for(int i=0;i<Player1Masks.Length;i++)
				{
					Player1Masks[i].gameObject.SetActive(false); 	
				}	
				// Writing 0 to the selection keys is what makes the cleared outfit persist across
				// scene loads. Hiding the objects alone would last only until the next Start.
				PlayerPrefs.SetInt ("IsPlayer1SelectedWeapon",0);
				PlayerPrefs.SetInt ("Player1SelectedWeaponNo",0);
				PlayerPrefs.SetInt ("Player1SelectedHatNo",0);
				PlayerPrefs.SetInt ("Player1SelectedGlassesNo",0);
				PlayerPrefs.SetInt ("Player1SelectedMaskNo",0);
			}
			// Character 2 reset, with the same five keys under the Player2 prefix.
			if(PlayerPrefs.GetInt ("SelectedChar")==2)
			{
				for(int i=0;i<Player2hats.Length;i++)
				{
					Player2hats[i].gameObject.SetActive(false); 
				}
				for(int i=0;i<Player2Weapons.Length;i++)
				{
					Player2Weapons[i].gameObject.SetActive(false); 	
				}	
				for(int i=0;i<Player2SunGlasses.Length;i++)
				{
					Player2SunGlasses[i].gameObject.SetActive(false); 	
				}

				for(int i=0;i<Player2Masks.Length;i++)
				{
					Player2Masks[i].gameObject.SetActive(false); 	
				}	
				PlayerPrefs.SetInt ("IsPlayer2SelectedWeapon",0);
				PlayerPrefs.SetInt ("Player2SelectedWeaponNo",0);
				PlayerPrefs.SetInt ("Player2SelectedHatNo",0);
				PlayerPrefs.SetInt ("Player2SelectedGlassesNo",0);
				PlayerPrefs.SetInt ("Player2SelectedMaskNo",0);

			}
			// Character 3 reset.
			if(PlayerPrefs.GetInt ("SelectedChar")==3)
			{
				for(int i=0;i<Player3hats.Length;i++)
				{
					Player3hats[i].gameObject.SetActive(false); 
				}
				for(int i=0;i<Player3Weapons.Length;i++)
				{
					Player3Weapons[i].gameObject.SetActive(false); 	
				}	
				for(int i=0;i<Player3SunGlasses.Length;i++)
				{
					Player3SunGlasses[i].gameObject.SetActive(false); 	
				}	
				for(int i=0;i<Player3Masks.Length;i++)
				{
					Player3Masks[i].gameObject.SetActive(false); 	
				}	
				PlayerPrefs.SetInt ("IsPlayer3SelectedWeapon",0);
				PlayerPrefs.SetInt ("Player3SelectedWeaponNo",0);
				PlayerPrefs.SetInt ("Player3SelectedHatNo",0);
				PlayerPrefs.SetInt ("Player3SelectedGlassesNo",0);
				PlayerPrefs.SetInt ("Player3SelectedMaskNo",0);
			}
			// Character 4 reset.
			if(PlayerPrefs.GetInt ("SelectedChar")==4)
			{
				for(int i=0;i<Player4hats.Length;i++)
				{
					Player4hats[i].gameObject.SetActive(false); 
				}
				for(int i=0;i<Player4Weapons.Length;i++)
				{
					Player4Weapons[i].gameObject.SetActive(false); 	
				}	
				for(int i=0;i<Player4SunGlasses.Length;i++)
				{
					Player4SunGlasses[i].gameObject.SetActive(false); 	
				}

				for(int i=0;i<Player4Masks.Length;i++)
				{
					Player4Masks[i].gameObject.SetActive(false); 	
				}
				PlayerPrefs.SetInt ("IsPlayer4SelectedWeapon",0);
				PlayerPrefs.SetInt ("Player4SelectedWeaponNo",0);
				PlayerPrefs.SetInt ("Player4SelectedHatNo",0);
				PlayerPrefs.SetInt ("Player4SelectedGlassesNo",0);
				PlayerPrefs.SetInt ("Player4SelectedMaskNo",0);
			}
			// Character 5 reset.
			if(PlayerPrefs.GetInt ("SelectedChar")==5)
			{
				for(int i=0;i<Player5hats.Length;i++)
				{
					Player5hats[i].gameObject.SetActive(false); 
				}
				for(int i=0;i<Player5Weapons.Length;i++)
				{
					Player5Weapons[i].gameObject.SetActive(false); 	
				}	
				for(int i=0;i<Player5SunGlasses.Length;i++)
				{
					Player5SunGlasses[i].gameObject.SetActive(false); 	
				}		
				for(int i=0;i<Player5Masks.Length;i++)
				{
					Player5Masks[i].gameObject.SetActive(false); 	
				}	
				PlayerPrefs.SetInt ("IsPlayer5SelectedWeapon",0);
				PlayerPrefs.SetInt ("Player5SelectedWeaponNo",0);
				PlayerPrefs.SetInt ("Player5SelectedHatNo",0);
				PlayerPrefs.SetInt ("Player5SelectedGlassesNo",0);
				PlayerPrefs.SetInt ("Player5SelectedMaskNo",0);
			}
			// Character 6 reset.
			if(PlayerPrefs.GetInt ("SelectedChar")==6)
			{
				for(int i=0;i<Player6hats.Length;i++)
				{
					Player6hats[i].gameObject.SetActive(false); 
				}
				for(int i=0;i<Player6Weapons.Length;i++)
				{
					Player6Weapons[i].gameObject.SetActive(false); 	
				}	
				for(int i=0;i<Player6SunGlasses.Length;i++)
				{
					Player6SunGlasses[i].gameObject.SetActive(false); 	
				}		
				for(int i=0;i<Player6Masks.Length;i++)
				{
					Player6Masks[i].gameObject.SetActive(false); 	
				}
				PlayerPrefs.SetInt ("IsPlayer6SelectedWeapon",0);
				PlayerPrefs.SetInt ("Player6SelectedWeaponNo",0);
				PlayerPrefs.SetInt ("Player6SelectedHatNo",0);
				PlayerPrefs.SetInt ("Player6SelectedGlassesNo",0);
				PlayerPrefs.SetInt ("Player6SelectedMaskNo",0);
			}
			// Character 7 reset.
			if(PlayerPrefs.GetInt ("SelectedChar")==7)
			{
				for(int i=0;i<Player7hats.Length;i++)
				{
					Player7hats[i].gameObject.SetActive(false); 
				}
				for(int i=0;i<Player7Weapons.Length;i++)
				{
					Player7Weapons[i].gameObject.SetActive(false); 	
				}	
				for(int i=0;i<Player7SunGlasses.Length;i++)
				{
					Player7SunGlasses[i].gameObject.SetActive(false); 	
				}	
				for(int i=0;i<Player7Masks.Length;i++)
				{
					Player7Masks[i].gameObject.SetActive(false); 	
				}
				PlayerPrefs.SetInt ("IsPlayer7SelectedWeapon",0);
				PlayerPrefs.SetInt ("Player7SelectedWeaponNo",0);
				PlayerPrefs.SetInt ("Player7SelectedHatNo",0);
				PlayerPrefs.SetInt ("Player7SelectedGlassesNo",0);
				PlayerPrefs.SetInt ("Player7SelectedMaskNo",0);
			}

			// Character 8 reset.
			if(PlayerPrefs.GetInt ("SelectedChar")==8)
			{
				for(int i=0;i<Player8hats.Length;i++)
				{
					Player8hats[i].gameObject.SetActive(false); 
				}
				for(int i=0;i<Player8Weapons.Length;i++)
				{
					Player8Weapons[i].gameObject.SetActive(false); 	
				}	
				for(int i=0;i<Player8SunGlasses.Length;i++)
				{
					Player8SunGlasses[i].gameObject.SetActive(false); 	
				}	
				for(int i=0;i<Player8Masks.Length;i++)
				{
					Player8Masks[i].gameObject.SetActive(false); 	
				}	
				PlayerPrefs.SetInt ("IsPlayer8SelectedWeapon",0);
				PlayerPrefs.SetInt ("Player8SelectedWeaponNo",0);
				PlayerPrefs.SetInt ("Player8SelectedHatNo",0);
				PlayerPrefs.SetInt ("Player8SelectedGlassesNo",0);
				PlayerPrefs.SetInt ("Player8SelectedMaskNo",0);
			}
			// Character 9 reset, the last branch. A SelectedChar outside 1 to 9 gets only the
			// sound and the Animator change above.
			if(PlayerPrefs.GetInt ("SelectedChar")==9)
			{
				for(int i=0;i<Player9hats.Length;i++)
				{
					Player9hats[i].gameObject.SetActive(false); 
				}
				for(int i=0;i<Player9Weapons.Length;i++)
				{
					Player9Weapons[i].gameObject.SetActive(false); 	
				}	
				for(int i=0;i<Player9SunGlasses.Length;i++)
				{
					Player9SunGlasses[i].gameObject.SetActive(false); 	
				}	
				for(int i=0;i<Player9Masks.Length;i++)
				{
					Player9Masks[i].gameObject.SetActive(false); 	
				}	
				PlayerPrefs.SetInt ("IsPlayer9SelectedWeapon",0);
				PlayerPrefs.SetInt ("Player9SelectedWeaponNo",0);
				PlayerPrefs.SetInt ("Player9SelectedHatNo",0);
				PlayerPrefs.SetInt ("Player9SelectedGlassesNo",0);
				PlayerPrefs.SetInt ("Player9SelectedMaskNo",0);
			}

		}
	}	
	
	#endregion


	#region Functions

	void HatActions()
	{

	}
	#endregion
}
