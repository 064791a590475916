/// <summary>
/// An inclusive pair of integers shown on one inspector line (see SingleLineAttribute).
/// </summary>
[System.Serializable]
public class RangeOfIntegers
{
	public int Minimum;
	public int Maximum;
}
