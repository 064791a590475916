/*
 * Holds a fixed, in-code table of sound entries keyed by strings of the form "Group:Id", built on
 * the first call to any static accessor. Dic fills the shared static dictionary once and returns
 * it. Tem joins its arguments with colons and looks up one exact key, returning null on a miss.
 * Lis joins its arguments the same way and returns every entry whose key begins with that
 * colon-bounded path. Each entry carries one or more sound names, two optional related keys, a
 * delay, a loop flag and a volume; this class only stores them and never interprets them.
 */
using System;
using System.Collections.Generic;
//自动建立的SoundTemplate类
public class SoundTemplate
{
    /// <summary>
    /// Same string as the dictionary key for this entry; segments are separated by colons, and both
    /// Tem and Lis depend on that separator when building and matching keys.
    /// </summary>
    public string key;
    /// <summary>
    /// Empty, or a key of this same table: for example P001:002 names itself here and P001:003 in
    /// MutexAndStopSoundID. Nothing in this class resolves or checks these values against msData.
    /// </summary>
    public string MutexSoundID;
    public string MutexAndStopSoundID;
    /// <summary>
    /// Holds one sound name or several joined by colons, such as the five names of P001:002; Tem
    /// and Lis return the string unsplit, and the P003: entry holds an empty string.
    /// </summary>
    public string Name;
    /// <summary>
    /// Zero for most entries; Enter:Select, Enter:P003 and P004:001 use 3, and Enter:P001 uses 2.
    /// </summary>
    public float Delay;
    /// <summary>
    /// Every entry that Dic adds sets IsLoop to false and Volume to 1.
    /// </summary>
    public bool IsLoop;
    public float Volume;

    /// <summary>
    /// Shared by all calls and filled once by Dic; Dic hands out this same instance, so any change
    /// made through it is seen by later Tem and Lis calls.
    /// </summary>
    protected static Dictionary<string, SoundTemplate> msData = new Dictionary<string, SoundTemplate>();
    /// <summary>
    /// Guards the one-time fill in Dic; it is set to true before any entry is added.
    /// </summary>
    protected static bool msIsInit = false;

    /// <summary>
    /// Builds a prefix from the arguments with a colon after each, then appends a colon to every
    /// stored key before comparing, so matches end only on segment boundaries. Lis("Home") gives
    /// "Home:" and returns the five Home entries, while Lis("Home", "1") gives "Home:1:", which is
    /// not a prefix of "Home:1001_click:", so it returns an empty list. With no arguments the
    /// prefix is empty and every entry is returned.
    /// </summary>
    public static List<SoundTemplate> Lis(params object[] keys)
    {
        Dic();
        // Starts empty so that a call with no arguments leaves an empty prefix, and StartsWith
        // with an empty string matches every key.
        string s = string.Empty;

        // ToString on each argument means a null argument throws, and numbers format without
        // padding, so passing 2 produces "2" rather than "002".
        foreach (var r in keys)
        {
            s += r.ToString() + ":";
        }
        // A new list is built on every call, so callers may change it without touching the table;
        // the entries in it are still the shared instances.
        List<SoundTemplate> lis = new List<SoundTemplate>();
        // Results follow the dictionary's enumeration order, and the Dictionary contract does not
        // promise that this matches the order of Add calls.
        foreach (var item in msData)
        {
            // The extra colon on the stored key lets a full key match as well: Lis("P001", "002")
            // builds "P001:002:", which equals the padded key of P001:002 and returns that single
            // entry.
            if ((item.Key.ToString() + ":").StartsWith(s))
            {
                lis.Add(item.Value);
            }
        }
        return lis;
    }

