/*
 * Names two configuration sources: Card (value 0) and Monster (value 1).
 */
namespace battle
{
	public enum EConfigSource
	{
		Card,
		Monster
	}
}
