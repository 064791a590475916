// Stand-in for PlistCS (PlistCS.Plist): writes and reads XML property lists by handing on to the
// plist-cil package (Claunia.PropertyList). Dictionaries with string keys become <dict>, lists and
// arrays <array>, strings <string>, whole numbers <integer>, other numbers <real>, bools
// <true/>/<false/>, byte[] <data>, DateTime <date>. Read back: Dictionary<string, object>,
// List<object>, string, int (long when too big), double, bool, byte[], DateTime.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Claunia.PropertyList;

namespace PlistCS
{
	public static class Plist
	{
		/// <summary>The property list in that file (XML or binary) as plain objects.</summary>
		public static object readPlist(string path)
		{
			NSObject root = PropertyListParser.Parse(new FileInfo(path));
			return FromNS(root);
		}

		/// <summary>Writes value as an XML property list to path.</summary>
		public static void writeXml(object value, string path)
		{
			NSObject root = ToNS(value);
			PropertyListParser.SaveAsXml(root, new FileInfo(path));
		}

		static NSObject ToNS(object value)
		{
			if (value == null)
			{
				return new NSString(string.Empty);
			}
			if (value is NSObject)
			{
				return (NSObject)value;
			}
			if (value is string)
			{
				return new NSString((string)value);
			}
			if (value is bool)
			{
				return new NSNumber((bool)value);
			}
			if (value is int || value is short || value is byte || value is sbyte || value is ushort)
			{
				return new NSNumber(System.Convert.ToInt32(value));
			}
			if (value is long || value is uint || value is ulong)
			{
				return new NSNumber(System.Convert.ToInt64(value));
			}
			if (value is float || value is double || value is decimal)
			{
				return new NSNumber(System.Convert.ToDouble(value));
			}
			if (value is System.DateTime)
			{
				return new NSDate((System.DateTime)value);
			}
			if (value is byte[])
			{
				return new NSData((byte[])value);
			}
			if (value is System.Enum)
			{
				return new NSString(value.ToString());
			}
			IDictionary dict = value as IDictionary;
			if (dict != null)
			{
				NSDictionary d = new NSDictionary();
				foreach (DictionaryEntry e in dict)
				{
					d.Add(e.Key.ToString(), ToNS(e.Value));
				}
				return d;
			}
			IEnumerable list = value as IEnumerable;
			if (list != null)
			{
				List<NSObject> items = new List<NSObject>();
				foreach (object o in list)
				{
					items.Add(ToNS(o));
				}
				return new NSArray(items.ToArray());
			}
			return new NSString(value.ToString());
		}

		static object FromNS(NSObject o)
		{
			NSDictionary d = o as NSDictionary;
			if (d != null)
			{
				Dictionary<string, object> result = new Dictionary<string, object>();
				foreach (KeyValuePair<string, NSObject> pair in d)
				{
					result[pair.Key] = FromNS(pair.Value);
				}
				return result;
			}
			NSArray a = o as NSArray;
			if (a != null)
			{
				List<object> result = new List<object>();
				for (int i = 0; i < a.Count; i++)
				{
					result.Add(FromNS(a[i]));
				}
				return result;
			}
			NSSet set = o as NSSet;
			if (set != null)
			{
				List<object> result = new List<object>();
				foreach (NSObject item in set)
				{
					result.Add(FromNS(item));
				}
				return result;
			}
			NSString s = o as NSString;
			if (s != null)
			{
				return s.Content;
			}
			NSNumber n = o as NSNumber;
			if (n != null)
			{
				if (n.isBoolean())
				{
					return n.ToBool();
				}
				if (n.isInteger())
				{
					long l = n.ToLong();
					if (l >= int.MinValue && l <= int.MaxValue)
					{
						return (int)l;
					}
					return l;
				}
				return n.ToDouble();
			}
			NSDate date = o as NSDate;
			if (date != null)
			{
				return date.Date;
			}
			NSData data = o as NSData;
			if (data != null)
			{
				return data.Bytes;
			}
			return o != null ? o.ToObject() : null;
		}
	}
}
