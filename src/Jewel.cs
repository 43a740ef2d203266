/// <summary>
/// Serializable holder of a single integer type value.
/// </summary>
[System.Serializable]
public class Jewel {

	public int JewelType;
}
