/*
 * Builds a fixed catalogue of 236 item records and hands it out through static members, so every
 * caller shares one table and the same record objects. Dic fills the static dictionary on its
 * first call and returns that same dictionary on every later call. Lis and Tem both call Dic
 * before reading, so any of the three can be the first call. Tem joins its arguments with colons
 * and does one exact key lookup. Lis builds a colon-terminated prefix and collects every record
 * whose key, plus a colon, starts with it. Records are returned by reference, so a field edit
 * reaches every later lookup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// One record per catalogue entry, holding public fields and nothing else. A new instance starts
/// with null strings, false flags and zero cost until Dic assigns every field. The static members
/// below own the single shared table of these records.
/// </summary>
public class ScrollItemTemplate
{
	/// <summary>
	/// Dic copies this value into the dictionary key when it adds the record. Tem and Lis match
	/// that dictionary key, not this field, so changing the field on a stored record neither moves
	/// nor renames the entry.
	/// </summary>
	public string key;
	/// <summary>
	/// Group name. In this table it equals the leading word of the key (Brow for Brow_03, Dress for
	/// Dress_17), except for show001 to show010, whose Type is Particle. Lis and Tem never read
	/// this field, so any grouping by Type has to be done by the caller over the values of Dic.
	/// </summary>
	public string Type;
	/// <summary>
	/// True for the five groups that set IsPaintbrush (Eyeshadow, Eyeline, Blusher, Lipstick,
	/// Lipgloss) and for the ten Dance records. False for every other record in this table.
	/// </summary>
	public bool CanDrag;
	/// <summary>
	/// Set only on Eyeshadow, Eyeline, Blusher, Lipstick and Lipgloss records. Each of those also
	/// has CanDrag true and non-empty Offset and Collision text. For the entries built here, code
	/// that reads those two strings will find them filled whenever this flag is true.
	/// </summary>
	public bool IsPaintbrush;
	/// <summary>
	/// An asset name stored as plain text; this class never loads it. For every record that is not
	/// a paintbrush, it is the same string as IconDrag.
	/// </summary>
	public string Icon;
	/// <summary>
	/// Paintbrush records numbered 01 to 10 use the Icon name with an a appended, so
	/// Icon_lipstick_03 pairs with Icon_lipstick_03a. The _11 record of each paintbrush group pairs
	/// clean01 with clean02.
	/// </summary>
	public string IconDrag;
	/// <summary>
	/// Either empty or three numbers in the text form "(x, y, z)". Nothing in this class parses it,
	/// so a reader must handle both the empty string and decimal values such as -28.9 in Collision.
	/// Within one paintbrush group, records 01 to 10 share one value. The _11 records all use (10,
	/// -14, 0).
	/// </summary>
	public string Offset;
	/// <summary>
	/// Same text format as Offset. Per group: Eyeshadow (-41.5, 123, 0), Eyeline (-49, 117, 0),
	/// Blusher (-28.9, 117.5, 0), Lipstick (-42.6, 95.5, 0), Lipgloss (-34, 70, 0). Every _11
	/// record uses (-16, 19, 0).
	/// </summary>
	public string Collision;
	/// <summary>
	/// Takes three values in this table. MakeUp covers the 95 records from Brow_01 to Facepaint_10.
	/// OutFit covers Dress_01 to Crown_10 plus photo01 to photo05, 121 records in all. Dance covers
	/// Dance_01 to Dance_10 and show001 to show010.
	/// </summary>
	public string LockType;
	/// <summary>
	/// Starting lock state as built here. Most groups repeat a three-step cycle: locked with
	/// CanGetFree, locked without it, unlocked. The highest-numbered record of each group is locked
	/// without CanGetFree, apart from the _11 paintbrush records, which are unlocked.
	/// </summary>
	public bool IsLocked;
	/// <summary>
	/// True only on records whose IsLocked is also true; no unlocked record in this table sets it.
	/// </summary>
	public bool CanGetFree;
	/// <summary>
	/// Zero in all 236 records, so any cost logic reads 0 unless a caller writes a new value onto
	/// the shared record.
	/// </summary>
	public int Costed;
	/// <summary>
	/// Empty string in every record that Dic builds.
	/// </summary>
	public string LevelCondition;
	
	#region 模板类自定义方法实现
	/// <summary>
	/// The shared table, keyed by each record's key. It is static, so one copy serves the whole
	/// program. It starts empty, and only Dic adds to it. Dic returns this same object, so callers
	/// can read and change its contents directly.
	/// </summary>
	protected static Dictionary<string, ScrollItemTemplate> msData = new Dictionary<string, ScrollItemTemplate>();
	/// <summary>
	/// Returns every record whose key matches the arguments, joined as colon-terminated segments.
	/// Each argument is converted with ToString and followed by a colon. A record matches when its
	/// key plus a colon starts with that text. Example: Lis("Hair_12") builds "Hair_12:"; the
	/// trailing colon means "Hair_1" would never pick up Hair_12. With no arguments the prefix is
	/// empty, and all 236 records come back. A null argument throws when ToString is called on it.
	/// </summary>
	public static List<ScrollItemTemplate> Lis(params object[] keys)
    {
		// Makes sure the table is filled before the scan; on every call after the first, this only
		// checks the flag.
		Dic();
		// Accumulates the prefix. For the arguments "Dress" and 5 it ends as "Dress:5:", because
		// each argument's ToString text is used unchanged, so an int 5 becomes "5", not "05".
		string keystr = string.Empty;
		foreach(object key in keys)
		{
			keystr = keystr + key.ToString() + ":";
		}
		// A new list is built on every call, so callers may add to it or remove from it freely;
		// the records inside are still the shared instances.
		List<ScrollItemTemplate> result = new List<ScrollItemTemplate>();
		// Scans all 236 entries on each call. The result follows Dictionary enumeration order,
		// which the Dictionary contract does not promise to be insertion order.
		foreach(var element in msData)
		{
			// Appending a colon to the key turns an exact match into a prefix match: "Brow_03"
			// becomes "Brow_03:" and matches the prefix "Brow_03:". No key here contains a colon,
			// so one argument matches only its exact key, and Lis("Hair") returns an empty list.
			// Two or more arguments match nothing. StartsWith with a single string argument
			// compares using the current culture.
			if((element.Key.ToString()+":").StartsWith(keystr))
			{
				result.Add(element.Value);
			}
		}
		// An empty list, never null, when nothing matches.
		return result;
    }
    /// <summary>
    /// Guards the one-time fill in Dic. Once true it stays true, because nothing in this class
    /// resets it, so the table is built at most once per process.
    /// </summary>
    protected static bool msIsInit = false;
    /// <summary>
    /// Fills msData on first use and returns it. The first call adds 236 records in order, each
    /// through a fresh instance. Later calls return at once. The flag is set before the first Add,
    /// so an exception from a later Add would leave the flag set and the table holding only the
    /// earlier records, with no retry. Dictionary.Add throws on a repeated key, so every key
    /// written below must be unique.
    /// </summary>
    public static Dictionary<string, ScrollItemTemplate> Dic()
    {
        // Fast path for every call after the first. It returns the same dictionary, including any
        // changes callers have made to it.
        if(msIsInit) return msData;
        // Set before filling. Any call that reaches Dic while the adds below are still running
        // returns at once with the partly filled table, instead of adding the same keys again.
        msIsInit = true;
        // One local variable is reused for every record, but each block assigns a new instance
        // before setting fields. The dictionary therefore holds 236 distinct objects. Setting
        // fields again without the new would overwrite a record that is already stored.
        ScrollItemTemplate temp = new ScrollItemTemplate ();
		// Brow group, Brow_01 to Brow_10: not draggable, not a paintbrush, empty Offset and
		// Collision, identical Icon and IconDrag, LockType MakeUp. The first two records are
		// unlocked; from Brow_03 on the flags cycle through locked-and-free, locked-and-not-free,
		// unlocked.
		temp.key = "Brow_01";
		temp.Type = "Brow";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_brow_01";
		temp.IconDrag = "Icon_brow_01";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		// Uses Add rather than the indexer, so a repeated key throws ArgumentException instead of
		// silently replacing the earlier record. The key comes from the field set above.
		msData.Add(temp.key, temp);
		
		// Brow_02, the second unlocked Brow record in a row. Tem("Brow_02") returns it, and
		// Lis("Brow_02") returns a one-item list holding it.
		temp = new ScrollItemTemplate ();
		temp.key = "Brow_02";
		temp.Type = "Brow";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_brow_02";
		temp.IconDrag = "Icon_brow_02";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Brow_03 starts the three-step cycle: locked with CanGetFree set, the first such Brow
		// record.
		temp = new ScrollItemTemplate ();
		temp.key = "Brow_03";
		temp.Type = "Brow";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_brow_03";
		temp.IconDrag = "Icon_brow_03";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Brow_04, the second step of the cycle: locked with CanGetFree false. Costed stays 0
		// here, as in every record.
		temp = new ScrollItemTemplate ();
		temp.key = "Brow_04";
		temp.Type = "Brow";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_brow_04";
		temp.IconDrag = "Icon_brow_04";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Brow_05 closes the first cycle as an unlocked record.
		temp = new ScrollItemTemplate ();
		temp.key = "Brow_05";
		temp.Type = "Brow";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_brow_05";
		temp.IconDrag = "Icon_brow_05";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Brow_06 repeats the locked-and-free step, three records after Brow_03.
		temp = new ScrollItemTemplate ();
		temp.key = "Brow_06";
		temp.Type = "Brow";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_brow_06";
		temp.IconDrag = "Icon_brow_06";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Brow_07: locked and not free, the same state as Brow_04.
		temp = new ScrollItemTemplate ();
		temp.key = "Brow_07";
		temp.Type = "Brow";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_brow_07";
		temp.IconDrag = "Icon_brow_07";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Brow_08: unlocked, completing the second cycle. Brow ends up with four unlocked records:
		// 01, 02, 05 and 08.
		temp = new ScrollItemTemplate ();
		temp.key = "Brow_08";
		temp.Type = "Brow";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_brow_08";
		temp.IconDrag = "Icon_brow_08";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Brow_09: locked and free, the last of three such Brow records (03, 06, 09).
		temp = new ScrollItemTemplate ();
		temp.key = "Brow_09";
		temp.Type = "Brow";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_brow_09";
		temp.IconDrag = "Icon_brow_09";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Brow_10, the last Brow record: locked and not free, the third record in that state after
		// 04 and 07.
		temp = new ScrollItemTemplate ();
		temp.key = "Brow_10";
		temp.Type = "Brow";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_brow_10";
		temp.IconDrag = "Icon_brow_10";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyeshadow group, Eyeshadow_01 to Eyeshadow_11, the first paintbrush group: CanDrag and
		// IsPaintbrush are true, and Offset and Collision hold vector text. Unlike Brow, only the
		// first record is unlocked before the cycle starts at Eyeshadow_02.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyeshadow_01";
		temp.Type = "Eyeshadow";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_eyeshadow_01";
		temp.IconDrag = "Icon_eyeshadow_01a";
		// Offset is (0, 0, 0) here and on Eyeshadow_02 to _10; Eyeshadow_11 uses (10, -14, 0).
		temp.Offset = "(0, 0, 0)";
		temp.Collision = "(-41.5, 123, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyeshadow_02: locked with CanGetFree set. Like every Eyeshadow record up to _10, its
		// IconDrag is the Icon name plus a.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyeshadow_02";
		temp.Type = "Eyeshadow";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_eyeshadow_02";
		temp.IconDrag = "Icon_eyeshadow_02a";
		temp.Offset = "(0, 0, 0)";
		temp.Collision = "(-41.5, 123, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyeshadow_03: locked with CanGetFree false.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyeshadow_03";
		temp.Type = "Eyeshadow";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_eyeshadow_03";
		temp.IconDrag = "Icon_eyeshadow_03a";
		temp.Offset = "(0, 0, 0)";
		temp.Collision = "(-41.5, 123, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyeshadow_04: unlocked, ending the first cycle that began at _02.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyeshadow_04";
		temp.Type = "Eyeshadow";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_eyeshadow_04";
		temp.IconDrag = "Icon_eyeshadow_04a";
		temp.Offset = "(0, 0, 0)";
		temp.Collision = "(-41.5, 123, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyeshadow_05: locked and free, three steps after _02.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyeshadow_05";
		temp.Type = "Eyeshadow";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_eyeshadow_05";
		temp.IconDrag = "Icon_eyeshadow_05a";
		temp.Offset = "(0, 0, 0)";
		temp.Collision = "(-41.5, 123, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyeshadow_06: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyeshadow_06";
		temp.Type = "Eyeshadow";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_eyeshadow_06";
		temp.IconDrag = "Icon_eyeshadow_06a";
		temp.Offset = "(0, 0, 0)";
		temp.Collision = "(-41.5, 123, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyeshadow_07: unlocked. The group's unlocked records are 01, 04, 07 and 11.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyeshadow_07";
		temp.Type = "Eyeshadow";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_eyeshadow_07";
		temp.IconDrag = "Icon_eyeshadow_07a";
		temp.Offset = "(0, 0, 0)";
		temp.Collision = "(-41.5, 123, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyeshadow_08: locked and free, the last free one in this group after 02 and 05.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyeshadow_08";
		temp.Type = "Eyeshadow";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_eyeshadow_08";
		temp.IconDrag = "Icon_eyeshadow_08a";
		temp.Offset = "(0, 0, 0)";
		temp.Collision = "(-41.5, 123, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyeshadow_09: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyeshadow_09";
		temp.Type = "Eyeshadow";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_eyeshadow_09";
		temp.IconDrag = "Icon_eyeshadow_09a";
		temp.Offset = "(0, 0, 0)";
		temp.Collision = "(-41.5, 123, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyeshadow_10 breaks the cycle: where the pattern would give an unlocked record, it is
		// locked and not free. The group therefore has four such records: 03, 06, 09 and 10.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyeshadow_10";
		temp.Type = "Eyeshadow";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_eyeshadow_10";
		temp.IconDrag = "Icon_eyeshadow_10a";
		temp.Offset = "(0, 0, 0)";
		temp.Collision = "(-41.5, 123, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyeshadow_11 differs from the rest of its group: Icon clean01, IconDrag clean02, Offset
		// (10, -14, 0), Collision (-16, 19, 0), and unlocked. Eyeline_11, Blusher_11, Lipstick_11
		// and Lipgloss_11 repeat exactly these values.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyeshadow_11";
		temp.Type = "Eyeshadow";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "clean01";
		temp.IconDrag = "clean02";
		temp.Offset = "(10, -14, 0)";
		temp.Collision = "(-16, 19, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyelash group, Eyelash_01 to Eyelash_10: not draggable, not a paintbrush, empty vector
		// text, identical Icon and IconDrag. Its lock flags copy Brow: unlocked 01, 02, 05, 08;
		// locked and free 03, 06, 09; locked and not free 04, 07, 10.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyelash_01";
		temp.Type = "Eyelash";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_eyelash_01";
		temp.IconDrag = "Icon_eyelash_01";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyelash_02: unlocked, matching Brow_02.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyelash_02";
		temp.Type = "Eyelash";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_eyelash_02";
		temp.IconDrag = "Icon_eyelash_02";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyelash_03: locked with CanGetFree set.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyelash_03";
		temp.Type = "Eyelash";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_eyelash_03";
		temp.IconDrag = "Icon_eyelash_03";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyelash_04: locked with CanGetFree false.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyelash_04";
		temp.Type = "Eyelash";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_eyelash_04";
		temp.IconDrag = "Icon_eyelash_04";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyelash_05: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyelash_05";
		temp.Type = "Eyelash";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_eyelash_05";
		temp.IconDrag = "Icon_eyelash_05";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyelash_06: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyelash_06";
		temp.Type = "Eyelash";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_eyelash_06";
		temp.IconDrag = "Icon_eyelash_06";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyelash_07: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyelash_07";
		temp.Type = "Eyelash";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_eyelash_07";
		temp.IconDrag = "Icon_eyelash_07";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyelash_08: unlocked, the last unlocked Eyelash record.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyelash_08";
		temp.Type = "Eyelash";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_eyelash_08";
		temp.IconDrag = "Icon_eyelash_08";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyelash_09: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyelash_09";
		temp.Type = "Eyelash";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_eyelash_09";
		temp.IconDrag = "Icon_eyelash_09";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyelash_10: locked and not free, the last record of the group.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyelash_10";
		temp.Type = "Eyelash";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_eyelash_10";
		temp.IconDrag = "Icon_eyelash_10";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyes group, Eyes_01 to Eyes_10, built the same way as Eyelash, with Brow's lock pattern.
		// Lis("Eyes") matches none of these, because its prefix "Eyes:" is not a prefix of
		// "Eyes_01:". Reach a record through its full key instead.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyes_01";
		temp.Type = "Eyes";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_eyes_01";
		temp.IconDrag = "Icon_eyes_01";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyes_02: unlocked, the second in a row.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyes_02";
		temp.Type = "Eyes";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_eyes_02";
		temp.IconDrag = "Icon_eyes_02";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyes_03: locked with CanGetFree set.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyes_03";
		temp.Type = "Eyes";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_eyes_03";
		temp.IconDrag = "Icon_eyes_03";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyes_04: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyes_04";
		temp.Type = "Eyes";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_eyes_04";
		temp.IconDrag = "Icon_eyes_04";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyes_05: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyes_05";
		temp.Type = "Eyes";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_eyes_05";
		temp.IconDrag = "Icon_eyes_05";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyes_06: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyes_06";
		temp.Type = "Eyes";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_eyes_06";
		temp.IconDrag = "Icon_eyes_06";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyes_07: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyes_07";
		temp.Type = "Eyes";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_eyes_07";
		temp.IconDrag = "Icon_eyes_07";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyes_08: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyes_08";
		temp.Type = "Eyes";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_eyes_08";
		temp.IconDrag = "Icon_eyes_08";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyes_09: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyes_09";
		temp.Type = "Eyes";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_eyes_09";
		temp.IconDrag = "Icon_eyes_09";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyes_10: locked and not free, closing the group.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyes_10";
		temp.Type = "Eyes";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_eyes_10";
		temp.IconDrag = "Icon_eyes_10";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyeline group, Eyeline_01 to Eyeline_11: paintbrush records with Offset (0, 0, 0) and
		// Collision (-49, 117, 0) up to _10. Unlike the other paintbrush groups, its locks follow
		// Brow: unlocked 01, 02, 05, 08 and 11; locked and free 03, 06, 09; locked and not free
		// 04, 07, 10.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyeline_01";
		temp.Type = "Eyeline";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_eyeline_01";
		temp.IconDrag = "Icon_eyeline_01a";
		temp.Offset = "(0, 0, 0)";
		temp.Collision = "(-49, 117, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyeline_02: unlocked, the second in a row; IconDrag is the Icon name plus a.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyeline_02";
		temp.Type = "Eyeline";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_eyeline_02";
		temp.IconDrag = "Icon_eyeline_02a";
		temp.Offset = "(0, 0, 0)";
		temp.Collision = "(-49, 117, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyeline_03: locked with CanGetFree set.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyeline_03";
		temp.Type = "Eyeline";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_eyeline_03";
		temp.IconDrag = "Icon_eyeline_03a";
		temp.Offset = "(0, 0, 0)";
		temp.Collision = "(-49, 117, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyeline_04: locked with CanGetFree false.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyeline_04";
		temp.Type = "Eyeline";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_eyeline_04";
		temp.IconDrag = "Icon_eyeline_04a";
		temp.Offset = "(0, 0, 0)";
		temp.Collision = "(-49, 117, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyeline_05: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyeline_05";
		temp.Type = "Eyeline";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_eyeline_05";
		temp.IconDrag = "Icon_eyeline_05a";
		temp.Offset = "(0, 0, 0)";
		temp.Collision = "(-49, 117, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyeline_06: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyeline_06";
		temp.Type = "Eyeline";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_eyeline_06";
		temp.IconDrag = "Icon_eyeline_06a";
		temp.Offset = "(0, 0, 0)";
		temp.Collision = "(-49, 117, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyeline_07: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyeline_07";
		temp.Type = "Eyeline";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_eyeline_07";
		temp.IconDrag = "Icon_eyeline_07a";
		temp.Offset = "(0, 0, 0)";
		temp.Collision = "(-49, 117, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyeline_08: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyeline_08";
		temp.Type = "Eyeline";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_eyeline_08";
		temp.IconDrag = "Icon_eyeline_08a";
		temp.Offset = "(0, 0, 0)";
		temp.Collision = "(-49, 117, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyeline_09: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyeline_09";
		temp.Type = "Eyeline";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_eyeline_09";
		temp.IconDrag = "Icon_eyeline_09a";
		temp.Offset = "(0, 0, 0)";
		temp.Collision = "(-49, 117, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyeline_10: locked and not free, the last record using the group's own Offset and
		// Collision.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyeline_10";
		temp.Type = "Eyeline";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_eyeline_10";
		temp.IconDrag = "Icon_eyeline_10a";
		temp.Offset = "(0, 0, 0)";
		temp.Collision = "(-49, 117, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Eyeline_11 carries the shared clean01/clean02 icons, Offset (10, -14, 0) and Collision
		// (-16, 19, 0), and is unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Eyeline_11";
		temp.Type = "Eyeline";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "clean01";
		temp.IconDrag = "clean02";
		temp.Offset = "(10, -14, 0)";
		temp.Collision = "(-16, 19, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Blusher group, Blusher_01 to Blusher_11, paintbrush records. Offset is (16, -20, 0)
		// rather than the zero offset of Eyeshadow and Eyeline. Locks match Eyeshadow: unlocked
		// 01, 04, 07, 11; locked and free 02, 05, 08; locked and not free 03, 06, 09, 10.
		temp = new ScrollItemTemplate ();
		temp.key = "Blusher_01";
		temp.Type = "Blusher";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_blusher_01";
		temp.IconDrag = "Icon_blusher_01a";
		temp.Offset = "(16, -20, 0)";
		// Collision uses decimal parts, so any parser of this text must accept fractional numbers
		// as well as integers.
		temp.Collision = "(-28.9, 117.5, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Blusher_02: locked with CanGetFree set.
		temp = new ScrollItemTemplate ();
		temp.key = "Blusher_02";
		temp.Type = "Blusher";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_blusher_02";
		temp.IconDrag = "Icon_blusher_02a";
		temp.Offset = "(16, -20, 0)";
		temp.Collision = "(-28.9, 117.5, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Blusher_03: locked with CanGetFree false.
		temp = new ScrollItemTemplate ();
		temp.key = "Blusher_03";
		temp.Type = "Blusher";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_blusher_03";
		temp.IconDrag = "Icon_blusher_03a";
		temp.Offset = "(16, -20, 0)";
		temp.Collision = "(-28.9, 117.5, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Blusher_04: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Blusher_04";
		temp.Type = "Blusher";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_blusher_04";
		temp.IconDrag = "Icon_blusher_04a";
		temp.Offset = "(16, -20, 0)";
		temp.Collision = "(-28.9, 117.5, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Blusher_05: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Blusher_05";
		temp.Type = "Blusher";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_blusher_05";
		temp.IconDrag = "Icon_blusher_05a";
		temp.Offset = "(16, -20, 0)";
		temp.Collision = "(-28.9, 117.5, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Blusher_06: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Blusher_06";
		temp.Type = "Blusher";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_blusher_06";
		temp.IconDrag = "Icon_blusher_06a";
		temp.Offset = "(16, -20, 0)";
		temp.Collision = "(-28.9, 117.5, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Blusher_07: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Blusher_07";
		temp.Type = "Blusher";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_blusher_07";
		temp.IconDrag = "Icon_blusher_07a";
		temp.Offset = "(16, -20, 0)";
		temp.Collision = "(-28.9, 117.5, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Blusher_08: locked and free, the last free Blusher record.
		temp = new ScrollItemTemplate ();
		temp.key = "Blusher_08";
		temp.Type = "Blusher";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_blusher_08";
		temp.IconDrag = "Icon_blusher_08a";
		temp.Offset = "(16, -20, 0)";
		temp.Collision = "(-28.9, 117.5, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Blusher_09: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Blusher_09";
		temp.Type = "Blusher";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_blusher_09";
		temp.IconDrag = "Icon_blusher_09a";
		temp.Offset = "(16, -20, 0)";
		temp.Collision = "(-28.9, 117.5, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Blusher_10: also locked and not free, breaking the cycle in the same place as
		// Eyeshadow_10.
		temp = new ScrollItemTemplate ();
		temp.key = "Blusher_10";
		temp.Type = "Blusher";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_blusher_10";
		temp.IconDrag = "Icon_blusher_10a";
		temp.Offset = "(16, -20, 0)";
		temp.Collision = "(-28.9, 117.5, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Blusher_11: unlocked, with the same clean01/clean02 icons and vector text as the other
		// _11 records.
		temp = new ScrollItemTemplate ();
		temp.key = "Blusher_11";
		temp.Type = "Blusher";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "clean01";
		temp.IconDrag = "clean02";
		temp.Offset = "(10, -14, 0)";
		temp.Collision = "(-16, 19, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Lipstick group, Lipstick_01 to Lipstick_11, paintbrush records with Offset (0, -25, 0)
		// and Collision (-42.6, 95.5, 0) up to _10. Locks follow Blusher: unlocked 01, 04, 07, 11;
		// locked and free 02, 05, 08; locked and not free 03, 06, 09, 10.
		temp = new ScrollItemTemplate ();
		temp.key = "Lipstick_01";
		temp.Type = "Lipstick";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_lipstick_01";
		temp.IconDrag = "Icon_lipstick_01a";
		temp.Offset = "(0, -25, 0)";
		temp.Collision = "(-42.6, 95.5, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Lipstick_02: locked with CanGetFree set.
		temp = new ScrollItemTemplate ();
		temp.key = "Lipstick_02";
		temp.Type = "Lipstick";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_lipstick_02";
		temp.IconDrag = "Icon_lipstick_02a";
		temp.Offset = "(0, -25, 0)";
		temp.Collision = "(-42.6, 95.5, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Lipstick_03: locked with CanGetFree false.
		temp = new ScrollItemTemplate ();
		temp.key = "Lipstick_03";
		temp.Type = "Lipstick";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_lipstick_03";
		temp.IconDrag = "Icon_lipstick_03a";
		temp.Offset = "(0, -25, 0)";
		temp.Collision = "(-42.6, 95.5, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Lipstick_04: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Lipstick_04";
		temp.Type = "Lipstick";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_lipstick_04";
		temp.IconDrag = "Icon_lipstick_04a";
		temp.Offset = "(0, -25, 0)";
		temp.Collision = "(-42.6, 95.5, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Lipstick_05: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Lipstick_05";
		temp.Type = "Lipstick";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_lipstick_05";
		temp.IconDrag = "Icon_lipstick_05a";
		temp.Offset = "(0, -25, 0)";
		temp.Collision = "(-42.6, 95.5, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Lipstick_06: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Lipstick_06";
		temp.Type = "Lipstick";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_lipstick_06";
		temp.IconDrag = "Icon_lipstick_06a";
		temp.Offset = "(0, -25, 0)";
		temp.Collision = "(-42.6, 95.5, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Lipstick_07: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Lipstick_07";
		temp.Type = "Lipstick";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_lipstick_07";
		temp.IconDrag = "Icon_lipstick_07a";
		temp.Offset = "(0, -25, 0)";
		temp.Collision = "(-42.6, 95.5, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Lipstick_08: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Lipstick_08";
		temp.Type = "Lipstick";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_lipstick_08";
		temp.IconDrag = "Icon_lipstick_08a";
		temp.Offset = "(0, -25, 0)";
		temp.Collision = "(-42.6, 95.5, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Lipstick_09: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Lipstick_09";
		temp.Type = "Lipstick";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_lipstick_09";
		temp.IconDrag = "Icon_lipstick_09a";
		temp.Offset = "(0, -25, 0)";
		temp.Collision = "(-42.6, 95.5, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Lipstick_10: locked and not free, so the last two numbered Lipstick records share that
		// state.
		temp = new ScrollItemTemplate ();
		temp.key = "Lipstick_10";
		temp.Type = "Lipstick";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_lipstick_10";
		temp.IconDrag = "Icon_lipstick_10a";
		temp.Offset = "(0, -25, 0)";
		temp.Collision = "(-42.6, 95.5, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Lipstick_11: unlocked, carrying the _11 values shared across the paintbrush groups.
		temp = new ScrollItemTemplate ();
		temp.key = "Lipstick_11";
		temp.Type = "Lipstick";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "clean01";
		temp.IconDrag = "clean02";
		temp.Offset = "(10, -14, 0)";
		temp.Collision = "(-16, 19, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Lipgloss group, Lipgloss_01 to Lipgloss_11, the last paintbrush group, with Offset (0,
		// -20, 0) and Collision (-34, 70, 0) up to _10. Its lock flags are the same as Lipstick's,
		// record for record.
		temp = new ScrollItemTemplate ();
		temp.key = "Lipgloss_01";
		temp.Type = "Lipgloss";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_lipgloss_01";
		temp.IconDrag = "Icon_lipgloss_01a";
		temp.Offset = "(0, -20, 0)";
		temp.Collision = "(-34, 70, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Lipgloss_02: locked with CanGetFree set.
		temp = new ScrollItemTemplate ();
		temp.key = "Lipgloss_02";
		temp.Type = "Lipgloss";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_lipgloss_02";
		temp.IconDrag = "Icon_lipgloss_02a";
		temp.Offset = "(0, -20, 0)";
		temp.Collision = "(-34, 70, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Lipgloss_03: locked with CanGetFree false.
		temp = new ScrollItemTemplate ();
		temp.key = "Lipgloss_03";
		temp.Type = "Lipgloss";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_lipgloss_03";
		temp.IconDrag = "Icon_lipgloss_03a";
		temp.Offset = "(0, -20, 0)";
		temp.Collision = "(-34, 70, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Lipgloss_04: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Lipgloss_04";
		temp.Type = "Lipgloss";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_lipgloss_04";
		temp.IconDrag = "Icon_lipgloss_04a";
		temp.Offset = "(0, -20, 0)";
		temp.Collision = "(-34, 70, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Lipgloss_05: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Lipgloss_05";
		temp.Type = "Lipgloss";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_lipgloss_05";
		temp.IconDrag = "Icon_lipgloss_05a";
		temp.Offset = "(0, -20, 0)";
		temp.Collision = "(-34, 70, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Lipgloss_06: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Lipgloss_06";
		temp.Type = "Lipgloss";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_lipgloss_06";
		temp.IconDrag = "Icon_lipgloss_06a";
		temp.Offset = "(0, -20, 0)";
		temp.Collision = "(-34, 70, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Lipgloss_07: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Lipgloss_07";
		temp.Type = "Lipgloss";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_lipgloss_07";
		temp.IconDrag = "Icon_lipgloss_07a";
		temp.Offset = "(0, -20, 0)";
		temp.Collision = "(-34, 70, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Lipgloss_08: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Lipgloss_08";
		temp.Type = "Lipgloss";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_lipgloss_08";
		temp.IconDrag = "Icon_lipgloss_08a";
		temp.Offset = "(0, -20, 0)";
		temp.Collision = "(-34, 70, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Lipgloss_09: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Lipgloss_09";
		temp.Type = "Lipgloss";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_lipgloss_09";
		temp.IconDrag = "Icon_lipgloss_09a";
		temp.Offset = "(0, -20, 0)";
		temp.Collision = "(-34, 70, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Lipgloss_10: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Lipgloss_10";
		temp.Type = "Lipgloss";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "Icon_lipgloss_10";
		temp.IconDrag = "Icon_lipgloss_10a";
		temp.Offset = "(0, -20, 0)";
		temp.Collision = "(-34, 70, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Lipgloss_11: unlocked, with the clean01/clean02 icons. It is the last record in the
		// table with IsPaintbrush true.
		temp = new ScrollItemTemplate ();
		temp.key = "Lipgloss_11";
		temp.Type = "Lipgloss";
		temp.CanDrag = true;
		temp.IsPaintbrush = true;
		temp.Icon = "clean01";
		temp.IconDrag = "clean02";
		temp.Offset = "(10, -14, 0)";
		temp.Collision = "(-16, 19, 0)";
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Facepaint group, Facepaint_01 to Facepaint_10, the last MakeUp records. Not draggable,
		// not a paintbrush, empty vector text. Locks follow the Eyeshadow pattern without an _11:
		// unlocked 01, 04, 07; locked and free 02, 05, 08; locked and not free 03, 06, 09, 10.
		temp = new ScrollItemTemplate ();
		temp.key = "Facepaint_01";
		temp.Type = "Facepaint";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_facepaint_01";
		temp.IconDrag = "Icon_facepaint_01";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Facepaint_02: locked with CanGetFree set.
		temp = new ScrollItemTemplate ();
		temp.key = "Facepaint_02";
		temp.Type = "Facepaint";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_facepaint_02";
		temp.IconDrag = "Icon_facepaint_02";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Facepaint_03: locked with CanGetFree false.
		temp = new ScrollItemTemplate ();
		temp.key = "Facepaint_03";
		temp.Type = "Facepaint";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_facepaint_03";
		temp.IconDrag = "Icon_facepaint_03";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Facepaint_04: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Facepaint_04";
		temp.Type = "Facepaint";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_facepaint_04";
		temp.IconDrag = "Icon_facepaint_04";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Facepaint_05: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Facepaint_05";
		temp.Type = "Facepaint";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_facepaint_05";
		temp.IconDrag = "Icon_facepaint_05";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Facepaint_06: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Facepaint_06";
		temp.Type = "Facepaint";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_facepaint_06";
		temp.IconDrag = "Icon_facepaint_06";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Facepaint_07: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Facepaint_07";
		temp.Type = "Facepaint";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_facepaint_07";
		temp.IconDrag = "Icon_facepaint_07";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Facepaint_08: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Facepaint_08";
		temp.Type = "Facepaint";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_facepaint_08";
		temp.IconDrag = "Icon_facepaint_08";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Facepaint_09: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Facepaint_09";
		temp.Type = "Facepaint";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_facepaint_09";
		temp.IconDrag = "Icon_facepaint_09";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Facepaint_10: locked and not free. It is record 95, the last one with LockType MakeUp.
		temp = new ScrollItemTemplate ();
		temp.key = "Facepaint_10";
		temp.Type = "Facepaint";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_facepaint_10";
		temp.IconDrag = "Icon_facepaint_10";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "MakeUp";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dress group, Dress_01 to Dress_28, the first OutFit records and, with Hair, the largest
		// group. Unlocked: 01, 02, 05, 08, 11, 14, 17. From Dress_18 the unlocked step drops out:
		// records alternate locked-and-free and locked-and-not-free up to 27, and Dress_28 is
		// locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Dress_01";
		temp.Type = "Dress";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_dress_01";
		temp.IconDrag = "Icon_dress_01";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dress_02: unlocked, the second in a row, as at the start of Brow.
		temp = new ScrollItemTemplate ();
		temp.key = "Dress_02";
		temp.Type = "Dress";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_dress_02";
		temp.IconDrag = "Icon_dress_02";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dress_03: locked with CanGetFree set.
		temp = new ScrollItemTemplate ();
		temp.key = "Dress_03";
		temp.Type = "Dress";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_dress_03";
		temp.IconDrag = "Icon_dress_03";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dress_04: locked with CanGetFree false.
		temp = new ScrollItemTemplate ();
		temp.key = "Dress_04";
		temp.Type = "Dress";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_dress_04";
		temp.IconDrag = "Icon_dress_04";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dress_05: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Dress_05";
		temp.Type = "Dress";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_dress_05";
		temp.IconDrag = "Icon_dress_05";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dress_06: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Dress_06";
		temp.Type = "Dress";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_dress_06";
		temp.IconDrag = "Icon_dress_06";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dress_07: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Dress_07";
		temp.Type = "Dress";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_dress_07";
		temp.IconDrag = "Icon_dress_07";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dress_08: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Dress_08";
		temp.Type = "Dress";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_dress_08";
		temp.IconDrag = "Icon_dress_08";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dress_09: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Dress_09";
		temp.Type = "Dress";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_dress_09";
		temp.IconDrag = "Icon_dress_09";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dress_10: locked and not free. Note that Lis("Dress_1") does not return it, because
		// "Dress_10:" does not start with "Dress_1:".
		temp = new ScrollItemTemplate ();
		temp.key = "Dress_10";
		temp.Type = "Dress";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_dress_10";
		temp.IconDrag = "Icon_dress_10";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dress_11: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Dress_11";
		temp.Type = "Dress";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_dress_11";
		temp.IconDrag = "Icon_dress_11";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dress_12: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Dress_12";
		temp.Type = "Dress";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_dress_12";
		temp.IconDrag = "Icon_dress_12";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dress_13: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Dress_13";
		temp.Type = "Dress";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_dress_13";
		temp.IconDrag = "Icon_dress_13";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dress_14: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Dress_14";
		temp.Type = "Dress";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_dress_14";
		temp.IconDrag = "Icon_dress_14";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dress_15: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Dress_15";
		temp.Type = "Dress";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_dress_15";
		temp.IconDrag = "Icon_dress_15";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dress_16: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Dress_16";
		temp.Type = "Dress";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_dress_16";
		temp.IconDrag = "Icon_dress_16";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dress_17: unlocked, the last unlocked Dress record.
		temp = new ScrollItemTemplate ();
		temp.key = "Dress_17";
		temp.Type = "Dress";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_dress_17";
		temp.IconDrag = "Icon_dress_17";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dress_18: locked and free. From here the group only alternates between the two locked
		// states.
		temp = new ScrollItemTemplate ();
		temp.key = "Dress_18";
		temp.Type = "Dress";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_dress_18";
		temp.IconDrag = "Icon_dress_18";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dress_19: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Dress_19";
		temp.Type = "Dress";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_dress_19";
		temp.IconDrag = "Icon_dress_19";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dress_20: locked and free, directly after a locked record instead of after an unlocked
		// one.
		temp = new ScrollItemTemplate ();
		temp.key = "Dress_20";
		temp.Type = "Dress";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_dress_20";
		temp.IconDrag = "Icon_dress_20";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dress_21: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Dress_21";
		temp.Type = "Dress";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_dress_21";
		temp.IconDrag = "Icon_dress_21";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dress_22: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Dress_22";
		temp.Type = "Dress";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_dress_22";
		temp.IconDrag = "Icon_dress_22";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dress_23: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Dress_23";
		temp.Type = "Dress";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_dress_23";
		temp.IconDrag = "Icon_dress_23";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dress_24: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Dress_24";
		temp.Type = "Dress";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_dress_24";
		temp.IconDrag = "Icon_dress_24";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dress_25: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Dress_25";
		temp.Type = "Dress";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_dress_25";
		temp.IconDrag = "Icon_dress_25";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dress_26: locked and free, the tenth and last free Dress record.
		temp = new ScrollItemTemplate ();
		temp.key = "Dress_26";
		temp.Type = "Dress";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_dress_26";
		temp.IconDrag = "Icon_dress_26";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dress_27: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Dress_27";
		temp.Type = "Dress";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_dress_27";
		temp.IconDrag = "Icon_dress_27";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dress_28: locked and not free again, so the group ends with two such records; Dress has
		// eleven in all.
		temp = new ScrollItemTemplate ();
		temp.key = "Dress_28";
		temp.Type = "Dress";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_dress_28";
		temp.IconDrag = "Icon_dress_28";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Hair group, Hair_01 to Hair_28, LockType OutFit, with lock flags identical to Dress
		// record for record. Up to Hair_11 the Icon number equals the key number. From Hair_12 it
		// does not, so code must read the icon from the record rather than build it from the key.
		temp = new ScrollItemTemplate ();
		temp.key = "Hair_01";
		temp.Type = "Hair";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_hair_01";
		temp.IconDrag = "Icon_hair_01";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Hair_02: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Hair_02";
		temp.Type = "Hair";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_hair_02";
		temp.IconDrag = "Icon_hair_02";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Hair_03: locked with CanGetFree set.
		temp = new ScrollItemTemplate ();
		temp.key = "Hair_03";
		temp.Type = "Hair";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_hair_03";
		temp.IconDrag = "Icon_hair_03";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Hair_04: locked with CanGetFree false.
		temp = new ScrollItemTemplate ();
		temp.key = "Hair_04";
		temp.Type = "Hair";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_hair_04";
		temp.IconDrag = "Icon_hair_04";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Hair_05: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Hair_05";
		temp.Type = "Hair";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_hair_05";
		temp.IconDrag = "Icon_hair_05";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Hair_06: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Hair_06";
		temp.Type = "Hair";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_hair_06";
		temp.IconDrag = "Icon_hair_06";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Hair_07: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Hair_07";
		temp.Type = "Hair";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_hair_07";
		temp.IconDrag = "Icon_hair_07";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Hair_08: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Hair_08";
		temp.Type = "Hair";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_hair_08";
		temp.IconDrag = "Icon_hair_08";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Hair_09: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Hair_09";
		temp.Type = "Hair";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_hair_09";
		temp.IconDrag = "Icon_hair_09";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Hair_10: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Hair_10";
		temp.Type = "Hair";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_hair_10";
		temp.IconDrag = "Icon_hair_10";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Hair_11: unlocked; the last Hair record whose Icon number matches its key.
		temp = new ScrollItemTemplate ();
		temp.key = "Hair_11";
		temp.Type = "Hair";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_hair_11";
		temp.IconDrag = "Icon_hair_11";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Hair_12: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Hair_12";
		temp.Type = "Hair";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		// The icon number 16 differs from the key number 12. Icons 12 to 28 are spread over
		// Hair_12 to Hair_28 in a different order, each used once.
		temp.Icon = "Icon_hair_16";
		temp.IconDrag = "Icon_hair_16";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Hair_13: locked and not free, using icon number 17.
		temp = new ScrollItemTemplate ();
		temp.key = "Hair_13";
		temp.Type = "Hair";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_hair_17";
		temp.IconDrag = "Icon_hair_17";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Hair_14: unlocked, using icon number 20.
		temp = new ScrollItemTemplate ();
		temp.key = "Hair_14";
		temp.Type = "Hair";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_hair_20";
		temp.IconDrag = "Icon_hair_20";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Hair_15: locked and free, using icon number 14.
		temp = new ScrollItemTemplate ();
		temp.key = "Hair_15";
		temp.Type = "Hair";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_hair_14";
		temp.IconDrag = "Icon_hair_14";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Hair_16: locked and not free, using icon number 22.
		temp = new ScrollItemTemplate ();
		temp.key = "Hair_16";
		temp.Type = "Hair";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_hair_22";
		temp.IconDrag = "Icon_hair_22";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Hair_17: unlocked, the last unlocked Hair record, using icon number 27.
		temp = new ScrollItemTemplate ();
		temp.key = "Hair_17";
		temp.Type = "Hair";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_hair_27";
		temp.IconDrag = "Icon_hair_27";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Hair_18: locked and free, using icon number 12; from here Hair alternates between the
		// two locked states, as Dress does.
		temp = new ScrollItemTemplate ();
		temp.key = "Hair_18";
		temp.Type = "Hair";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_hair_12";
		temp.IconDrag = "Icon_hair_12";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Hair_19: locked and not free, using icon number 18.
		temp = new ScrollItemTemplate ();
		temp.key = "Hair_19";
		temp.Type = "Hair";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_hair_18";
		temp.IconDrag = "Icon_hair_18";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Hair_20: locked and free, using icon number 21.
		temp = new ScrollItemTemplate ();
		temp.key = "Hair_20";
		temp.Type = "Hair";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_hair_21";
		temp.IconDrag = "Icon_hair_21";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Hair_21: locked and not free, using icon number 25.
		temp = new ScrollItemTemplate ();
		temp.key = "Hair_21";
		temp.Type = "Hair";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_hair_25";
		temp.IconDrag = "Icon_hair_25";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Hair_22: locked and free, using icon number 15.
		temp = new ScrollItemTemplate ();
		temp.key = "Hair_22";
		temp.Type = "Hair";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_hair_15";
		temp.IconDrag = "Icon_hair_15";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Hair_23: locked and not free. Its icon number happens to equal its key number.
		temp = new ScrollItemTemplate ();
		temp.key = "Hair_23";
		temp.Type = "Hair";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_hair_23";
		temp.IconDrag = "Icon_hair_23";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Hair_24: locked and free, using icon number 26.
		temp = new ScrollItemTemplate ();
		temp.key = "Hair_24";
		temp.Type = "Hair";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_hair_26";
		temp.IconDrag = "Icon_hair_26";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Hair_25: locked and not free, using icon number 24.
		temp = new ScrollItemTemplate ();
		temp.key = "Hair_25";
		temp.Type = "Hair";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_hair_24";
		temp.IconDrag = "Icon_hair_24";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Hair_26: locked and free, using icon number 13.
		temp = new ScrollItemTemplate ();
		temp.key = "Hair_26";
		temp.Type = "Hair";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_hair_13";
		temp.IconDrag = "Icon_hair_13";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Hair_27: locked and not free, using icon number 19.
		temp = new ScrollItemTemplate ();
		temp.key = "Hair_27";
		temp.Type = "Hair";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_hair_19";
		temp.IconDrag = "Icon_hair_19";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Hair_28: locked and not free, with icon number 28, matching its key like Hair_23.
		temp = new ScrollItemTemplate ();
		temp.key = "Hair_28";
		temp.Type = "Hair";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_hair_28";
		temp.IconDrag = "Icon_hair_28";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Earring group, Earring_01 to Earring_10. The Icon names use the prefix Icon_eraring_, so
		// the asset name cannot be built by lowercasing the key. Locks: unlocked 01, 04, 07;
		// locked and free 02, 05, 08; locked and not free 03, 06, 09, 10.
		temp = new ScrollItemTemplate ();
		temp.key = "Earring_01";
		temp.Type = "Earring";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_eraring_01";
		temp.IconDrag = "Icon_eraring_01";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Earring_02: locked with CanGetFree set.
		temp = new ScrollItemTemplate ();
		temp.key = "Earring_02";
		temp.Type = "Earring";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_eraring_02";
		temp.IconDrag = "Icon_eraring_02";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Earring_03: locked with CanGetFree false.
		temp = new ScrollItemTemplate ();
		temp.key = "Earring_03";
		temp.Type = "Earring";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_eraring_03";
		temp.IconDrag = "Icon_eraring_03";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Earring_04: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Earring_04";
		temp.Type = "Earring";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_eraring_04";
		temp.IconDrag = "Icon_eraring_04";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Earring_05: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Earring_05";
		temp.Type = "Earring";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_eraring_05";
		temp.IconDrag = "Icon_eraring_05";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Earring_06: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Earring_06";
		temp.Type = "Earring";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_eraring_06";
		temp.IconDrag = "Icon_eraring_06";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Earring_07: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Earring_07";
		temp.Type = "Earring";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_eraring_07";
		temp.IconDrag = "Icon_eraring_07";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Earring_08: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Earring_08";
		temp.Type = "Earring";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_eraring_08";
		temp.IconDrag = "Icon_eraring_08";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Earring_09: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Earring_09";
		temp.Type = "Earring";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_eraring_09";
		temp.IconDrag = "Icon_eraring_09";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Earring_10: locked and not free, the last Earring record.
		temp = new ScrollItemTemplate ();
		temp.key = "Earring_10";
		temp.Type = "Earring";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_eraring_10";
		temp.IconDrag = "Icon_eraring_10";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Necklace group, Necklace_01 to Necklace_10, with the same fixed fields and the same lock
		// pattern as Earring. Its Icon names follow the key in lowercase.
		temp = new ScrollItemTemplate ();
		temp.key = "Necklace_01";
		temp.Type = "Necklace";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_necklace_01";
		temp.IconDrag = "Icon_necklace_01";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Necklace_02: locked with CanGetFree set.
		temp = new ScrollItemTemplate ();
		temp.key = "Necklace_02";
		temp.Type = "Necklace";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_necklace_02";
		temp.IconDrag = "Icon_necklace_02";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Necklace_03: locked with CanGetFree false.
		temp = new ScrollItemTemplate ();
		temp.key = "Necklace_03";
		temp.Type = "Necklace";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_necklace_03";
		temp.IconDrag = "Icon_necklace_03";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Necklace_04: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Necklace_04";
		temp.Type = "Necklace";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_necklace_04";
		temp.IconDrag = "Icon_necklace_04";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Necklace_05: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Necklace_05";
		temp.Type = "Necklace";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_necklace_05";
		temp.IconDrag = "Icon_necklace_05";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Necklace_06: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Necklace_06";
		temp.Type = "Necklace";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_necklace_06";
		temp.IconDrag = "Icon_necklace_06";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Necklace_07: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Necklace_07";
		temp.Type = "Necklace";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_necklace_07";
		temp.IconDrag = "Icon_necklace_07";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Necklace_08: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Necklace_08";
		temp.Type = "Necklace";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_necklace_08";
		temp.IconDrag = "Icon_necklace_08";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Necklace_09: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Necklace_09";
		temp.Type = "Necklace";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_necklace_09";
		temp.IconDrag = "Icon_necklace_09";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Necklace_10: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Necklace_10";
		temp.Type = "Necklace";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_necklace_10";
		temp.IconDrag = "Icon_necklace_10";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Glove group, Glove_01 to Glove_10, again with the Earring lock pattern and lowercase
		// Icon names matching the key.
		temp = new ScrollItemTemplate ();
		temp.key = "Glove_01";
		temp.Type = "Glove";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_glove_01";
		temp.IconDrag = "Icon_glove_01";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Glove_02: locked with CanGetFree set.
		temp = new ScrollItemTemplate ();
		temp.key = "Glove_02";
		temp.Type = "Glove";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_glove_02";
		temp.IconDrag = "Icon_glove_02";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Glove_03: locked with CanGetFree false.
		temp = new ScrollItemTemplate ();
		temp.key = "Glove_03";
		temp.Type = "Glove";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_glove_03";
		temp.IconDrag = "Icon_glove_03";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Glove_04: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Glove_04";
		temp.Type = "Glove";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_glove_04";
		temp.IconDrag = "Icon_glove_04";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Glove_05: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Glove_05";
		temp.Type = "Glove";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_glove_05";
		temp.IconDrag = "Icon_glove_05";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Glove_06: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Glove_06";
		temp.Type = "Glove";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_glove_06";
		temp.IconDrag = "Icon_glove_06";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Glove_07: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Glove_07";
		temp.Type = "Glove";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_glove_07";
		temp.IconDrag = "Icon_glove_07";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Glove_08: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Glove_08";
		temp.Type = "Glove";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_glove_08";
		temp.IconDrag = "Icon_glove_08";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Glove_09: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Glove_09";
		temp.Type = "Glove";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_glove_09";
		temp.IconDrag = "Icon_glove_09";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Glove_10: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Glove_10";
		temp.Type = "Glove";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_glove_10";
		temp.IconDrag = "Icon_glove_10";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Bracelets group, Bracelets_01 to Bracelets_10, with the Earring lock pattern. The key
		// and Type say Bracelets, but the Icon names start with Icon_bracelet_, so icon names
		// cannot be derived from the key.
		temp = new ScrollItemTemplate ();
		temp.key = "Bracelets_01";
		temp.Type = "Bracelets";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_bracelet_01";
		temp.IconDrag = "Icon_bracelet_01";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Bracelets_02: locked with CanGetFree set.
		temp = new ScrollItemTemplate ();
		temp.key = "Bracelets_02";
		temp.Type = "Bracelets";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_bracelet_02";
		temp.IconDrag = "Icon_bracelet_02";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Bracelets_03: locked with CanGetFree false.
		temp = new ScrollItemTemplate ();
		temp.key = "Bracelets_03";
		temp.Type = "Bracelets";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_bracelet_03";
		temp.IconDrag = "Icon_bracelet_03";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Bracelets_04: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Bracelets_04";
		temp.Type = "Bracelets";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_bracelet_04";
		temp.IconDrag = "Icon_bracelet_04";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Bracelets_05: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Bracelets_05";
		temp.Type = "Bracelets";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_bracelet_05";
		temp.IconDrag = "Icon_bracelet_05";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Bracelets_06: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Bracelets_06";
		temp.Type = "Bracelets";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_bracelet_06";
		temp.IconDrag = "Icon_bracelet_06";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Bracelets_07: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Bracelets_07";
		temp.Type = "Bracelets";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_bracelet_07";
		temp.IconDrag = "Icon_bracelet_07";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Bracelets_08: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Bracelets_08";
		temp.Type = "Bracelets";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_bracelet_08";
		temp.IconDrag = "Icon_bracelet_08";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Bracelets_09: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Bracelets_09";
		temp.Type = "Bracelets";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_bracelet_09";
		temp.IconDrag = "Icon_bracelet_09";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Bracelets_10: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Bracelets_10";
		temp.Type = "Bracelets";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_bracelet_10";
		temp.IconDrag = "Icon_bracelet_10";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Shoes group, Shoes_01 to Shoes_10. Unlike the accessory groups before it, it uses Brow's
		// lock pattern: unlocked 01, 02, 05, 08; locked and free 03, 06, 09; locked and not free
		// 04, 07, 10.
		temp = new ScrollItemTemplate ();
		temp.key = "Shoes_01";
		temp.Type = "Shoes";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_shoes_01";
		temp.IconDrag = "Icon_shoes_01";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Shoes_02: unlocked, the second in a row.
		temp = new ScrollItemTemplate ();
		temp.key = "Shoes_02";
		temp.Type = "Shoes";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_shoes_02";
		temp.IconDrag = "Icon_shoes_02";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Shoes_03: locked with CanGetFree set.
		temp = new ScrollItemTemplate ();
		temp.key = "Shoes_03";
		temp.Type = "Shoes";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_shoes_03";
		temp.IconDrag = "Icon_shoes_03";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Shoes_04: locked with CanGetFree false.
		temp = new ScrollItemTemplate ();
		temp.key = "Shoes_04";
		temp.Type = "Shoes";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_shoes_04";
		temp.IconDrag = "Icon_shoes_04";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Shoes_05: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Shoes_05";
		temp.Type = "Shoes";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_shoes_05";
		temp.IconDrag = "Icon_shoes_05";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Shoes_06: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Shoes_06";
		temp.Type = "Shoes";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_shoes_06";
		temp.IconDrag = "Icon_shoes_06";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Shoes_07: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Shoes_07";
		temp.Type = "Shoes";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_shoes_07";
		temp.IconDrag = "Icon_shoes_07";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Shoes_08: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Shoes_08";
		temp.Type = "Shoes";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_shoes_08";
		temp.IconDrag = "Icon_shoes_08";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Shoes_09: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Shoes_09";
		temp.Type = "Shoes";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_shoes_09";
		temp.IconDrag = "Icon_shoes_09";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Shoes_10: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Shoes_10";
		temp.Type = "Shoes";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_shoes_10";
		temp.IconDrag = "Icon_shoes_10";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Crown group, Crown_01 to Crown_10, the last clothing-style OutFit group, with the
		// Earring lock pattern: unlocked 01, 04, 07; locked and free 02, 05, 08; locked and not
		// free 03, 06, 09, 10.
		temp = new ScrollItemTemplate ();
		temp.key = "Crown_01";
		temp.Type = "Crown";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_crown_01";
		temp.IconDrag = "Icon_crown_01";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Crown_02: locked with CanGetFree set.
		temp = new ScrollItemTemplate ();
		temp.key = "Crown_02";
		temp.Type = "Crown";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_crown_02";
		temp.IconDrag = "Icon_crown_02";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Crown_03: locked with CanGetFree false.
		temp = new ScrollItemTemplate ();
		temp.key = "Crown_03";
		temp.Type = "Crown";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_crown_03";
		temp.IconDrag = "Icon_crown_03";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Crown_04: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Crown_04";
		temp.Type = "Crown";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_crown_04";
		temp.IconDrag = "Icon_crown_04";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Crown_05: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Crown_05";
		temp.Type = "Crown";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_crown_05";
		temp.IconDrag = "Icon_crown_05";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Crown_06: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Crown_06";
		temp.Type = "Crown";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_crown_06";
		temp.IconDrag = "Icon_crown_06";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Crown_07: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Crown_07";
		temp.Type = "Crown";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_crown_07";
		temp.IconDrag = "Icon_crown_07";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Crown_08: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "Crown_08";
		temp.Type = "Crown";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_crown_08";
		temp.IconDrag = "Icon_crown_08";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Crown_09: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Crown_09";
		temp.Type = "Crown";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_crown_09";
		temp.IconDrag = "Icon_crown_09";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Crown_10: locked and not free. It is the last OutFit record before the Dance section;
		// the photo records later also use OutFit.
		temp = new ScrollItemTemplate ();
		temp.key = "Crown_10";
		temp.Type = "Crown";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "Icon_crown_10";
		temp.IconDrag = "Icon_crown_10";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dance group, Dance_01 to Dance_10: the only records with CanDrag true and IsPaintbrush
		// false, so Offset and Collision stay empty even though they are draggable. Icon names
		// have no Icon_ prefix. Locks: 01 to 04 unlocked, 05 locked and free, 06 to 10 locked and
		// not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Dance_01";
		temp.Type = "Dance";
		temp.CanDrag = true;
		temp.IsPaintbrush = false;
		temp.Icon = "dance_01";
		temp.IconDrag = "dance_01";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "Dance";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dance_02: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Dance_02";
		temp.Type = "Dance";
		temp.CanDrag = true;
		temp.IsPaintbrush = false;
		temp.Icon = "dance_02";
		temp.IconDrag = "dance_02";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "Dance";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dance_03: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "Dance_03";
		temp.Type = "Dance";
		temp.CanDrag = true;
		temp.IsPaintbrush = false;
		temp.Icon = "dance_03";
		temp.IconDrag = "dance_03";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "Dance";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dance_04: unlocked, the last of four unlocked records in a row.
		temp = new ScrollItemTemplate ();
		temp.key = "Dance_04";
		temp.Type = "Dance";
		temp.CanDrag = true;
		temp.IsPaintbrush = false;
		temp.Icon = "dance_04";
		temp.IconDrag = "dance_04";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "Dance";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dance_05: locked with CanGetFree set, the only free Dance record.
		temp = new ScrollItemTemplate ();
		temp.key = "Dance_05";
		temp.Type = "Dance";
		temp.CanDrag = true;
		temp.IsPaintbrush = false;
		temp.Icon = "dance_05";
		temp.IconDrag = "dance_05";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "Dance";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dance_06: locked and not free; the rest of the group stays in this state.
		temp = new ScrollItemTemplate ();
		temp.key = "Dance_06";
		temp.Type = "Dance";
		temp.CanDrag = true;
		temp.IsPaintbrush = false;
		temp.Icon = "dance_06";
		temp.IconDrag = "dance_06";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "Dance";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dance_07: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Dance_07";
		temp.Type = "Dance";
		temp.CanDrag = true;
		temp.IsPaintbrush = false;
		temp.Icon = "dance_07";
		temp.IconDrag = "dance_07";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "Dance";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dance_08: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Dance_08";
		temp.Type = "Dance";
		temp.CanDrag = true;
		temp.IsPaintbrush = false;
		temp.Icon = "dance_08";
		temp.IconDrag = "dance_08";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "Dance";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dance_09: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Dance_09";
		temp.Type = "Dance";
		temp.CanDrag = true;
		temp.IsPaintbrush = false;
		temp.Icon = "dance_09";
		temp.IconDrag = "dance_09";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "Dance";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Dance_10: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "Dance_10";
		temp.Type = "Dance";
		temp.CanDrag = true;
		temp.IsPaintbrush = false;
		temp.Icon = "dance_10";
		temp.IconDrag = "dance_10";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "Dance";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Particle records, show001 to show010. Keys use three digits and no underscore, so
		// Tem("show1") or Tem("show_001") returns null. LockType is Dance though Type is Particle.
		// Locks follow Brow: unlocked 001, 002, 005, 008; locked and free 003, 006, 009; locked
		// and not free 004, 007, 010.
		temp = new ScrollItemTemplate ();
		temp.key = "show001";
		temp.Type = "Particle";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "particle01";
		temp.IconDrag = "particle01";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "Dance";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// show002: unlocked, the second in a row.
		temp = new ScrollItemTemplate ();
		temp.key = "show002";
		temp.Type = "Particle";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "particle02";
		temp.IconDrag = "particle02";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "Dance";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// show003: locked with CanGetFree set.
		temp = new ScrollItemTemplate ();
		temp.key = "show003";
		temp.Type = "Particle";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "particle03";
		temp.IconDrag = "particle03";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "Dance";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// show004: locked with CanGetFree false.
		temp = new ScrollItemTemplate ();
		temp.key = "show004";
		temp.Type = "Particle";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "particle04";
		temp.IconDrag = "particle04";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "Dance";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// show005: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "show005";
		temp.Type = "Particle";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "particle05";
		temp.IconDrag = "particle05";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "Dance";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// show006: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "show006";
		temp.Type = "Particle";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "particle06";
		temp.IconDrag = "particle06";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "Dance";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// show007: locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "show007";
		temp.Type = "Particle";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "particle07";
		temp.IconDrag = "particle07";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "Dance";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// show008: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "show008";
		temp.Type = "Particle";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "particle08";
		temp.IconDrag = "particle08";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "Dance";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// show009: locked and free.
		temp = new ScrollItemTemplate ();
		temp.key = "show009";
		temp.Type = "Particle";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "particle09";
		temp.IconDrag = "particle09";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "Dance";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// show010: locked and not free, the last record with LockType Dance.
		temp = new ScrollItemTemplate ();
		temp.key = "show010";
		temp.Type = "Particle";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		// Its icon is particle010, not particle10, so the icon must be read from the record rather
		// than formatted from a number.
		temp.Icon = "particle010";
		temp.IconDrag = "particle010";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "Dance";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// Photo records, photo01 to photo05: keys with no underscore, a lowercase Type, LockType
		// OutFit, and icons named photo_1 to photo_5. Records 01 to 03 are unlocked, 04 is locked
		// and free, and 05 is locked and not free.
		temp = new ScrollItemTemplate ();
		temp.key = "photo01";
		temp.Type = "photo";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "photo_1";
		temp.IconDrag = "photo_1";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// photo02: unlocked.
		temp = new ScrollItemTemplate ();
		temp.key = "photo02";
		temp.Type = "photo";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "photo_2";
		temp.IconDrag = "photo_2";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// photo03: unlocked, the last unlocked photo record.
		temp = new ScrollItemTemplate ();
		temp.key = "photo03";
		temp.Type = "photo";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "photo_3";
		temp.IconDrag = "photo_3";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = false;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// photo04: locked with CanGetFree set.
		temp = new ScrollItemTemplate ();
		temp.key = "photo04";
		temp.Type = "photo";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "photo_4";
		temp.IconDrag = "photo_4";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = true;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		
		// photo05: locked and not free, the 236th and last record added.
		temp = new ScrollItemTemplate ();
		temp.key = "photo05";
		temp.Type = "photo";
		temp.CanDrag = false;
		temp.IsPaintbrush = false;
		temp.Icon = "photo_5";
		temp.IconDrag = "photo_5";
		temp.Offset = string.Empty;
		temp.Collision = string.Empty;
		temp.LockType = "OutFit";
		temp.IsLocked = true;
		temp.CanGetFree = false;
		temp.Costed = 0;
		temp.LevelCondition = string.Empty;
		msData.Add(temp.key, temp);
		// Returns the live dictionary itself. A caller that adds or removes entries changes what
		// Lis and Tem see from then on.
		return msData;
    }

    /// <summary>
    /// Returns the one record whose key equals the arguments joined with colons, or null.
    /// Tem("Dress_05") builds "Dress_05" and finds that record. Tem("Dress", 5) builds "Dress:5",
    /// which matches no key here, so it returns null. With no arguments keys[0] throws
    /// IndexOutOfRangeException, and a null argument throws on ToString. No trailing colon is
    /// added, because this is an exact lookup rather than the prefix test Lis uses.
    /// </summary>
    public static ScrollItemTemplate Tem(params object[] keys)
    {
        // Fills the table on first use, so a Tem call made before any Dic or Lis call still finds
        // records.
        Dic();
        // The first argument seeds the builder without a leading colon, which is why the loop
        // below starts at index 1.
        System.Text.StringBuilder keyBuilder = new System.Text.StringBuilder(keys[0].ToString());
        // With a single argument the key is just its text and the loop is skipped.
        if (keys.Length > 1)
        {
            for (int i = 1; i < keys.Length; i++)
            {
                // The separator goes before each later argument, so the arguments a, b, c give
                // "a:b:c".
                keyBuilder.Append(":").Append(keys[i].ToString());
            }
        }
        ScrollItemTemplate result = null;
        // TryGetValue avoids the KeyNotFoundException the indexer would throw for a missing key.
        // The match is exact and case-sensitive under the default string comparer.
        if (msData.TryGetValue(keyBuilder.ToString(), out result))
        {
            return result;
        }
        else
        {
            // Callers must check for null. A missing key ends here, and so does a correct key in
            // different letter case, such as "dress_05".
            return null;
        }
    }
	#endregion
}
