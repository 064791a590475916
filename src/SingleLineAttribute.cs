using UnityEngine;

/// <summary>
/// Marks a small serializable field (RangeOfIntegers) to be drawn on a single inspector line. It
/// changes nothing at run time.
/// </summary>
public class SingleLineAttribute : PropertyAttribute
{
	public SingleLineAttribute()
	{
	}
}