    /// <summary>
    /// Populates msData on the first call from any accessor; on every call it returns the same
    /// shared dictionary.
    /// </summary>
    public static Dictionary<string, SoundTemplate> Dic()
    {
        if (!msIsInit)
        {
            // Because the flag is set first, the entries are added at most once per process, even
            // if an Add throws partway through.
            msIsInit = true;

            // One variable is reused for every entry, but each block allocates a fresh object
            // before setting fields, so no two keys share an instance.
            SoundTemplate item;

            // Each block sets all seven fields and then adds the entry under its own key; the
            // Common group runs from Common:button to Common:015.
            item = new SoundTemplate();
            item.key = "Common:button";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "button";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            // Add is used rather than the indexer, so listing the same key twice throws
            // ArgumentException instead of overwriting the earlier entry.
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "Common:camera";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "camera";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "Common:close";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "close";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "Common:popup";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "popup";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            // Numeric ids are kept as strings, and their leading zeros are part of the key, so
            // lookups must pass "001", not 1.
            item = new SoundTemplate();
            item.key = "Common:001";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Common_001";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "Common:002";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Common_002";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "Common:006";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Common_006";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "Common:007";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Common_007";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "Common:012";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Common_012";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            // Common:013 stores the same Name as Common:002, so two keys lead to one sound name.
            item = new SoundTemplate();
            item.key = "Common:013";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Common_002";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            // Common:014 and Common:015 take names from the Dancing_ series, so a key's group and
            // its name prefix need not agree.
            item = new SoundTemplate();
            item.key = "Common:014";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Dancing_023";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "Common:015";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Dancing_024";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            // BGM group: Homepage plus four numbered entries; all of them have IsLoop false like
            // the rest of the table.
            item = new SoundTemplate();
            item.key = "BGM:Homepage";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "BGM_Homepage";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "BGM:001";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "BGM_001";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "BGM:002";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "BGM_002";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "BGM:003";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "BGM_003";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "BGM:004";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "BGM_004";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            // This entry's Name joins eight names with colons, the same separator used in keys, so
            // the string is only a list by convention.
            item = new SoundTemplate();
            item.key = "Home:001";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Princess01_001:Princess01_002:Princess02_001:Princess02_002:Princess03_001:Princess03_002:Princess04_001:Princess04_002";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            // The four click entries, 1001 to 1004, each map to a single name.
            item = new SoundTemplate();
            item.key = "Home:1001_click";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Princess01_005";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "Home:1002_click";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Princess02_005";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "Home:1003_click";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Princess03_005";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "Home:1004_click";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Princess04_005";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            // Enter entries for Select, P001, P002 and P003 are spread among other groups; their
            // position in the Add sequence does not affect Tem, which looks up by exact key.
            item = new SoundTemplate();
            item.key = "Enter:Select";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Dancing_001";
            item.Delay = 3f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            // The eleven Particles entries are scattered through the table, yet Lis("Particles")
            // still gathers all of them because matching uses only the key.
            item = new SoundTemplate();
            item.key = "Particles:choice";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Home_004";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "Enter:P001";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Dancing_002";
            item.Delay = 2f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            // MutexSoundID points back to this entry's own key and MutexAndStopSoundID to
            // P001:003; both are plain strings stored as given.
            item = new SoundTemplate();
            item.key = "P001:002";
            item.MutexSoundID = "P001:002";
            item.MutexAndStopSoundID = "P001:003";
            item.Name = "Dancing_008:Dancing_009:Dancing_010:Dancing_011:Dancing_016";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "P001:003";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Dancing_017:Dancing_018:Dancing_019";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "Particles:makeupface01";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Particles_makeup001";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "Particles:makeupface02";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Particles_makeup003";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "Enter:P002";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Dancing_003";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            // P002:002 and P002:003 carry the same Name lists as P001:002 and P001:003, with the
            // related keys pointing into the P002 group instead.
            item = new SoundTemplate();
            item.key = "P002:002";
            item.MutexSoundID = "P002:002";
            item.MutexAndStopSoundID = "P002:003";
            item.Name = "Dancing_008:Dancing_009:Dancing_010:Dancing_011:Dancing_016";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "P002:003";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Dancing_017:Dancing_018:Dancing_019";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "P002:004";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Dancing_006";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            // Each camera entry lists two names; since 1001_camera to 1004_camera sit under P002,
            // Lis("P002") returns them along with P002:002, P002:003 and P002:004.
            item = new SoundTemplate();
            item.key = "P002:1001_camera";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Princess01_003:Princess01_004";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "P002:1002_camera";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Princess02_003:Princess02_004";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "P002:1003_camera";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Princess03_003:Princess03_004";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "P002:1004_camera";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Princess04_003:Princess04_004";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "Particles:changedress";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Particles_change001";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "Particles:change003";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Particles_change003";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            // Particles:change005 and change007 reuse change003's name, just as change009 reuses
            // change006 and change008 reuses change004.
            item = new SoundTemplate();
            item.key = "Particles:change005";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Particles_change003";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "Particles:change007";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Particles_change003";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "Particles:change006";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Particles_change006";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "Particles:change009";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Particles_change006";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "Particles:change004";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Particles_change004";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "Particles:change008";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Particles_change004";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "Enter:P003";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Dancing_005";
            item.Delay = 3f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            // Only MutexSoundID is set here, to this entry's own key; MutexAndStopSoundID stays
            // empty.
            item = new SoundTemplate();
            item.key = "P003:004";
            item.MutexSoundID = "P003:004";
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Dancing_020:Dancing_021:Dancing_022:Dancing_011:Dancing_015:Dancing_013";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "P003:002";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Prince_001:Prince_002:Prince_003:Prince_004";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            // This key has an empty second segment and the entry has an empty Name; Tem("P003",
            // "") rebuilds exactly this key, and Lis("P003") includes it because "P003::" starts
            // with "P003:".
            item.key = "P003:";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = string.Empty;
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "P003:005";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            // These names are derived from the key itself rather than from a shared series, but
            // nothing in the code links Name to key.
            item.Name = "P003_005_1:P003_005_2:P003_005_3";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "P003:006";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "P003_006_1:P003_006_2:P003_006_3";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            // P004:007 is added before P004:001; the order of Add calls can affect only the order
            // Lis returns, not any lookup.
            item = new SoundTemplate();
            item.key = "P004:007";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "P004_007";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "P004:001";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "Dancing_007";
            item.Delay = 3f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "P004:002";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "P004_002";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "P004:003";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "P004_003";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            item = new SoundTemplate();
            item.key = "P004:004";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "P004_004";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


            // Last entry: the CG group has a single key.
            item = new SoundTemplate();
            item.key = "CG:01";
            item.MutexSoundID = string.Empty;
            item.MutexAndStopSoundID = string.Empty;
            item.Name = "CG_01";
            item.Delay = 0f;
            item.IsLoop = false;
            item.Volume = 1f;
            msData.Add(item.key, item);


        }
        // The same dictionary is returned whether or not this call performed the fill.
        return msData;
    }
    /// <summary>
    /// Joins all arguments with colons into one exact key: Tem("BGM", "001") looks up "BGM:001",
    /// and a single argument is used as the whole key, so Tem("BGM:001") finds the same entry.
    /// Returns null when no entry has that key.
    /// </summary>
    public static SoundTemplate Tem(params object[] keys)
    {
        Dic();

        // keys[0] is read unconditionally, so calling Tem with no arguments throws
        // IndexOutOfRangeException, and a null argument throws on ToString.
        System.Text.StringBuilder sb = new System.Text.StringBuilder(keys[0].ToString());
        if (keys.Length > 1)
        {
            for (int i = 1; i < keys.Length; i++)
            {
                sb.Append(":").Append(keys[i].ToString());
            }
        }

        SoundTemplate res;
        // Only an exact match counts: Tem("P001", 2) builds "P001:2", not "P001:002", and returns
        // null.
        if (msData.TryGetValue(sb.ToString(), out res))
        {
            return res;
        }
        return null;
    }

}
