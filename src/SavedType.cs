/*
 * Serializable save data: a list of time and location records plus a list of integer orders, which
 * RoleXML writes to and reads from XML. Clear empties both lists in place.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class SavedType
{
    [Serializable]
    public class InnerType
    {
        public float time;
        public string location = string.Empty;
        public bool danced = false;

        public InnerType(float time, string location)
        {
            this.time = time;
            this.location = location;
        }

        public InnerType()
        {
        }
    }

    public List<SavedType.InnerType> typeList = new List<SavedType.InnerType>();
    public List<int> orderList = new List<int>();

    public void Clear()
    {
        typeList.Clear();
        orderList.Clear();
    }
}
