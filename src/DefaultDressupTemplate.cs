/*
 * Holds a fixed in-memory table of default dress-up rows, each mapping a colon-joined key such as
 * "1001:Hair" to a DressKey, a resource name and an optional location-adjust string. Dic fills one
 * shared static dictionary on its first call and returns that same dictionary on every call. Lis
 * and Tem both call Dic first, so callers never have to set up the table themselves. Tem joins its
 * arguments with colons and does an exact lookup, returning null on a miss. Lis treats its
 * arguments as leading key segments and returns every row whose key starts with them. All three
 * methods hand out the shared instances, so a change to a returned row or to the dictionary is
 * seen by every later caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
/// <summary>
/// Each instance is one row of the table: a composite key plus three string values, all public and
/// writable. The rows held in msData are created inside Dic.
/// </summary>
public class DefaultDressupTemplate
{
	/// <summary>
	/// Two colon-separated segments, such as "1001:Brow". The same string is used as this row's key
	/// in msData, and both Lis and Tem depend on the colon separator to build matching text.
	/// </summary>
	public string key;
	/// <summary>
	/// Holds values such as "Brow_01" or "Hair_01", or an empty string for rows that set nothing.
	/// Rows under different prefixes can share a DressKey while pointing at different resources.
	/// </summary>
	public string DressKey;
	/// <summary>
	/// Either a slash-separated path such as "Entities/Character/Texture/eyes_02_d", a bare name
	/// ("dress_01" on the Dress rows), or an empty string.
	/// </summary>
	public string ResName;
	/// <summary>
	/// Empty on every row except the Dress rows. On those it holds a parenthesised triple as plain
	/// text, and nothing in this class parses it.
	/// </summary>
	public string LocationAdjust;
	/// <summary>
	/// The shared table, filled once by Dic. It uses the default string comparer, which is ordinal
	/// and case-sensitive, so lookups must match the stored keys' exact casing.
	/// </summary>
	protected static Dictionary<string, DefaultDressupTemplate> msData = new Dictionary<string, DefaultDressupTemplate>();
	/// <summary>
	/// Stays false until the first Dic call, then stays true for the rest of the program's life
	/// because nothing resets it.
	/// </summary>
	protected static bool msIsInit;
	/// <summary>
	/// Returns every row whose key begins with the given segments, compared whole segment by whole
	/// segment. For example, Lis(1001) yields all 17 rows under "1001", and Lis(1001, "Eyes")
	/// yields only "1001:Eyes". With no arguments the prefix is empty, and StartsWith("") is true
	/// for every key, so all 68 rows come back. The list is new on each call, but its elements are
	/// the shared instances from msData, in the dictionary's enumeration order.
	/// </summary>
	public static List<DefaultDressupTemplate> Lis(params object[] keys)
	{
		// Makes sure the table is filled before it is scanned. Without this, a call made before
		// any other method had run would see an empty dictionary and return an empty list.
		DefaultDressupTemplate.Dic();
		string text = string.Empty;
		foreach (object obj in keys)
		{
			// Each argument is turned into text and followed by a colon, so (1001, "Hair") becomes
			// "1001:Hair:". A null element throws NullReferenceException at ToString.
			text = text + obj.ToString() + ":";
		}
		List<DefaultDressupTemplate> list = new List<DefaultDressupTemplate>();
		// This is a linear scan over all rows, because a prefix match cannot use the dictionary's
		// hashed lookup.
		foreach (KeyValuePair<string, DefaultDressupTemplate> keyValuePair in DefaultDressupTemplate.msData)
		{
			// A colon is appended to the stored key so that the prefix's trailing colon can match
			// a complete key: "1001:Hair:" starts with "1001:Hair:", while the bare "1001:Hair"
			// would not. The colon also stops partial segments from matching. For example, the
			// prefix "100:" fails against "1001:Brow:", and "1001:Eye:" fails against
			// "1001:Eyes:".
			if ((keyValuePair.Key.ToString() + ":").StartsWith(text))
			{
				list.Add(keyValuePair.Value);
			}
		}
		// The list is empty when no key starts with the prefix, and it is never null.
		return list;
	}
	/// <summary>
	/// Builds the table lazily on the first call and returns the live shared dictionary on every
	/// call. Callers can read it directly, but anything they add or remove also changes what Lis
	/// and Tem see. The rows cover four numeric prefixes, 1001 to 1004. Each prefix has the same 17
	/// second segments, from Brow to Crown, in the same order.
	/// </summary>
	public static Dictionary<string, DefaultDressupTemplate> Dic()
	{
		if (!DefaultDressupTemplate.msIsInit)
		{
			// The flag is raised before any row is added, so the fill block runs at most once, and
			// every later call goes straight to the return.
			DefaultDressupTemplate.msIsInit = true;
			// Every row follows the same pattern: a new instance, its four fields, then Add under
			// its own key. Reusing one variable works because each Add has already stored the
			// reference before the variable is pointed at a fresh instance.
			DefaultDressupTemplate defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1001:Brow";
			defaultDressupTemplate.DressKey = "Brow_01";
			defaultDressupTemplate.ResName = "Entities/Character/Texture/brow_01_d";
			defaultDressupTemplate.LocationAdjust = string.Empty;
			// Dictionary.Add throws ArgumentException on a duplicate key, so any row added to this
			// block needs a key that no other row uses.
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1001:Eyes";
			defaultDressupTemplate.DressKey = "Eyes_01";
			defaultDressupTemplate.ResName = "Entities/Character/Texture/eyes_01_d";
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1001:Eyelash";
			defaultDressupTemplate.DressKey = "Eyelash_01";
			defaultDressupTemplate.ResName = "Entities/Character/Texture/eyelash_01_d";
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1001:Eyeline";
			// In this row DressKey and ResName are both empty strings rather than null, so code
			// reading them gets "" and not a null reference. Eleven of the 17 rows under 1001 have
			// this all-empty shape.
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1001:Eyeshadow";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1001:Blusher";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1001:Lipstick";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1001:Lipgloss";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1001:Facepaint";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1001:Hair";
			defaultDressupTemplate.DressKey = "Hair_01";
			// In every prefix, Hair is the only row whose ResName sits under
			// Entities/DressUp/Prefab. The filled Brow, Eyes, Eyelash and Shoes rows use
			// Entities/Character/Texture paths.
			defaultDressupTemplate.ResName = "Entities/DressUp/Prefab/hair_01";
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1001:Earring";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1001:Necklace";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1001:Glove";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1001:Dress";
			defaultDressupTemplate.DressKey = "Dress_01";
			// The Dress rows store a bare name with no folder, unlike the path-style ResName of
			// the other filled rows, so ResName is not always a full path.
			defaultDressupTemplate.ResName = "dress_01";
			// Only the Dress rows set LocationAdjust, and all four of them set exactly this same
			// text.
			defaultDressupTemplate.LocationAdjust = "(1.3, 1.3, 1.3)";
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1001:Bracelets";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1001:Shoes";
			defaultDressupTemplate.DressKey = "Shoes_01";
			defaultDressupTemplate.ResName = "Entities/Character/Texture/shoes_01_d";
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1001:Crown";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			// The 1002 rows repeat the 1001 segment list. Several keep the same DressKey while
			// loading a different ResName; Brow, for example, stays "Brow_01" but points at
			// brow_09_d. So DressKey alone does not identify a resource.
			defaultDressupTemplate.key = "1002:Brow";
			defaultDressupTemplate.DressKey = "Brow_01";
			defaultDressupTemplate.ResName = "Entities/Character/Texture/brow_09_d";
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1002:Eyes";
			defaultDressupTemplate.DressKey = "Eyes_01";
			defaultDressupTemplate.ResName = "Entities/Character/Texture/eyes_02_d";
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1002:Eyelash";
			defaultDressupTemplate.DressKey = "Eyelash_01";
			defaultDressupTemplate.ResName = "Entities/Character/Texture/eyelash_01_d";
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1002:Eyeline";
			// Here DressKey is set while ResName stays empty, a combination that never occurs
			// under 1001. Eyeline and Lipstick have this shape under 1002, 1003 and 1004.
			defaultDressupTemplate.DressKey = "Eyeline_01";
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1002:Eyeshadow";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1002:Blusher";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1002:Lipstick";
			defaultDressupTemplate.DressKey = "Lipstick_01";
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1002:Lipgloss";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1002:Facepaint";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1002:Hair";
			defaultDressupTemplate.DressKey = "Hair_01";
			defaultDressupTemplate.ResName = "Entities/DressUp/Prefab/hair_02";
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1002:Earring";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1002:Necklace";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1002:Glove";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1002:Dress";
			defaultDressupTemplate.DressKey = "Dress_01";
			defaultDressupTemplate.ResName = "dress_01";
			defaultDressupTemplate.LocationAdjust = "(1.3, 1.3, 1.3)";
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1002:Bracelets";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1002:Shoes";
			defaultDressupTemplate.DressKey = "Shoes_01";
			defaultDressupTemplate.ResName = "Entities/Character/Texture/shoes_01_d";
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1002:Crown";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			// The 1003 rows match 1002 except for Brow, which loads brow_04_d, and Hair, which
			// loads hair_06.
			defaultDressupTemplate.key = "1003:Brow";
			defaultDressupTemplate.DressKey = "Brow_01";
			defaultDressupTemplate.ResName = "Entities/Character/Texture/brow_04_d";
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1003:Eyes";
			defaultDressupTemplate.DressKey = "Eyes_01";
			defaultDressupTemplate.ResName = "Entities/Character/Texture/eyes_02_d";
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1003:Eyelash";
			defaultDressupTemplate.DressKey = "Eyelash_01";
			defaultDressupTemplate.ResName = "Entities/Character/Texture/eyelash_01_d";
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1003:Eyeline";
			defaultDressupTemplate.DressKey = "Eyeline_01";
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1003:Eyeshadow";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1003:Blusher";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1003:Lipstick";
			defaultDressupTemplate.DressKey = "Lipstick_01";
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1003:Lipgloss";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1003:Facepaint";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1003:Hair";
			defaultDressupTemplate.DressKey = "Hair_01";
			defaultDressupTemplate.ResName = "Entities/DressUp/Prefab/hair_06";
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1003:Earring";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1003:Necklace";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1003:Glove";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1003:Dress";
			defaultDressupTemplate.DressKey = "Dress_01";
			defaultDressupTemplate.ResName = "dress_01";
			defaultDressupTemplate.LocationAdjust = "(1.3, 1.3, 1.3)";
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1003:Bracelets";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1003:Shoes";
			defaultDressupTemplate.DressKey = "Shoes_01";
			defaultDressupTemplate.ResName = "Entities/Character/Texture/shoes_01_d";
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1003:Crown";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			// The 1004 rows match 1003 except for Eyes, which loads eyes_06_d.
			defaultDressupTemplate.key = "1004:Brow";
			defaultDressupTemplate.DressKey = "Brow_01";
			defaultDressupTemplate.ResName = "Entities/Character/Texture/brow_04_d";
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1004:Eyes";
			defaultDressupTemplate.DressKey = "Eyes_01";
			defaultDressupTemplate.ResName = "Entities/Character/Texture/eyes_06_d";
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1004:Eyelash";
			defaultDressupTemplate.DressKey = "Eyelash_01";
			defaultDressupTemplate.ResName = "Entities/Character/Texture/eyelash_01_d";
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1004:Eyeline";
			defaultDressupTemplate.DressKey = "Eyeline_01";
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1004:Eyeshadow";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1004:Blusher";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1004:Lipstick";
			defaultDressupTemplate.DressKey = "Lipstick_01";
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1004:Lipgloss";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1004:Facepaint";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1004:Hair";
			defaultDressupTemplate.DressKey = "Hair_01";
			defaultDressupTemplate.ResName = "Entities/DressUp/Prefab/hair_06";
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1004:Earring";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1004:Necklace";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1004:Glove";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1004:Dress";
			defaultDressupTemplate.DressKey = "Dress_01";
			defaultDressupTemplate.ResName = "dress_01";
			defaultDressupTemplate.LocationAdjust = "(1.3, 1.3, 1.3)";
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1004:Bracelets";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1004:Shoes";
			defaultDressupTemplate.DressKey = "Shoes_01";
			defaultDressupTemplate.ResName = "Entities/Character/Texture/shoes_01_d";
			defaultDressupTemplate.LocationAdjust = string.Empty;
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
			defaultDressupTemplate = new DefaultDressupTemplate();
			defaultDressupTemplate.key = "1004:Crown";
			defaultDressupTemplate.DressKey = string.Empty;
			defaultDressupTemplate.ResName = string.Empty;
			defaultDressupTemplate.LocationAdjust = string.Empty;
			// This is the last row. After it the table holds 68 entries, 4 prefixes times 17
			// segments.
			DefaultDressupTemplate.msData.Add(defaultDressupTemplate.key, defaultDressupTemplate);
		}
		// The same dictionary is returned on every call, including the first. Later calls skip the
		// fill and cost only the flag check.
		return DefaultDressupTemplate.msData;
	}
	/// <summary>
	/// Looks up one row by exact key, joining the arguments with colons. For example, Tem(1002,
	/// "Hair") builds "1002:Hair" and returns the row whose ResName is
	/// Entities/DressUp/Prefab/hair_02. Unlike Lis there is no prefix matching, so Tem(1002) builds
	/// "1002", matches no key and returns null. Because the comparer is case-sensitive, Tem(1002,
	/// "hair") also returns null.
	/// </summary>
	public static DefaultDressupTemplate Tem(params object[] keys)
	{
		DefaultDressupTemplate.Dic();
		// The first argument starts the key with no separator in front of it. Calling with no
		// arguments throws IndexOutOfRangeException here, and a null first argument throws
		// NullReferenceException.
		StringBuilder stringBuilder = new StringBuilder(keys[0].ToString());
		if (keys.Length > 1)
		{
			for (int i = 1; i < keys.Length; i++)
			{
				// Each later argument adds ":" before itself, so separators sit only between
				// segments and never at the end. This differs from the prefix Lis builds, which
				// always ends in a colon.
				stringBuilder.Append(":").Append(keys[i].ToString());
			}
		}
		DefaultDressupTemplate result;
		// TryGetValue avoids the KeyNotFoundException that the indexer would throw on a miss. A
		// miss falls through to return null, so callers need to check the result before using it.
		if (DefaultDressupTemplate.msData.TryGetValue(stringBuilder.ToString(), out result))
		{
			return result;
		}
		return null;
	}
}
