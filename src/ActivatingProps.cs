/*
 * Turns on the cosmetic props saved for the selected character when the scene starts. It reads
 * SelectedChar from PlayerPrefs and, for that character only, reads four slot numbers (weapon,
 * hat, glasses, mask) stored under keys prefixed with PlayerN. A slot number n greater than zero
 * enables element n-1 of the matching array; zero, which GetInt returns for a missing key, leaves
 * the slot empty. The nine character branches differ only in the key prefix. Props are only
 * switched on here, never off.
 */
using UnityEngine;

public class ActivatingProps : MonoBehaviour
{
    /// <summary>
    /// Slot numbers are one-based while this array is zero-based, so it needs at least as many
    /// entries as the highest weapon number any character can save; a larger number throws
    /// IndexOutOfRangeException.
    /// </summary>
    public GameObject[] Weapons;
    /// <summary>
    /// Indexed the same way by each character's hat number.
    /// </summary>
    public GameObject[] Hats;
    /// <summary>
    /// Indexed by each character's glasses number minus one.
    /// </summary>
    public GameObject[] SunGlasses;
    /// <summary>
    /// Indexed by each character's mask number minus one.
    /// </summary>
    public GameObject[] Masks;
    // Start is called before the first frame update
    void Start()
    {
        // Logs the SelectedWeaponNo key, which the branches below do not read; they use the
        // per-character weapon keys.
        Debug.Log(PlayerPrefs.GetInt("SelectedWeaponNo"));
        // SelectedChar is read again for each comparison; only one branch can match, and a value
        // of 0 or outside 1 to 9 matches none, so no props appear.
        if (PlayerPrefs.GetInt("SelectedChar") == 1)
        {
            // Zero or negative means no weapon chosen, which also keeps an empty slot from
            // indexing -1.
            if (PlayerPrefs.GetInt("Player1SelectedWeaponNo") > 0)
            {
                // Example: Player1SelectedWeaponNo = 3 enables Weapons[2].
                Weapons[PlayerPrefs.GetInt("Player1SelectedWeaponNo") - 1].gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Player1SelectedHatNo") > 0)
            {
                // The hat, glasses and mask slots are independent, so any combination of the four
                // can be active together.
                Hats[PlayerPrefs.GetInt("Player1SelectedHatNo") - 1].gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Player1SelectedGlassesNo") > 0)
            {
                // Example: a stored glasses number of 1 enables SunGlasses[0], the first entry.
                SunGlasses[PlayerPrefs.GetInt("Player1SelectedGlassesNo") - 1].gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Player1SelectedMaskNo") > 0)
            {
                Masks[PlayerPrefs.GetInt("Player1SelectedMaskNo") - 1].gameObject.SetActive(true);
            }
        }
        // Character 2 uses the Player2 keys; the arrays are shared, so every character draws from
        // the same prop lists.
        if (PlayerPrefs.GetInt("SelectedChar") == 2)
        {
            if (PlayerPrefs.GetInt("Player2SelectedWeaponNo") > 0)
            {
                Weapons[PlayerPrefs.GetInt("Player2SelectedWeaponNo") - 1].gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Player2SelectedHatNo") > 0)
            {
                Hats[PlayerPrefs.GetInt("Player2SelectedHatNo") - 1].gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Player2SelectedGlassesNo") > 0)
            {
                SunGlasses[PlayerPrefs.GetInt("Player2SelectedGlassesNo") - 1].gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Player2SelectedMaskNo") > 0)
            {
                Masks[PlayerPrefs.GetInt("Player2SelectedMaskNo") - 1].gameObject.SetActive(true);
            }
        }
        // Character 3: same checks with the Player3 prefix.
        if (PlayerPrefs.GetInt("SelectedChar") == 3)
        {
            if (PlayerPrefs.GetInt("Player3SelectedWeaponNo") > 0)
            {
                Weapons[PlayerPrefs.GetInt("Player3SelectedWeaponNo") - 1].gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Player3SelectedHatNo") > 0)
            {
                Hats[PlayerPrefs.GetInt("Player3SelectedHatNo") - 1].gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Player3SelectedGlassesNo") > 0)
            {
                SunGlasses[PlayerPrefs.GetInt("Player3SelectedGlassesNo") - 1].gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Player3SelectedMaskNo") > 0)
            {
                Masks[PlayerPrefs.GetInt("Player3SelectedMaskNo") - 1].gameObject.SetActive(true);
            }
        }
        // Character 4: same four checks; a missing key reads as 0 and skips that slot.
        if (PlayerPrefs.GetInt("SelectedChar") == 4)
        {
            if (PlayerPrefs.GetInt("Player4SelectedWeaponNo") > 0)
            {
                // Example: Player4SelectedWeaponNo = 1 enables Weapons[0].
                Weapons[PlayerPrefs.GetInt("Player4SelectedWeaponNo") - 1].gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Player4SelectedHatNo") > 0)
            {
                Hats[PlayerPrefs.GetInt("Player4SelectedHatNo") - 1].gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Player4SelectedGlassesNo") > 0)
            {
                SunGlasses[PlayerPrefs.GetInt("Player4SelectedGlassesNo") - 1].gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Player4SelectedMaskNo") > 0)
            {
                Masks[PlayerPrefs.GetInt("Player4SelectedMaskNo") - 1].gameObject.SetActive(true);
            }
        }
        // Character 5 reads the Player5 keys into the same arrays.
        if (PlayerPrefs.GetInt("SelectedChar") == 5)
        {
            if (PlayerPrefs.GetInt("Player5SelectedWeaponNo") > 0)
            {
                Weapons[PlayerPrefs.GetInt("Player5SelectedWeaponNo") - 1].gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Player5SelectedHatNo") > 0)
            {
                Hats[PlayerPrefs.GetInt("Player5SelectedHatNo") - 1].gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Player5SelectedGlassesNo") > 0)
            {
                SunGlasses[PlayerPrefs.GetInt("Player5SelectedGlassesNo") - 1].gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Player5SelectedMaskNo") > 0)
            {
                Masks[PlayerPrefs.GetInt("Player5SelectedMaskNo") - 1].gameObject.SetActive(true);
            }
        }
        // Character 6 follows the same one-based to zero-based mapping, e.g. a hat number of 2
        // enables Hats[1].
        if (PlayerPrefs.GetInt("SelectedChar") == 6)
        {
            if (PlayerPrefs.GetInt("Player6SelectedWeaponNo") > 0)
            {
                Weapons[PlayerPrefs.GetInt("Player6SelectedWeaponNo") - 1].gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Player6SelectedHatNo") > 0)
            {
                Hats[PlayerPrefs.GetInt("Player6SelectedHatNo") - 1].gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Player6SelectedGlassesNo") > 0)
            {
                SunGlasses[PlayerPrefs.GetInt("Player6SelectedGlassesNo") - 1].gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Player6SelectedMaskNo") > 0)
            {
                Masks[PlayerPrefs.GetInt("Player6SelectedMaskNo") - 1].gameObject.SetActive(true);
            }
        }
        // Character 7 uses the Player7 prefix.
        if (PlayerPrefs.GetInt("SelectedChar") == 7)
        {
            if (PlayerPrefs.GetInt("Player7SelectedWeaponNo") > 0)
            {
                Weapons[PlayerPrefs.GetInt("Player7SelectedWeaponNo") - 1].gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Player7SelectedHatNo") > 0)
            {
                Hats[PlayerPrefs.GetInt("Player7SelectedHatNo") - 1].gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Player7SelectedGlassesNo") > 0)
            {
                SunGlasses[PlayerPrefs.GetInt("Player7SelectedGlassesNo") - 1].gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Player7SelectedMaskNo") > 0)
            {
                Masks[PlayerPrefs.GetInt("Player7SelectedMaskNo") - 1].gameObject.SetActive(true);
            }
        }
        // Character 8 uses the Player8 prefix; each GetInt is repeated inside the index, so the
        // value is read twice per slot.
        if (PlayerPrefs.GetInt("SelectedChar") == 8)
        {
            if (PlayerPrefs.GetInt("Player8SelectedWeaponNo") > 0)
            {
                Weapons[PlayerPrefs.GetInt("Player8SelectedWeaponNo") - 1].gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Player8SelectedHatNo") > 0)
            {
                Hats[PlayerPrefs.GetInt("Player8SelectedHatNo") - 1].gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Player8SelectedGlassesNo") > 0)
            {
                SunGlasses[PlayerPrefs.GetInt("Player8SelectedGlassesNo") - 1].gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Player8SelectedMaskNo") > 0)
            {
                Masks[PlayerPrefs.GetInt("Player8SelectedMaskNo") - 1].gameObject.SetActive(true);
            }
        }
        // Character 9 is the last branch; any higher SelectedChar shows nothing.
        if (PlayerPrefs.GetInt("SelectedChar") == 9)
        {
            if (PlayerPrefs.GetInt("Player9SelectedWeaponNo") > 0)
            {
                Weapons[PlayerPrefs.GetInt("Player9SelectedWeaponNo") - 1].gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Player9SelectedHatNo") > 0)
            {
                Hats[PlayerPrefs.GetInt("Player9SelectedHatNo") - 1].gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Player9SelectedGlassesNo") > 0)
            {
                SunGlasses[PlayerPrefs.GetInt("Player9SelectedGlassesNo") - 1].gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Player9SelectedMaskNo") > 0)
            {
                // Like every slot, this throws if the stored number exceeds Masks.Length.
                Masks[PlayerPrefs.GetInt("Player9SelectedMaskNo") - 1].gameObject.SetActive(true);
            }
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
    
}
