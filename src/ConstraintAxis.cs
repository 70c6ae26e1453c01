/// <summary>
/// Serializable three-value axis enumeration with explicit values 0, 1 and 2.
/// </summary>
[System.Serializable]
public enum ConstraintAxis
{
	X = 0,
	Y = 1,
	Z = 2
}
