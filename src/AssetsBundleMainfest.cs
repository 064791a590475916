/*
 * Keeps a table from resource path to a version number and two CRC strings, and converts that
 * table to and from a JSON array whose objects carry Path, Version, UncompressCRC and CompressCRC.
 * ToJson writes the table out, and Serialize rebuilds the table from such text.
 */
using UnityEngine;
using TORVILOR;


public class AssetsBundleMainfest
{
    public class ResVersion
    {
        /// <summary>
        /// Entries made with the parameterless constructor start at version 1 with empty CRC
        /// strings until their fields are set.
        /// </summary>
        public int Version = 1;
        public string UncompressCRC = string.Empty;
        public string CompressCRC = string.Empty;
        public ResVersion()
        {

        }
        public ResVersion(string uncompressCRC, string compressCRC, int version)
        {
            Version = version;
            UncompressCRC = uncompressCRC;
            CompressCRC = compressCRC;
        }
    }

    public System.Collections.Generic.Dictionary<string, ResVersion> ResMainfest = new System.Collections.Generic.Dictionary<string, ResVersion>();

    public string ToJson()
    {
        if (ResMainfest.Count > 0)
        {
            // Each Add call makes jsData a JSON array holding one object per table entry.
            LitJson.JsonData jsData = new LitJson.JsonData();            
            foreach (var itor in ResMainfest)
            {
                LitJson.JsonData entry = new LitJson.JsonData();
                entry["Path"] = itor.Key;
                entry["Version"] =itor.Value.Version;
                entry["UncompressCRC"] = itor.Value.UncompressCRC;
                entry["CompressCRC"] = itor.Value.CompressCRC;
                jsData.Add(entry);
            }
            return jsData.ToJson();
        }
        return string.Empty;
    }

    public void Serialize(string json)
    {
        ResMainfest.Clear();
        // ToJson writes an empty manifest as an empty string, which reads back as no entries.
        if (string.IsNullOrEmpty(json))
        {
            return;
        }
        LitJson.JsonData jsData = LitJson.JsonMapper.ToObject(json);
        // The table was cleared above, so afterwards it holds only the entries listed in this
        // JSON. A Path that appears twice makes Add throw, and Version must be integer text for
        // int.Parse.
        for (int i = 0; i < jsData.Count; i++)
        {
            ResVersion res = new ResVersion();
            res.Version = int.Parse( jsData[i]["Version"].ToString());
            res.UncompressCRC = jsData[i]["UncompressCRC"].ToString();
            res.CompressCRC = jsData[i]["CompressCRC"].ToString();
            ResMainfest.Add(jsData[i]["Path"].ToString(), res);
        }
    }
}
