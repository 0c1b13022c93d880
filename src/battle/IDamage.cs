/*
 * Declares damage entry points taking the source actor plus an int or DamageVo.
 */
namespace battle
{
	public interface IDamage
	{
		void Damage(HBattleActor form, int damageNum);

		void Damage(HBattleActor form, DamageVo damage);

		void SkillDamage(HBattleActor form, int damageNum);
	}
}
