/// <summary>
/// Kind of material property a LightFlash drives.
/// </summary>
public enum TargetType
{
	Color,
	Float,
	Vector,
	Texture,
}
