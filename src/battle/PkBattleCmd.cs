/*
 * Battle command codes; request codes run from 1 to 6.
 */
namespace battle
{
	public enum PkBattleCmd
	{
		MATCH_PLAYER = 1,
		GET_BATTLE_RECORDS,
		BATTLE,
		TO_BATTLE,
		TO_REVENGE,
		TO_REPEAT_MATCH,
		/// <summary>
		/// Push codes restart at 10001, so PUSH_ADD_RECORD is 10004.
		/// </summary>
		PUSH_BATTLE = 10001,
		PUSH_BATTLE_RESULT,
		PUSH_INIT_BATTLE,
		PUSH_ADD_RECORD
	}
}
