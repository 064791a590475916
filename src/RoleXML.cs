/*
 * Writes and reads a SavedType as an XML file under Application.persistentDataPath. SaveXML builds
 * a SavedType root holding a typeList of innerType elements (time, location) and an orderList of
 * order integers. LoadXML clears the in-memory savedType, walks the same layout through LoadType
 * and LoadOrder, and returns the filled object. The danced flag of InnerType is not written.
 */
using System;
using System.Xml;
using System.IO;
using UnityEngine;

public class RoleXML : MonoBehaviour
{
    public SavedType savedType = new SavedType();

    // Use this for initialization
    void Start()
    {
    }

    //保存退场时间跟退场位置
    public void SaveXML(string filePath)
    {
        Debug.Log("Save path:     " + Application.persistentDataPath + "/" + filePath + ".xml");
        // filePath is a name without extension, and ".xml" is appended; "slot1" becomes
        // persistentDataPath/slot1.xml.
        string filename = Application.persistentDataPath + "/" + filePath + ".xml";

        XmlDocument xmlDoc = new XmlDocument();
        XmlNode declaration = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", string.Empty);
        xmlDoc.AppendChild(declaration);

        XmlNode root = xmlDoc.CreateElement("SavedType");
        xmlDoc.AppendChild(root);

        XmlNode typeListNode = xmlDoc.CreateNode(XmlNodeType.Element, "typeList", null);
        root.AppendChild(typeListNode);

        XmlNode orderListNode = xmlDoc.CreateNode(XmlNodeType.Element, "orderList", null);
        root.AppendChild(orderListNode);

        foreach (var item in savedType.typeList)
        {
            XmlNode innerTypeNode = xmlDoc.CreateNode(XmlNodeType.Element, "innerType", null);
            // time is formatted with the current culture and read back by float.Parse in LoadType,
            // which also uses the current culture.
            CreateNode(xmlDoc, innerTypeNode, "time", item.time.ToString());
            CreateNode(xmlDoc, innerTypeNode, "location", item.location.ToString());
            typeListNode.AppendChild(innerTypeNode);
        }

        foreach (var item in savedType.orderList)
        {
            CreateNode(xmlDoc, orderListNode, "order", item.ToString());
        }

        // A write failure is only logged. The File.Exists check afterwards reports whether any
        // file sits at the path, which can be one left by an earlier save.
        try
        {
            xmlDoc.Save(filename);
        }
        catch (Exception e)
        {
            Debug.LogError("Saved Failed");
        }

        if (File.Exists(filename))
            Debug.Log("Save path ok");
        else
            Debug.Log("Save path No");
    }

    //读取存档
    public SavedType LoadXML(string filePath)
    {
        // Clearing first means the returned object is this component's own savedType, refilled in
        // place; when the file is missing, it stays empty and null is returned.
        savedType.Clear();

        string filename = Application.persistentDataPath + "/" + filePath + ".xml";

        if (File.Exists(filename))
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With XmlResolver set to null, external references in the file, such as DTDs, are not
            // resolved.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(filename);

            // Children are matched by element name, and any element other than typeList or
            // orderList is ignored.
            XmlNodeList listNodes = xmlDoc.SelectSingleNode("SavedType").ChildNodes;

            foreach (XmlElement listNode in listNodes)
            {
                if (listNode.Name == "typeList")
                {
                    LoadType(listNode);
                }
                else if (listNode.Name == "orderList")
                {
                    LoadOrder(listNode);
                }
                else
                {
                }
            }

            return savedType;
        }
        else
        {
            Debug.LogWarning("Load Failed");
            return null;
        }
    }

    public void CreateNode(XmlDocument xmlDoc, XmlNode parentNode, string name, string value)
    {
        XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, name, null);
        node.InnerText = value;
        parentNode.AppendChild(node);
    }

    public void LoadType(XmlElement typeListNode)
    {
        // Within each child, unknown element names are skipped, and a missing time or location
        // keeps the InnerType defaults of 0 and an empty string.
        for (int childIndex = 0; childIndex < typeListNode.ChildNodes.Count; childIndex++)
        {
            XmlElement innerTypeNode = ((XmlElement)typeListNode.ChildNodes[childIndex]);
            SavedType.InnerType type = new SavedType.InnerType();

            foreach (XmlNode item in innerTypeNode.ChildNodes)
            {
                if (item.Name == "time")
                {
                    type.time = float.Parse(item.InnerText);
                }
                else if (item.Name == "location")
                {
                    type.location = item.InnerText;
                }
                else
                {
                }
            }

            savedType.typeList.Add(type);
        }
    }

    public void LoadOrder(XmlElement orderListNode)
    {
        foreach (XmlNode item in orderListNode.ChildNodes)
        {
            // Each order element's text must parse as an int; otherwise int.Parse throws, and the
            // exception leaves LoadXML.
            savedType.orderList.Add(int.Parse(item.InnerText));
        }
    }
}
