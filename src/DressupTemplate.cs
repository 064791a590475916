/*
 * Keeps a fixed catalogue of dress-up item records in one static dictionary for the whole process,
 * keyed by strings such as "Hair_05", and answers lookups against it. Dic fills the dictionary on
 * its first call and returns it. Lis and Tem both call Dic before reading, so callers may use any
 * of the three first. Tem joins its arguments with colons and does one exact key lookup, giving
 * null on a miss. Lis puts a colon after every argument and scans all entries for keys that begin
 * with that prefix. All three hand out the stored record objects themselves, so a change made
 * through any result is seen by every later caller.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each instance is a plain record of six public string fields, with no constructor logic and no
/// validation. The only instances this class makes are the ones Dic builds and stores. Lis, Tem and
/// Dic return those same objects rather than copies, so every field here can be changed by any
/// holder of a result.
/// </summary>
public class DressupTemplate
{
    /// <summary>
    /// Dic uses this field as the dictionary key when it stores the record, so for every stored
    /// entry the field and the dictionary key start out equal. Changing the field later does not
    /// re-key the dictionary. Tem and Lis match on the dictionary key, so a record whose field was
    /// edited is still found under its old key and not under the new one.
    /// </summary>
    public string key;
    /// <summary>
    /// In every entry Dic adds, this equals the text of key before the underscore, for example
    /// "Hair" for "Hair_17". Neither Lis nor Tem reads it, so a category cannot be selected through
    /// them. Lis("Hair") builds the prefix "Hair:", which no "Hair_NN:" key starts with, so it
    /// returns an empty list, and Tem("Hair") returns null.
    /// </summary>
    public string Type;
    /// <summary>
    /// Kept as raw text and never parsed in this class. Three shapes occur among the stored
    /// entries: an empty string for most categories, a suffix of the form "_NN" for crowns that
    /// repeats the key's own number, and a parenthesised triple of equal decimal numbers for
    /// dresses. Any code that reads this field has to accept all three shapes.
    /// </summary>
    public string LocationAdjust;
    /// <summary>
    /// Holds one resource path, or, for Bracelets_01 to Bracelets_09, two identical paths joined by
    /// a comma with no spaces. Paths come in three forms: under "Entities/Character/Texture/",
    /// under "Entities/DressUp/Prefab/", and bare names such as "necklace_01" or "dress_01" with no
    /// folder part. The number in a path need not match the key's number, for example Hair_12 uses
    /// hair_16.
    /// </summary>
    public string ResName;
    /// <summary>
    /// Either empty, a single name such as "Epos3", or a comma-joined list such as
    /// "Epos5_L,Epos5_R". In every stored entry that has a list here, EffectName holds the same
    /// number of comma-separated items. Splitting both fields on commas therefore yields lists of
    /// equal length that line up by position.
    /// </summary>
    public string EffectPoint;
    /// <summary>
    /// Particle resource path, or comma-joined paths. It is empty for entries 01 to 10 of the
    /// Eyeline, Eyeshadow, Blusher, Lipstick and Lipgloss groups. For the eleventh entry of those
    /// same five groups it is set while EffectPoint stays empty, so a non-empty effect name does
    /// not imply a non-empty effect point.
    /// </summary>
    public string EffectName;

    /// <summary>
    /// The one catalogue for the whole process, shared by every caller. It starts empty and only
    /// Dic adds to it. Because it is protected, a subclass can read it directly, but doing so
    /// before anything has called Dic sees zero entries. It uses the default string comparer, so
    /// lookups are ordinal and case-sensitive: "brow_01" does not find "Brow_01".
    /// </summary>
    protected static Dictionary<string, DressupTemplate> msData = new Dictionary<string, DressupTemplate>();
    /// <summary>
    /// False until the first call to Dic, which sets it to true. Nothing in this class sets it
    /// back, so the catalogue is built at most once per process. A subclass that set it to true
    /// before Dic had run would leave the dictionary empty for every later lookup, because the fill
    /// code would be skipped.
    /// </summary>
    protected static bool msIsInit = false;

    /// <summary>
    /// Returns a new list of stored records whose key, with a colon appended, starts with the
    /// colon-terminated join of the arguments. No stored key contains a colon, so one argument
    /// matches at most the one record whose key equals it. Lis("Crown_05") gives the Crown_05
    /// record and Lis("Crown") gives an empty list. Two or more arguments give an empty list,
    /// because the prefix then has an inner colon that no key has. The result is never null.
    /// </summary>
    public static List<DressupTemplate> Lis(params object[] keys)
    {
        // Called only for its side effect of filling msData on first use; the returned dictionary
        // is ignored. Without this call, a Lis that ran before any Dic or Tem would scan an empty
        // dictionary and return an empty list even for a valid key.
        Dic();

        // With no arguments, prefix stays the empty string and every entry in the catalogue is
        // returned. An argument that is null throws NullReferenceException in the loop below
        // before anything is matched.
        string prefix = string.Empty;
        // Each argument is converted with ToString, so non-string arguments are accepted: Lis(7)
        // builds the prefix "7:", which matches nothing here. Passing an explicit null array, as
        // Lis((object[])null), makes the foreach itself throw NullReferenceException before any
        // prefix is built.
        foreach (var v in keys)
        {
            // Every piece, including the last, is followed by a colon, so a non-empty prefix
            // always ends in one. The colon acts as a terminator: Lis("Dress_1") builds
            // "Dress_1:", and "Dress_10:" differs from it at the eighth character. So Dress_10 to
            // Dress_19 are not picked up, and the result is empty because no key is exactly
            // "Dress_1".
            prefix += v.ToString() + ":";
        }
        // A fresh list on every call, so a caller may add to, remove from or sort it without
        // touching msData. The records it holds are still the shared ones.
        List<DressupTemplate> temList = new List<DressupTemplate>();
        // A linear scan over every stored entry on every call, 211 of them once Dic has finished,
        // however narrow the prefix is. Matches are added in the order that Dictionary enumeration
        // yields them, and the Dictionary type does not promise that this matches insertion order.
        foreach (KeyValuePair<string, DressupTemplate> kv in msData)
        {
            // Appending a colon to the stored key is what makes any match possible. The prefix
            // always ends in a colon and the keys contain none, so without it no key would ever
            // start with a non-empty prefix. String.StartsWith with a single string argument
            // compares using the current culture. The stored keys use only ASCII letters, digits
            // and underscores.
            if ((kv.Key.ToString() + ":").StartsWith(prefix))
            {
                // Adds the stored record itself, not a copy. Setting a field on an item from the
                // returned list changes what Tem, Dic and later Lis calls return for that key.
                temList.Add(kv.Value);
            }
        }

        // Empty, never null, when nothing matches, so callers can test Count instead of checking
        // for null.
        return temList;
    }

    /// <summary>
    /// Builds the catalogue on the first call and returns the same dictionary object on that call
    /// and every later one. Callers get the live dictionary, so an entry they add or remove through
    /// it is seen by Lis and Tem afterwards. After the first call, the method does only a flag test
    /// and a return.
    /// </summary>
    public static Dictionary<string, DressupTemplate> Dic()
    {
        if (msIsInit == false)
        {
            // The flag is raised before the first Add. If any Add below throws, for example an
            // ArgumentException because a key already in msData is added again, the exception
            // propagates and the flag stays true. Every later call then returns whatever entries
            // had been added so far, without retrying. The same happens if a subclass put an entry
            // with one of these keys into msData before the first call.
            msIsInit = true;
            // One variable is reused for every entry, but each block begins with a new instance.
            // Assigning the fields without that new would overwrite a record that is already
            // stored. Several keys would then point at one object holding the last values written.
            DressupTemplate tempTem = new DressupTemplate();
            // Keys follow the pattern of the Type text, an underscore and a two-digit number. The
            // Brow group runs from Brow_01 to Brow_10. All ten share EffectPoint "Epos1" and the
            // same EffectName and differ only in key and ResName. For example, Tem("Brow_01")
            // returns this record, whose ResName ends in "brow_01_d".
            tempTem.key = "Brow_01";
            tempTem.Type = "Brow";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/brow_01_d";
            tempTem.EffectPoint = "Epos1";
            tempTem.EffectName = "Particles/p001/makeupface01";
            // Dictionary.Add throws on a key that is already present, so every key literal in this
            // method must be distinct. A new entry copied from an existing block needs its key
            // changed, or the fill stops at that block with the flag already set.
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Brow_02";
            tempTem.Type = "Brow";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/brow_02_d";
            tempTem.EffectPoint = "Epos1";
            tempTem.EffectName = "Particles/p001/makeupface01";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Brow_03";
            tempTem.Type = "Brow";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/brow_03_d";
            tempTem.EffectPoint = "Epos1";
            tempTem.EffectName = "Particles/p001/makeupface01";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Brow_04";
            tempTem.Type = "Brow";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/brow_04_d";
            tempTem.EffectPoint = "Epos1";
            tempTem.EffectName = "Particles/p001/makeupface01";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Brow_05";
            tempTem.Type = "Brow";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/brow_05_d";
            tempTem.EffectPoint = "Epos1";
            tempTem.EffectName = "Particles/p001/makeupface01";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Brow_06";
            tempTem.Type = "Brow";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/brow_06_d";
            tempTem.EffectPoint = "Epos1";
            tempTem.EffectName = "Particles/p001/makeupface01";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Brow_07";
            tempTem.Type = "Brow";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/brow_07_d";
            tempTem.EffectPoint = "Epos1";
            tempTem.EffectName = "Particles/p001/makeupface01";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Brow_08";
            tempTem.Type = "Brow";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/brow_08_d";
            tempTem.EffectPoint = "Epos1";
            tempTem.EffectName = "Particles/p001/makeupface01";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Brow_09";
            tempTem.Type = "Brow";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/brow_09_d";
            tempTem.EffectPoint = "Epos1";
            tempTem.EffectName = "Particles/p001/makeupface01";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Brow_10";
            tempTem.Type = "Brow";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/brow_10_d";
            tempTem.EffectPoint = "Epos1";
            tempTem.EffectName = "Particles/p001/makeupface01";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            // Eyes_01 to Eyes_10 reuse the Brow group's EffectPoint and EffectName. Only key, Type
            // and the texture path change from block to block.
            tempTem.key = "Eyes_01";
            tempTem.Type = "Eyes";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyes_01_d";
            tempTem.EffectPoint = "Epos1";
            tempTem.EffectName = "Particles/p001/makeupface01";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyes_02";
            tempTem.Type = "Eyes";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyes_02_d";
            tempTem.EffectPoint = "Epos1";
            tempTem.EffectName = "Particles/p001/makeupface01";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyes_03";
            tempTem.Type = "Eyes";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyes_03_d";
            tempTem.EffectPoint = "Epos1";
            tempTem.EffectName = "Particles/p001/makeupface01";
            msData.Add(tempTem.key, tempTem);


            tempTem = new DressupTemplate();
            tempTem.key = "Eyes_04";
            tempTem.Type = "Eyes";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyes_04_d";
            tempTem.EffectPoint = "Epos1";
            tempTem.EffectName = "Particles/p001/makeupface01";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyes_05";
            tempTem.Type = "Eyes";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyes_05_d";
            tempTem.EffectPoint = "Epos1";
            tempTem.EffectName = "Particles/p001/makeupface01";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyes_06";
            tempTem.Type = "Eyes";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyes_06_d";
            tempTem.EffectPoint = "Epos1";
            tempTem.EffectName = "Particles/p001/makeupface01";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyes_07";
            tempTem.Type = "Eyes";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyes_07_d";
            tempTem.EffectPoint = "Epos1";
            tempTem.EffectName = "Particles/p001/makeupface01";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyes_08";
            tempTem.Type = "Eyes";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyes_08_d";
            tempTem.EffectPoint = "Epos1";
            tempTem.EffectName = "Particles/p001/makeupface01";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyes_09";
            tempTem.Type = "Eyes";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyes_09_d";
            tempTem.EffectPoint = "Epos1";
            tempTem.EffectName = "Particles/p001/makeupface01";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyes_10";
            tempTem.Type = "Eyes";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyes_10_d";
            tempTem.EffectPoint = "Epos1";
            tempTem.EffectName = "Particles/p001/makeupface01";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            // Eyelash_01 to Eyelash_10 again share "Epos1" and the same effect path. Brow, Eyes
            // and Eyelash are thus the three groups whose thirty entries have identical effect
            // fields.
            tempTem.key = "Eyelash_01";
            tempTem.Type = "Eyelash";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyelash_01_d";
            tempTem.EffectPoint = "Epos1";
            tempTem.EffectName = "Particles/p001/makeupface01";
            msData.Add(tempTem.key, tempTem);


            tempTem = new DressupTemplate();
            tempTem.key = "Eyelash_02";
            tempTem.Type = "Eyelash";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyelash_02_d";
            tempTem.EffectPoint = "Epos1";
            tempTem.EffectName = "Particles/p001/makeupface01";
            msData.Add(tempTem.key, tempTem);


            tempTem = new DressupTemplate();
            tempTem.key = "Eyelash_03";
            tempTem.Type = "Eyelash";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyelash_03_d";
            tempTem.EffectPoint = "Epos1";
            tempTem.EffectName = "Particles/p001/makeupface01";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyelash_04";
            tempTem.Type = "Eyelash";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyelash_04_d";
            tempTem.EffectPoint = "Epos1";
            tempTem.EffectName = "Particles/p001/makeupface01";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyelash_05";
            tempTem.Type = "Eyelash";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyelash_05_d";
            tempTem.EffectPoint = "Epos1";
            tempTem.EffectName = "Particles/p001/makeupface01";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyelash_06";
            tempTem.Type = "Eyelash";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyelash_06_d";
            tempTem.EffectPoint = "Epos1";
            tempTem.EffectName = "Particles/p001/makeupface01";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyelash_07";
            tempTem.Type = "Eyelash";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyelash_07_d";
            tempTem.EffectPoint = "Epos1";
            tempTem.EffectName = "Particles/p001/makeupface01";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyelash_08";
            tempTem.Type = "Eyelash";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyelash_08_d";
            tempTem.EffectPoint = "Epos1";
            tempTem.EffectName = "Particles/p001/makeupface01";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyelash_09";
            tempTem.Type = "Eyelash";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyelash_09_d";
            tempTem.EffectPoint = "Epos1";
            tempTem.EffectName = "Particles/p001/makeupface01";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyelash_10";
            tempTem.Type = "Eyelash";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyelash_10_d";
            tempTem.EffectPoint = "Epos1";
            tempTem.EffectName = "Particles/p001/makeupface01";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            // From here through the Lipgloss group, entries numbered 01 to 10 carry empty
            // EffectPoint and EffectName. Code that plays an effect from a record must handle both
            // fields being empty strings for these items. Splitting an empty string on commas
            // gives one empty item, not zero items.
            tempTem.key = "Eyeline_01";
            tempTem.Type = "Eyeline";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyeline_01_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyeline_02";
            tempTem.Type = "Eyeline";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyeline_02_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyeline_03";
            tempTem.Type = "Eyeline";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyeline_03_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyeline_04";
            tempTem.Type = "Eyeline";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyeline_04_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyeline_05";
            tempTem.Type = "Eyeline";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyeline_05_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyeline_06";
            tempTem.Type = "Eyeline";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyeline_06_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyeline_07";
            tempTem.Type = "Eyeline";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyeline_07_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyeline_08";
            tempTem.Type = "Eyeline";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyeline_08_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyeline_09";
            tempTem.Type = "Eyeline";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyeline_09_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyeline_10";
            tempTem.Type = "Eyeline";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyeline_10_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            // The eleventh Eyeline entry differs from the other ten: its ResName is the shared
            // "clean" texture, and it has an EffectName but no EffectPoint. Eyeshadow_11,
            // Blusher_11, Lipstick_11 and Lipgloss_11 repeat this exact pattern. Five keys
            // therefore share one ResName, and a resource path cannot be mapped back to a single
            // key.
            tempTem.key = "Eyeline_11";
            tempTem.Type = "Eyeline";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/clean";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "Particles/p001/clean";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            // Eyeshadow has eleven entries. Eyeshadow_01 to Eyeshadow_10 point at numbered
            // textures and carry no effect, as the Eyeline entries do.
            tempTem.key = "Eyeshadow_01";
            tempTem.Type = "Eyeshadow";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyeshadow_01_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyeshadow_02";
            tempTem.Type = "Eyeshadow";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyeshadow_02_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyeshadow_03";
            tempTem.Type = "Eyeshadow";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyeshadow_03_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyeshadow_04";
            tempTem.Type = "Eyeshadow";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyeshadow_04_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyeshadow_05";
            tempTem.Type = "Eyeshadow";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyeshadow_05_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyeshadow_06";
            tempTem.Type = "Eyeshadow";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyeshadow_06_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyeshadow_07";
            tempTem.Type = "Eyeshadow";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyeshadow_07_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyeshadow_08";
            tempTem.Type = "Eyeshadow";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyeshadow_08_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyeshadow_09";
            tempTem.Type = "Eyeshadow";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyeshadow_09_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Eyeshadow_10";
            tempTem.Type = "Eyeshadow";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eyeshadow_10_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);


            tempTem = new DressupTemplate();
            // Same clean pattern as Eyeline_11. Tem("Eyeshadow_11") and Tem("Eyeline_11") return
            // different objects whose ResName, EffectPoint and EffectName are equal, so a change
            // to one does not reach the other.
            tempTem.key = "Eyeshadow_11";
            tempTem.Type = "Eyeshadow";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/clean";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "Particles/p001/clean";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            // Blusher also has eleven entries: ten numbered textures without effects, followed by
            // the clean entry.
            tempTem.key = "Blusher_01";
            tempTem.Type = "Blusher";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/blusher_01_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Blusher_02";
            tempTem.Type = "Blusher";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/blusher_02_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Blusher_03";
            tempTem.Type = "Blusher";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/blusher_03_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Blusher_04";
            tempTem.Type = "Blusher";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/blusher_04_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Blusher_05";
            tempTem.Type = "Blusher";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/blusher_05_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Blusher_06";
            tempTem.Type = "Blusher";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/blusher_06_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Blusher_07";
            tempTem.Type = "Blusher";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/blusher_07_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Blusher_08";
            tempTem.Type = "Blusher";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/blusher_08_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Blusher_09";
            tempTem.Type = "Blusher";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/blusher_09_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Blusher_10";
            tempTem.Type = "Blusher";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/blusher_10_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            // Blusher's clean entry. Lis("Blusher_11") returns a one-item list holding this
            // record. Lis("Blusher_12") returns an empty list and Tem("Blusher_12") returns null,
            // since the group stops at eleven.
            tempTem.key = "Blusher_11";
            tempTem.Type = "Blusher";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/clean";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "Particles/p001/clean";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            // Lipstick has eleven entries like the three groups before it. Tem and Lis match only
            // on the key, so the text of ResName plays no part in finding these records.
            tempTem.key = "Lipstick_01";
            tempTem.Type = "Lipstick";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/lipgloss_01_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Lipstick_02";
            tempTem.Type = "Lipstick";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/lipgloss_02_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Lipstick_03";
            tempTem.Type = "Lipstick";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/lipgloss_03_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Lipstick_04";
            tempTem.Type = "Lipstick";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/lipgloss_04_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Lipstick_05";
            tempTem.Type = "Lipstick";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/lipgloss_05_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Lipstick_06";
            tempTem.Type = "Lipstick";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/lipgloss_06_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Lipstick_07";
            tempTem.Type = "Lipstick";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/lipgloss_07_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Lipstick_08";
            tempTem.Type = "Lipstick";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/lipgloss_08_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Lipstick_09";
            tempTem.Type = "Lipstick";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/lipgloss_09_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Lipstick_10";
            tempTem.Type = "Lipstick";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/lipgloss_10_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            // Lipstick's clean entry, with the same three values as the other clean entries.
            // Tem("Lipstick_11") finds it by exact key.
            tempTem.key = "Lipstick_11";
            tempTem.Type = "Lipstick";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/clean";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "Particles/p001/clean";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            // Lipgloss has eleven entries and is the last group whose numbered entries carry no
            // effect. Every group after it has a non-empty EffectPoint and EffectName on every
            // entry.
            tempTem.key = "Lipgloss_01";
            tempTem.Type = "Lipgloss";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/lipstick_01_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Lipgloss_02";
            tempTem.Type = "Lipgloss";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/lipstick_02_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Lipgloss_03";
            tempTem.Type = "Lipgloss";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/lipstick_03_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Lipgloss_04";
            tempTem.Type = "Lipgloss";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/lipstick_04_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Lipgloss_05";
            tempTem.Type = "Lipgloss";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/lipstick_05_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Lipgloss_06";
            tempTem.Type = "Lipgloss";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/lipstick_06_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Lipgloss_07";
            tempTem.Type = "Lipgloss";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/lipstick_07_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Lipgloss_08";
            tempTem.Type = "Lipgloss";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/lipstick_08_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Lipgloss_09";
            tempTem.Type = "Lipgloss";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/lipstick_09_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Lipgloss_10";
            tempTem.Type = "Lipgloss";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/lipstick_10_d";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            // Last of the five clean entries. Its EffectName, like theirs, is set while its
            // EffectPoint stays empty.
            tempTem.key = "Lipgloss_11";
            tempTem.Type = "Lipgloss";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/clean";
            tempTem.EffectPoint = "";
            tempTem.EffectName = "Particles/p001/clean";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            // Facepaint has ten entries and no clean entry, so Tem("Facepaint_11") returns null.
            // All ten use EffectPoint "Epos2" together with a particle path different from the
            // Brow group's.
            tempTem.key = "Facepaint_01";
            tempTem.Type = "Facepaint";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/facepaint_01_d";
            tempTem.EffectPoint = "Epos2";
            tempTem.EffectName = "Particles/p001/makeupface02";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Facepaint_02";
            tempTem.Type = "Facepaint";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/facepaint_02_d";
            tempTem.EffectPoint = "Epos2";
            tempTem.EffectName = "Particles/p001/makeupface02";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Facepaint_03";
            tempTem.Type = "Facepaint";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/facepaint_03_d";
            tempTem.EffectPoint = "Epos2";
            tempTem.EffectName = "Particles/p001/makeupface02";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Facepaint_04";
            tempTem.Type = "Facepaint";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/facepaint_04_d";
            tempTem.EffectPoint = "Epos2";
            tempTem.EffectName = "Particles/p001/makeupface02";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Facepaint_05";
            tempTem.Type = "Facepaint";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/facepaint_05_d";
            tempTem.EffectPoint = "Epos2";
            tempTem.EffectName = "Particles/p001/makeupface02";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Facepaint_06";
            tempTem.Type = "Facepaint";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/facepaint_06_d";
            tempTem.EffectPoint = "Epos2";
            tempTem.EffectName = "Particles/p001/makeupface02";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Facepaint_07";
            tempTem.Type = "Facepaint";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/facepaint_07_d";
            tempTem.EffectPoint = "Epos2";
            tempTem.EffectName = "Particles/p001/makeupface02";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Facepaint_08";
            tempTem.Type = "Facepaint";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/facepaint_08_d";
            tempTem.EffectPoint = "Epos2";
            tempTem.EffectName = "Particles/p001/makeupface02";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Facepaint_09";
            tempTem.Type = "Facepaint";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/facepaint_09_d";
            tempTem.EffectPoint = "Epos2";
            tempTem.EffectName = "Particles/p001/makeupface02";
            msData.Add(tempTem.key, tempTem);


            tempTem = new DressupTemplate();
            tempTem.key = "Facepaint_10";
            tempTem.Type = "Facepaint";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/facepaint_10_d";
            tempTem.EffectPoint = "Epos2";
            tempTem.EffectName = "Particles/p001/makeupface02";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            // Hair has 28 entries, all prefab paths under "Entities/DressUp/Prefab/" and all with
            // EffectPoint "Epos4" and the same effect path. Hair_01 to Hair_11 load the prefab
            // with the same number as the key.
            tempTem.key = "Hair_01";
            tempTem.Type = "Hair";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/DressUp/Prefab/hair_01";
            tempTem.EffectPoint = "Epos4";
            tempTem.EffectName = "Particles/p002/change004";
            msData.Add(tempTem.key, tempTem);


            tempTem = new DressupTemplate();
            tempTem.key = "Hair_02";
            tempTem.Type = "Hair";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/DressUp/Prefab/hair_02";
            tempTem.EffectPoint = "Epos4";
            tempTem.EffectName = "Particles/p002/change004";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Hair_03";
            tempTem.Type = "Hair";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/DressUp/Prefab/hair_03";
            tempTem.EffectPoint = "Epos4";
            tempTem.EffectName = "Particles/p002/change004";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Hair_04";
            tempTem.Type = "Hair";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/DressUp/Prefab/hair_04";
            tempTem.EffectPoint = "Epos4";
            tempTem.EffectName = "Particles/p002/change004";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Hair_05";
            tempTem.Type = "Hair";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/DressUp/Prefab/hair_05";
            tempTem.EffectPoint = "Epos4";
            tempTem.EffectName = "Particles/p002/change004";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Hair_06";
            tempTem.Type = "Hair";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/DressUp/Prefab/hair_06";
            tempTem.EffectPoint = "Epos4";
            tempTem.EffectName = "Particles/p002/change004";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Hair_07";
            tempTem.Type = "Hair";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/DressUp/Prefab/hair_07";
            tempTem.EffectPoint = "Epos4";
            tempTem.EffectName = "Particles/p002/change004";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Hair_08";
            tempTem.Type = "Hair";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/DressUp/Prefab/hair_08";
            tempTem.EffectPoint = "Epos4";
            tempTem.EffectName = "Particles/p002/change004";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Hair_09";
            tempTem.Type = "Hair";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/DressUp/Prefab/hair_09";
            tempTem.EffectPoint = "Epos4";
            tempTem.EffectName = "Particles/p002/change004";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Hair_10";
            tempTem.Type = "Hair";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/DressUp/Prefab/hair_10";
            tempTem.EffectPoint = "Epos4";
            tempTem.EffectName = "Particles/p002/change004";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Hair_11";
            tempTem.Type = "Hair";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/DressUp/Prefab/hair_11";
            tempTem.EffectPoint = "Epos4";
            tempTem.EffectName = "Particles/p002/change004";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            // From Hair_12 on, the key number and the prefab number diverge: Hair_12 loads
            // hair_16, Hair_13 loads hair_17, and so on. Across all 28 hair entries, each prefab
            // from hair_01 to hair_28 is used exactly once. Lookups must go by key, and the prefab
            // number is not a guide to it.
            tempTem.key = "Hair_12";
            tempTem.Type = "Hair";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/DressUp/Prefab/hair_16";
            tempTem.EffectPoint = "Epos4";
            tempTem.EffectName = "Particles/p002/change004";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Hair_13";
            tempTem.Type = "Hair";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/DressUp/Prefab/hair_17";
            tempTem.EffectPoint = "Epos4";
            tempTem.EffectName = "Particles/p002/change004";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Hair_14";
            tempTem.Type = "Hair";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/DressUp/Prefab/hair_20";
            tempTem.EffectPoint = "Epos4";
            tempTem.EffectName = "Particles/p002/change004";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Hair_15";
            tempTem.Type = "Hair";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/DressUp/Prefab/hair_14";
            tempTem.EffectPoint = "Epos4";
            tempTem.EffectName = "Particles/p002/change004";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Hair_16";
            tempTem.Type = "Hair";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/DressUp/Prefab/hair_22";
            tempTem.EffectPoint = "Epos4";
            tempTem.EffectName = "Particles/p002/change004";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Hair_17";
            tempTem.Type = "Hair";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/DressUp/Prefab/hair_27";
            tempTem.EffectPoint = "Epos4";
            tempTem.EffectName = "Particles/p002/change004";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Hair_18";
            tempTem.Type = "Hair";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/DressUp/Prefab/hair_12";
            tempTem.EffectPoint = "Epos4";
            tempTem.EffectName = "Particles/p002/change004";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Hair_19";
            tempTem.Type = "Hair";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/DressUp/Prefab/hair_18";
            tempTem.EffectPoint = "Epos4";
            tempTem.EffectName = "Particles/p002/change004";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Hair_20";
            tempTem.Type = "Hair";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/DressUp/Prefab/hair_21";
            tempTem.EffectPoint = "Epos4";
            tempTem.EffectName = "Particles/p002/change004";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Hair_21";
            tempTem.Type = "Hair";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/DressUp/Prefab/hair_25";
            tempTem.EffectPoint = "Epos4";
            tempTem.EffectName = "Particles/p002/change004";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Hair_22";
            tempTem.Type = "Hair";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/DressUp/Prefab/hair_15";
            tempTem.EffectPoint = "Epos4";
            tempTem.EffectName = "Particles/p002/change004";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Hair_23";
            tempTem.Type = "Hair";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/DressUp/Prefab/hair_23";
            tempTem.EffectPoint = "Epos4";
            tempTem.EffectName = "Particles/p002/change004";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Hair_24";
            tempTem.Type = "Hair";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/DressUp/Prefab/hair_26";
            tempTem.EffectPoint = "Epos4";
            tempTem.EffectName = "Particles/p002/change004";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Hair_25";
            tempTem.Type = "Hair";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/DressUp/Prefab/hair_24";
            tempTem.EffectPoint = "Epos4";
            tempTem.EffectName = "Particles/p002/change004";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Hair_26";
            tempTem.Type = "Hair";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/DressUp/Prefab/hair_13";
            tempTem.EffectPoint = "Epos4";
            tempTem.EffectName = "Particles/p002/change004";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Hair_27";
            tempTem.Type = "Hair";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/DressUp/Prefab/hair_19";
            tempTem.EffectPoint = "Epos4";
            tempTem.EffectName = "Particles/p002/change004";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            // Hair_28 is the last hair entry. Like Hair_23, its prefab number happens to match its
            // key number, unlike most of the entries from Hair_12 on.
            tempTem.key = "Hair_28";
            tempTem.Type = "Hair";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/DressUp/Prefab/hair_28";
            tempTem.EffectPoint = "Epos4";
            tempTem.EffectName = "Particles/p002/change004";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            // Earring has ten entries with EffectPoint "Epos2", the same point that the Facepaint
            // group uses, but with a different particle path.
            tempTem.key = "Earring_01";
            tempTem.Type = "Earring";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eraring_01_d";
            tempTem.EffectPoint = "Epos2";
            tempTem.EffectName = "Particles/p002/change007";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Earring_02";
            tempTem.Type = "Earring";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eraring_02_d";
            tempTem.EffectPoint = "Epos2";
            tempTem.EffectName = "Particles/p002/change007";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Earring_03";
            tempTem.Type = "Earring";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eraring_03_d";
            tempTem.EffectPoint = "Epos2";
            tempTem.EffectName = "Particles/p002/change007";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Earring_04";
            tempTem.Type = "Earring";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eraring_04_d";
            tempTem.EffectPoint = "Epos2";
            tempTem.EffectName = "Particles/p002/change007";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Earring_05";
            tempTem.Type = "Earring";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eraring_05_d";
            tempTem.EffectPoint = "Epos2";
            tempTem.EffectName = "Particles/p002/change007";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Earring_06";
            tempTem.Type = "Earring";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eraring_06_d";
            tempTem.EffectPoint = "Epos2";
            tempTem.EffectName = "Particles/p002/change007";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Earring_07";
            tempTem.Type = "Earring";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eraring_07_d";
            tempTem.EffectPoint = "Epos2";
            tempTem.EffectName = "Particles/p002/change007";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Earring_08";
            tempTem.Type = "Earring";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eraring_08_d";
            tempTem.EffectPoint = "Epos2";
            tempTem.EffectName = "Particles/p002/change007";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Earring_09";
            tempTem.Type = "Earring";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eraring_09_d";
            tempTem.EffectPoint = "Epos2";
            tempTem.EffectName = "Particles/p002/change007";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Earring_10";
            tempTem.Type = "Earring";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/eraring_10_d";
            tempTem.EffectPoint = "Epos2";
            tempTem.EffectName = "Particles/p002/change007";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            // Necklace has ten entries whose ResName is a bare name with no folder part, unlike
            // the texture and prefab paths above. Any code that loads from ResName gets a
            // differently shaped string for these records.
            tempTem.key = "Necklace_01";
            tempTem.Type = "Necklace";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "necklace_01";
            tempTem.EffectPoint = "Epos2";
            tempTem.EffectName = "Particles/p002/change003";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Necklace_02";
            tempTem.Type = "Necklace";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "necklace_02";
            tempTem.EffectPoint = "Epos2";
            tempTem.EffectName = "Particles/p002/change003";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Necklace_03";
            tempTem.Type = "Necklace";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "necklace_03";
            tempTem.EffectPoint = "Epos2";
            tempTem.EffectName = "Particles/p002/change003";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Necklace_04";
            tempTem.Type = "Necklace";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "necklace_04";
            tempTem.EffectPoint = "Epos2";
            tempTem.EffectName = "Particles/p002/change003";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Necklace_05";
            tempTem.Type = "Necklace";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "necklace_05";
            tempTem.EffectPoint = "Epos2";
            tempTem.EffectName = "Particles/p002/change003";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Necklace_06";
            tempTem.Type = "Necklace";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "necklace_06";
            tempTem.EffectPoint = "Epos2";
            tempTem.EffectName = "Particles/p002/change003";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Necklace_07";
            tempTem.Type = "Necklace";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "necklace_07";
            tempTem.EffectPoint = "Epos2";
            tempTem.EffectName = "Particles/p002/change003";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Necklace_08";
            tempTem.Type = "Necklace";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "necklace_08";
            tempTem.EffectPoint = "Epos2";
            tempTem.EffectName = "Particles/p002/change003";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Necklace_09";
            tempTem.Type = "Necklace";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "necklace_09";
            tempTem.EffectPoint = "Epos2";
            tempTem.EffectName = "Particles/p002/change003";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Necklace_10";
            tempTem.Type = "Necklace";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "necklace_10";
            tempTem.EffectPoint = "Epos2";
            tempTem.EffectName = "Particles/p002/change003";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            // Glove has ten entries, each with one texture path but two effect points and two
            // effect names. Both fields are comma-joined pairs of equal length, and the two effect
            // names are the same path.
            tempTem.key = "Glove_01";
            tempTem.Type = "Glove";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/glove_01_d";
            tempTem.EffectPoint = "Epos5_L,Epos5_R";
            tempTem.EffectName = "Particles/p002/change008,Particles/p002/change008";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Glove_02";
            tempTem.Type = "Glove";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/glove_02_d";
            tempTem.EffectPoint = "Epos5_L,Epos5_R";
            tempTem.EffectName = "Particles/p002/change008,Particles/p002/change008";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Glove_03";
            tempTem.Type = "Glove";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/glove_03_d";
            tempTem.EffectPoint = "Epos5_L,Epos5_R";
            tempTem.EffectName = "Particles/p002/change008,Particles/p002/change008";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Glove_04";
            tempTem.Type = "Glove";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/glove_04_d";
            tempTem.EffectPoint = "Epos5_L,Epos5_R";
            tempTem.EffectName = "Particles/p002/change008,Particles/p002/change008";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Glove_05";
            tempTem.Type = "Glove";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/glove_05_d";
            tempTem.EffectPoint = "Epos5_L,Epos5_R";
            tempTem.EffectName = "Particles/p002/change008,Particles/p002/change008";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Glove_06";
            tempTem.Type = "Glove";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/glove_06_d";
            tempTem.EffectPoint = "Epos5_L,Epos5_R";
            tempTem.EffectName = "Particles/p002/change008,Particles/p002/change008";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Glove_07";
            tempTem.Type = "Glove";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/glove_07_d";
            tempTem.EffectPoint = "Epos5_L,Epos5_R";
            tempTem.EffectName = "Particles/p002/change008,Particles/p002/change008";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Glove_08";
            tempTem.Type = "Glove";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/glove_08_d";
            tempTem.EffectPoint = "Epos5_L,Epos5_R";
            tempTem.EffectName = "Particles/p002/change008,Particles/p002/change008";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Glove_09";
            tempTem.Type = "Glove";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/glove_09_d";
            tempTem.EffectPoint = "Epos5_L,Epos5_R";
            tempTem.EffectName = "Particles/p002/change008,Particles/p002/change008";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Glove_10";
            tempTem.Type = "Glove";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/glove_10_d";
            tempTem.EffectPoint = "Epos5_L,Epos5_R";
            tempTem.EffectName = "Particles/p002/change008,Particles/p002/change008";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            // Dress has 28 entries whose LocationAdjust is a parenthesised triple with its three
            // numbers equal. The values among the dresses are 0.7, 0.9, 1.3 and 1.4. ResName is a
            // bare name, as in the Necklace group, and every dress uses EffectPoint "Epos3".
            tempTem.key = "Dress_01";
            tempTem.Type = "Dress";
            tempTem.LocationAdjust = "(1.3, 1.3, 1.3)";
            tempTem.ResName = "dress_01";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/changedress";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Dress_02";
            tempTem.Type = "Dress";
            // Dress_02 is the only entry in the catalogue whose triple uses 1.4. Every other dress
            // uses 0.7, 0.9 or 1.3.
            tempTem.LocationAdjust = "(1.4, 1.4, 1.4)";
            tempTem.ResName = "dress_02";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/changedress";

            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Dress_03";
            tempTem.Type = "Dress";
            tempTem.LocationAdjust = "(0.7, 0.7, 0.7)";
            tempTem.ResName = "dress_03";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/changedress";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Dress_04";
            tempTem.Type = "Dress";
            tempTem.LocationAdjust = "(1.3, 1.3, 1.3)";
            tempTem.ResName = "dress_04";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/changedress";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Dress_05";
            tempTem.Type = "Dress";
            tempTem.LocationAdjust = "(1.3, 1.3, 1.3)";
            tempTem.ResName = "dress_05";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/changedress";
            msData.Add(tempTem.key, tempTem);


            tempTem = new DressupTemplate();
            tempTem.key = "Dress_06";
            tempTem.Type = "Dress";
            tempTem.LocationAdjust = "(0.7, 0.7, 0.7)";
            tempTem.ResName = "dress_06";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/changedress";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Dress_07";
            tempTem.Type = "Dress";
            tempTem.LocationAdjust = "(1.3, 1.3, 1.3)";
            tempTem.ResName = "dress_07";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/changedress";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Dress_08";
            tempTem.Type = "Dress";
            tempTem.LocationAdjust = "(0.7, 0.7, 0.7)";
            tempTem.ResName = "dress_08";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/changedress";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Dress_09";
            tempTem.Type = "Dress";
            tempTem.LocationAdjust = "(0.9, 0.9, 0.9)";
            tempTem.ResName = "dress_09";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/changedress";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Dress_10";
            tempTem.Type = "Dress";
            tempTem.LocationAdjust = "(1.3, 1.3, 1.3)";
            tempTem.ResName = "dress_10";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/changedress";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Dress_11";
            tempTem.Type = "Dress";
            tempTem.LocationAdjust = "(0.7, 0.7, 0.7)";
            tempTem.ResName = "dress_11";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/changedress";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Dress_12";
            tempTem.Type = "Dress";
            tempTem.LocationAdjust = "(0.7, 0.7, 0.7)";
            // From Dress_12 on, the key number and the resource number diverge: Dress_12 loads
            // dress_15 and Dress_13 loads dress_12. Across all 28 dress entries, each name from
            // dress_01 to dress_28 is used exactly once.
            tempTem.ResName = "dress_15";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/changedress";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Dress_13";
            tempTem.Type = "Dress";
            tempTem.LocationAdjust = "(1.3, 1.3, 1.3)";
            tempTem.ResName = "dress_12";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/changedress";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Dress_14";
            tempTem.Type = "Dress";
            tempTem.LocationAdjust = "(0.7, 0.7, 0.7)";
            tempTem.ResName = "dress_16";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/changedress";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Dress_15";
            tempTem.Type = "Dress";
            tempTem.LocationAdjust = "(1.3, 1.3, 1.3)";
            tempTem.ResName = "dress_26";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/changedress";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Dress_16";
            tempTem.Type = "Dress";
            tempTem.LocationAdjust = "(0.9, 0.9, 0.9)";
            tempTem.ResName = "dress_20";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/changedress";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Dress_17";
            tempTem.Type = "Dress";
            tempTem.LocationAdjust = "(1.3, 1.3, 1.3)";
            tempTem.ResName = "dress_23";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/changedress";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Dress_18";
            tempTem.Type = "Dress";
            tempTem.LocationAdjust = "(0.7, 0.7, 0.7)";
            tempTem.ResName = "dress_13";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/changedress";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Dress_19";
            tempTem.Type = "Dress";
            tempTem.LocationAdjust = "(0.7, 0.7, 0.7)";
            tempTem.ResName = "dress_22";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/changedress";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Dress_20";
            tempTem.Type = "Dress";
            tempTem.LocationAdjust = "(1.3, 1.3, 1.3)";
            tempTem.ResName = "dress_28";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/changedress";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Dress_21";
            tempTem.Type = "Dress";
            tempTem.LocationAdjust = "(1.3, 1.3, 1.3)";
            tempTem.ResName = "dress_27";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/changedress";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Dress_22";
            tempTem.Type = "Dress";
            tempTem.LocationAdjust = "(0.9, 0.9, 0.9)";
            tempTem.ResName = "dress_25";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/changedress";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Dress_23";
            tempTem.Type = "Dress";
            tempTem.LocationAdjust = "(0.7, 0.7, 0.7)";
            tempTem.ResName = "dress_14";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/changedress";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Dress_24";
            tempTem.Type = "Dress";
            tempTem.LocationAdjust = "(1.3, 1.3, 1.3)";
            tempTem.ResName = "dress_19";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/changedress";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Dress_25";
            tempTem.Type = "Dress";
            tempTem.LocationAdjust = "(0.7, 0.7, 0.7)";
            tempTem.ResName = "dress_17";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/changedress";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Dress_26";
            tempTem.Type = "Dress";
            tempTem.LocationAdjust = "(0.9, 0.9, 0.9)";
            tempTem.ResName = "dress_18";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/changedress";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Dress_27";
            tempTem.Type = "Dress";
            tempTem.LocationAdjust = "(1.3, 1.3, 1.3)";
            tempTem.ResName = "dress_21";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/changedress";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Dress_28";
            tempTem.Type = "Dress";
            tempTem.LocationAdjust = "(0.7, 0.7, 0.7)";
            tempTem.ResName = "dress_24";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/changedress";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            // Bracelets_01 to Bracelets_09 hold comma pairs in all three of ResName, EffectPoint
            // and EffectName, and the two texture paths in each pair are identical. Splitting any
            // of the three on commas gives two items.
            tempTem.key = "Bracelets_01";
            tempTem.Type = "Bracelets";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/bracelet_01_d,Entities/Character/Texture/bracelet_01_d";
            tempTem.EffectPoint = "Epos5_L,Epos5_R";
            tempTem.EffectName = "Particles/p002/change005,Particles/p002/change005";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Bracelets_02";
            tempTem.Type = "Bracelets";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/bracelet_02_d,Entities/Character/Texture/bracelet_02_d";
            tempTem.EffectPoint = "Epos5_L,Epos5_R";
            tempTem.EffectName = "Particles/p002/change005,Particles/p002/change005";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Bracelets_03";
            tempTem.Type = "Bracelets";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/bracelet_03_d,Entities/Character/Texture/bracelet_03_d";
            tempTem.EffectPoint = "Epos5_L,Epos5_R";
            tempTem.EffectName = "Particles/p002/change005,Particles/p002/change005";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Bracelets_04";
            tempTem.Type = "Bracelets";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/bracelet_04_d,Entities/Character/Texture/bracelet_04_d";
            tempTem.EffectPoint = "Epos5_L,Epos5_R";
            tempTem.EffectName = "Particles/p002/change005,Particles/p002/change005";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Bracelets_05";
            tempTem.Type = "Bracelets";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/bracelet_05_d,Entities/Character/Texture/bracelet_05_d";
            tempTem.EffectPoint = "Epos5_L,Epos5_R";
            tempTem.EffectName = "Particles/p002/change005,Particles/p002/change005";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Bracelets_06";
            tempTem.Type = "Bracelets";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/bracelet_06_d,Entities/Character/Texture/bracelet_06_d";
            tempTem.EffectPoint = "Epos5_L,Epos5_R";
            tempTem.EffectName = "Particles/p002/change005,Particles/p002/change005";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Bracelets_07";
            tempTem.Type = "Bracelets";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/bracelet_07_d,Entities/Character/Texture/bracelet_07_d";
            tempTem.EffectPoint = "Epos5_L,Epos5_R";
            tempTem.EffectName = "Particles/p002/change005,Particles/p002/change005";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Bracelets_08";
            tempTem.Type = "Bracelets";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/bracelet_08_d,Entities/Character/Texture/bracelet_08_d";
            tempTem.EffectPoint = "Epos5_L,Epos5_R";
            tempTem.EffectName = "Particles/p002/change005,Particles/p002/change005";

            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Bracelets_09";
            tempTem.Type = "Bracelets";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/bracelet_09_d,Entities/Character/Texture/bracelet_09_d";
            tempTem.EffectPoint = "Epos5_L,Epos5_R";
            tempTem.EffectName = "Particles/p002/change005,Particles/p002/change005";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            // Bracelets_10 differs from the other nine: each of those three fields holds a single
            // item, and the only point is "Epos5_L". Code that splits on commas therefore meets
            // both two-item and one-item lists within the same category.
            tempTem.key = "Bracelets_10";
            tempTem.Type = "Bracelets";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/bracelet_10_d";
            tempTem.EffectPoint = "Epos5_L";
            tempTem.EffectName = "Particles/p002/change005";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            // Shoes has ten entries with EffectPoint "Epos3", the point also used by the Dress
            // group, but with a different particle path.
            tempTem.key = "Shoes_01";
            tempTem.Type = "Shoes";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/shoes_01_d";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/change009";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Shoes_02";
            tempTem.Type = "Shoes";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/shoes_02_d";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/change009";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Shoes_03";
            tempTem.Type = "Shoes";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/shoes_03_d";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/change009";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Shoes_04";
            tempTem.Type = "Shoes";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/shoes_04_d";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/change009";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Shoes_05";
            tempTem.Type = "Shoes";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/shoes_05_d";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/change009";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Shoes_06";
            tempTem.Type = "Shoes";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/shoes_06_d";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/change009";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Shoes_07";
            tempTem.Type = "Shoes";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/shoes_07_d";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/change009";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Shoes_08";
            tempTem.Type = "Shoes";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/shoes_08_d";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/change009";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Shoes_09";
            tempTem.Type = "Shoes";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/shoes_09_d";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/change009";

            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Shoes_10";
            tempTem.Type = "Shoes";
            tempTem.LocationAdjust = "";
            tempTem.ResName = "Entities/Character/Texture/shoes_10_d";
            tempTem.EffectPoint = "Epos3";
            tempTem.EffectName = "Particles/p002/change009";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            // Crown has ten prefab entries with EffectPoint "Epos6". In each of them,
            // LocationAdjust is an underscore plus the key's own number: Crown_07 carries "_07".
            tempTem.key = "Crown_01";
            tempTem.Type = "Crown";
            tempTem.LocationAdjust = "_01";
            tempTem.ResName = "Entities/DressUp/Prefab/crown_01";
            tempTem.EffectPoint = "Epos6";
            tempTem.EffectName = "Particles/p002/change006";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Crown_02";
            tempTem.Type = "Crown";
            tempTem.LocationAdjust = "_02";
            tempTem.ResName = "Entities/DressUp/Prefab/crown_02";
            tempTem.EffectPoint = "Epos6";
            tempTem.EffectName = "Particles/p002/change006";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Crown_03";
            tempTem.Type = "Crown";
            tempTem.LocationAdjust = "_03";
            tempTem.ResName = "Entities/DressUp/Prefab/crown_03";
            tempTem.EffectPoint = "Epos6";
            tempTem.EffectName = "Particles/p002/change006";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Crown_04";
            tempTem.Type = "Crown";
            tempTem.LocationAdjust = "_04";
            tempTem.ResName = "Entities/DressUp/Prefab/crown_04";
            tempTem.EffectPoint = "Epos6";
            tempTem.EffectName = "Particles/p002/change006";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Crown_05";
            tempTem.Type = "Crown";
            tempTem.LocationAdjust = "_05";
            tempTem.ResName = "Entities/DressUp/Prefab/crown_05";
            tempTem.EffectPoint = "Epos6";
            tempTem.EffectName = "Particles/p002/change006";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Crown_06";
            tempTem.Type = "Crown";
            tempTem.LocationAdjust = "_06";
            tempTem.ResName = "Entities/DressUp/Prefab/crown_06";
            tempTem.EffectPoint = "Epos6";
            tempTem.EffectName = "Particles/p002/change006";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Crown_07";
            tempTem.Type = "Crown";
            tempTem.LocationAdjust = "_07";
            tempTem.ResName = "Entities/DressUp/Prefab/crown_07";
            tempTem.EffectPoint = "Epos6";
            tempTem.EffectName = "Particles/p002/change006";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Crown_08";
            tempTem.Type = "Crown";
            tempTem.LocationAdjust = "_08";
            tempTem.ResName = "Entities/DressUp/Prefab/crown_08";
            tempTem.EffectPoint = "Epos6";
            tempTem.EffectName = "Particles/p002/change006";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Crown_09";
            tempTem.Type = "Crown";
            tempTem.LocationAdjust = "_09";
            tempTem.ResName = "Entities/DressUp/Prefab/crown_09";
            tempTem.EffectPoint = "Epos6";
            tempTem.EffectName = "Particles/p002/change006";
            msData.Add(tempTem.key, tempTem);

            tempTem = new DressupTemplate();
            tempTem.key = "Crown_10";
            tempTem.Type = "Crown";
            tempTem.LocationAdjust = "_10";
            tempTem.ResName = "Entities/DressUp/Prefab/crown_10";
            tempTem.EffectPoint = "Epos6";
            tempTem.EffectName = "Particles/p002/change006";
            msData.Add(tempTem.key, tempTem);

        }

        // Returns the reference to the shared dictionary, the same object on every call. This
        // includes calls after a fill that an exception had cut short.
        return msData;
    }

    /// <summary>
    /// Exact key lookup. Tem("Hair_05") returns that record. Tem("Hair", "05") joins to "Hair:05",
    /// which is not a key, so it returns null. Lis ends its prefix with a colon and Tem does not,
    /// yet for one argument both find only the record whose key is exactly that argument: Tem
    /// returns it alone, and Lis returns it inside a list.
    /// </summary>
    public static DressupTemplate Tem(params object[] keys)
    {
        // Makes sure msData is filled. Without it, a Tem that ran before any Dic or Lis would miss
        // every key and return null.
        Dic();
        // Reads keys[0] without a check. Tem() with no arguments throws IndexOutOfRangeException.
        // A null array or a null first element throws NullReferenceException, because keys[0] or
        // its ToString is reached on null.
        System.Text.StringBuilder builder = new System.Text.StringBuilder(keys[0].ToString());
        // Puts a colon before each later argument and none after the last: Tem("A", "B", "C")
        // builds "A:B:C". No stored key contains a colon, so any call with two or more arguments
        // returns null for this catalogue.
        if (keys.Length > 1)
        {
            for (int i = 1; i < keys.Length; ++i)
            {
                // Each later argument is also converted with ToString, so a null among them throws
                // NullReferenceException here, after the first argument has been accepted.
                builder.Append(":").Append(keys[i].ToString());
            }
        }
        DressupTemplate result;
        // TryGetValue does not throw on a missing key. The comparison is ordinal and
        // case-sensitive, so Tem("crown_01") misses the "Crown_01" entry and falls through to the
        // null return.
        if (msData.TryGetValue(builder.ToString(), out result))
        {
            // The stored object itself, not a copy, so a field changed through it changes the
            // catalogue for every later caller.
            return result;
        }

        // Null is the only signal of a miss, so callers must check for it before reading any
        // field.
        return null;
    }
}
