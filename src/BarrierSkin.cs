/// <summary>
/// Barrier looks; the tests expect Normal, Stripes and Blue to pick skin1, skin2 and skin3.
/// </summary>
public enum BarrierSkin
{
	Normal,
	Stripes,
	Blue
}
