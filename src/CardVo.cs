/*
 * Holds one card's state as carried in the card list and sync messages, and works out its combat
 * figures from that state when they are read. The HP, ATK, MTK and DEF getters take a WorldRule
 * base plus a power curve of the raw attribute. They scale that by the summed crystal bonus and
 * then add flat equipment bonuses, so they re-read equipList, equipstartsList and crystal on every
 * call and cache nothing. GetBestSkillID differs: it keeps the chosen skill config after the first
 * successful scan. UICardNetVo groups plain message bodies for card actions, and CardAttribute
 * pairs an attribute type with a flat amount.
 */
using System;
using System.Collections.Generic;
using GameType;

public class CardVo
{
    public GetWayType wayType;

    public long onlyId; //唯一编号

    public int cardId; //卡牌唯一ID，可以从CardCfg得到卡牌配置信息

    public string name;  //名字

    public int star;  //星级

    public int level;  //等级

    public int cardType;  //OtherConst.COMMON普通卡牌，OtherConst.RANDOM随机卡牌

    public int Transfer;  //转职ID

    public int exp;  //经验值

    public int career;

    public bool isDead;

    public bool isDenfense;//是否布防

    public bool isDecompose;

    public BattleType battleType;//是否正在战斗,

    public int physique; //卡牌体魄

    public int magic;  //卡牌灵力

    public int meet;  //卡牌幸福

    public int singTime;

    public int solid;  //卡牌体力

    public int power;  //卡牌力量

    public int deft;  // 卡牌敏捷

    public int fighting;  // 卡牌战力

    public int lucky;  //卡牌幸运

    public long restTime;//总共休息时间

    public bool isRest;//是否在休息中

    public int CurrentHP;//卡牌当前血量

    /// <summary>
    /// 装备列表
    /// </summary>
    public List<int> equipList = new List<int>(); //没穿装备为0

    /// <summary>
    /// 装备强化列表
    /// </summary>
    public List<int> equipstartsList = new List<int>();

    /// <summary>
    /// 额外附加的道具ID列表（食物道具等）（目前为一个食物道具）
    /// </summary>
    public List<int> addedBuffItem = new List<int>();

    public List<int> skill = new List<int>(); //卡牌技能  没有技能为0

    public List<int> crystal = new List<int>();  //没有加晶为0

    /// <summary>
    /// 是否能用（判断是否包括空引用与flase）
    /// </summary>
    public static implicit operator bool(CardVo card)
    {
        // Lets a card be tested directly in a condition; the result is true for any non-null
        // reference, whatever the card's fields hold.
        return card != null;
    }


    public CardCfg CardCfg
    {
        get
        {
            // The config is looked up by cardId on every read, so a change to cardId takes effect
            // at once.
            return BaseCfgHelper<CardCfgHelper, CardCfg>.instance.GetCfg(cardId);
        }
    }

    public CareerCfg CareerCfg
    {
        get
        {
            CareerCfg cfg = BaseCfgHelper<CareerCfgHelper, CareerCfg>.instance.GetCfg(career);
            // An unknown career id is logged and answered with a fresh default CareerCfg, so this
            // getter never returns null; each failed read builds a new object.
            if (cfg == null)
            {
                UnityEngine.Debug.Log("career is null === id = " + career + ",,,,cardid = " + cardId);
                return new CareerCfg();
            }
            return cfg;
        }
        // The setter is empty, so assigning CareerCfg has no effect; only career decides what the
        // getter returns.
        set { }
    }

    public CardExpCfg ExpCfg
    {
        get
        {
            // Keyed by the current level, so the experience row follows level changes without any
            // refresh.
            return BaseCfgHelper<CardExpCfgHelper, CardExpCfg>.instance.GetCfg(level);
        }
    }

    /// <summary>
    /// Cache for GetBestSkillID. It is set only there and is not reset in this class, so once it is
    /// filled, later edits to skill do not change the returned id.
    /// </summary>
    private SkillCfg BestSkill = null;

    public int GetBestSkillID()
    {
        // The scan runs only while nothing is cached; if no slot resolves to a known skill,
        // BestSkill stays null and the scan repeats on the next call.
        if (BestSkill == null)
        {
            SkillCfg skillCfg;
            for (int i = 0; i < skill.Count; i++)
            {
                if (skill[i] != 0)
                {
                    skillCfg = BaseCfgHelper<SkillCfgHelper, SkillCfg>.instance.GetCfg(skill[i]);
                    if (skillCfg != null)
                    {
                        // Higher rarity wins, and on equal rarity the lower id wins. Example:
                        // (rarity 2, id 50) and (rarity 2, id 30) pick 30, and a rarity 3 skill
                        // beats both.
                        if (BestSkill == null || BestSkill.rarity < skillCfg.rarity || (BestSkill.rarity == skillCfg.rarity && BestSkill.id > skillCfg.id))
                        {
                            BestSkill = skillCfg;
                        }
                    }
                }
            }
        }
        // 0 means no slot held a known skill, the same 0 that marks an empty skill slot.
        return BestSkill == null ? 0 : BestSkill.id;
    }

    public int HP
    {
        get
        {
            // Physique raised to 0.875, then doubled. Example: physique 256 gives 256^0.875 = 128,
            // so 256 is added to initial_HP before crystal scaling.
            float value = WorldRule.initial_HP + UnityEngine.Mathf.Pow(physique, 0.875f) * 2;
            double addHp = GetCrystalAddNum(CardAttributeType.HP);
            // Crystal bonuses are fractions summed over all crystals and applied as one
            // multiplier: a total of 0.1 makes the value 1.1 times larger. Equipment is added
            // afterwards, so it is not scaled.
            value *= (float)(1 + addHp);
            value += GetEquipAddNum(CardAttributeType.HP);
            return UnityEngine.Mathf.RoundToInt(value);
        }
    }

    public int ATK
    {
        get
        {
            // Power raised to 5/6, then halved. Example: power 64 gives 64^(5/6) = 32, so 16 is
            // added to initial_ATK.
            float value = WorldRule.initial_ATK + UnityEngine.Mathf.Pow(power, 0.8333333f) / 2;
            double addAtk = GetCrystalAddNum(CardAttributeType.Atk);
            value *= (float)(1 + addAtk);
            value += GetEquipAddNum(CardAttributeType.Atk);
            return UnityEngine.Mathf.RoundToInt(value);
        }
    }

    public int MTK
    {
        get
        {
            // Same shape as ATK, but fed by magic and by the MP attribute type for both crystal
            // and equipment bonuses.
            float value = WorldRule.initial_MP + UnityEngine.Mathf.Pow(magic, 0.8333333f) / 2;
            double addMp = GetCrystalAddNum(CardAttributeType.MP);
            value *= (float)(1 + addMp);
            value += GetEquipAddNum(CardAttributeType.MP);
            return UnityEngine.Mathf.RoundToInt(value);
        }
    }

    public int DEF
    {
        get
        {
            // Solid raised to 0.8, then quartered. Example: solid 32 gives 32^0.8 = 16, so 4 is
            // added to initial_DEF.
            float value = WorldRule.initial_DEF + UnityEngine.Mathf.Pow(solid, 0.8f) / 4;
            double addDef = GetCrystalAddNum(CardAttributeType.Defense);
            value *= (float)(1 + addDef);
            value += GetEquipAddNum(CardAttributeType.Defense);
            return UnityEngine.Mathf.RoundToInt(value);
        }
    }

    public float CoolDown
    {
        get
        {
            // Higher deft enlarges the divisor and so shortens the cooldown. For example, deft 27
            // adds 27^(2/3) = 9. Crystals and equipment play no part here.
            return WorldRule.initial_coolDown / (WorldRule.initial_coolDownAdd + UnityEngine.Mathf.Pow(deft, 0.6666667f));
        }
    }

    public float Dodge
    {
        get
        {
            // With lucky 0 the ratio is 1 and the result is 0.05; luck raises it from there. For
            // example, lucky 8 adds 8^(2/3) = 4 to the numerator.
            return (WorldRule.initial_dodge + UnityEngine.Mathf.Pow(lucky, 0.6666667f)) / WorldRule.initial_dodge * 0.05f;
        }
    }

    /// <summary>
    /// 装备属性提升
    /// </summary>
    private int GetEquipAddNum(CardAttributeType attribute)
    {
        // Sums flat bonuses over every worn slot: the equipment's own entry for this attribute,
        // plus a star bonus where it applies. Entries of 0 are empty slots and are skipped.
        int value = 0;
        EquipCfg equipcfg;
        ItemCfg itemCfg;
        CardAttribute cAttri;
        for (int i = 0; i < equipList.Count; i++)
        {
            if (equipList[i] != 0)
            {
                itemCfg = BaseCfgHelper<ItemCfgHelper, ItemCfg>.instance.GetCfg(equipList[i]);
                // Only items of type Equip count, and their useArg is the key into the equipment
                // table.
                if (itemCfg != null && itemCfg.type == GameType.EItemType.Equip)
                {
                    equipcfg = BaseCfgHelper<EquipCfgHelper, EquipCfg>.instance.GetCfg(itemCfg.useArg);
                    if (equipcfg != null)
                    {
                        // Find returns the first match, so a second entry of the same type in
                        // myAttribute is not added.
                        cAttri = equipcfg.myAttribute.Find(a => a.type == attribute);
                        if (cAttri != null)
                        {
                            value += cAttri.num;
                        }
                        // Stars are matched to equipment by index i, so the two lists must stay
                        // aligned; a null or shorter star list simply gives no star bonus.
                        // Example: 3 stars with addStarVol 5 add 15 when addStarType names this
                        // attribute.
                        if (equipstartsList != null && equipstartsList.Count > i
                            && equipstartsList[i] != 0 && equipcfg.addStarType == (int)attribute)
                        {
                            value += equipstartsList[i] * equipcfg.addStarVol;
                        }
                    }
                }
            }
        }
        return value;
    }

    /// <summary>
    /// 水晶属性提升
    /// </summary>
    private double GetCrystalAddNum(CardAttributeType attribute)
    {
        // Walks crystal the same way as GetEquipAddNum walks equipment, but only Crystal items
        // count. The sum is a fraction that the stat getters use as a multiplier.
        double value = 0;
        AttrPlusCfg cfg;
        ItemCfg itemCfg;
        CrystalAttribute cAttri;
        for (int i = 0; i < crystal.Count; i++)
        {
            if (crystal[i] != 0)
            {
                itemCfg = BaseCfgHelper<ItemCfgHelper, ItemCfg>.instance.GetCfg(crystal[i]);
                if (itemCfg != null && itemCfg.type == GameType.EItemType.Crystal)
                {
                    cfg = BaseCfgHelper<AttrPlusCfgHelper, AttrPlusCfg>.instance.GetCfg(itemCfg.useArg);
                    if (cfg != null)
                    {
                        // Only the first entry for the attribute is counted.
                        cAttri = cfg.AllAttribute.Find(a => a.attribute == attribute);
                        if (cAttri != null)
                        {
                            value += cAttri.value;
                        }
                    }
                }
            }
        }
        return value;
    }

    public CardState CurrentState
    {
        get
        {
            // The order sets priority: a dead card reports Dead even if battleType still names a
            // task, and any battleType not listed maps to None.
            if (isDead) return CardState.Dead;
            if (battleType == BattleType.CaveTaskBattle) return CardState.CaveTask;
            if (battleType == BattleType.MonsterTaskBattle) return CardState.MonsterTask;
            if (battleType == BattleType.Mercenary) return CardState.Mercenary;
            return CardState.None;
        }
    }
}


/// <summary>
/// The nested classes are plain message bodies with public fields and no logic.
/// </summary>
public class UICardNetVo
{
    /// <summary>
    /// 卡牌升星
    /// </summary>
    public class AddStarCardCVo
    {
        public System.Int64 card;// 卡牌唯一ID
    }

    /// <summary>
    /// 卡牌重生
    /// </summary>
    public class AdvanceCardCVo
    {
        public System.Int64 card;// 卡牌唯一ID
    }

    /// <summary>
    /// 卡牌合成
    /// </summary>
    public class CardCompoundCVo
    {
        public int itemId;//用于合成的卡牌图纸id
    }

    public class BuyRolePackageSVo : CommonResult
    {
        public int buyRoleCount;//	已购买角色数量
        public int currPackageNum;//	当前角色背包数量
    }

    public class UpgradeCardCVo
    {
        public System.Int64 cardOnlyId;//卡牌唯一ID
        public int number;//材料数量
    }

    public class ResurrectionCVo
    {
        public long cardOnlyId;//卡牌唯一ID
    }

    /// <summary>
    /// 卡牌列表
    /// </summary>
    public class CardListSVo : CommonResult
    {
        public List<CardVo> cardList;//卡牌列表
        public int currCardLimit;//玩家角色背包上限（最多有多少个卡牌）
        public int buyRoleCount;//已购买角色数量
    }

    /// <summary>
    /// 删除卡牌通知
    /// </summary>
    public class DeleteCardSVo : CommonResult
    {
        public System.Int64 cardOnlyId;//卡牌唯一ID
    }

    /// <summary>
    /// 卡牌等级转职
    /// </summary>
    public class TransferCardCVo
    {
        public System.Int32 transferId;//转职ID
        public Int64 cardOnlyId;//卡牌唯一ID
    }

    /// <summary>
    /// 修炼卡牌
    /// </summary>
    public class CultivateCardCVo
    {
        public System.Int64 cardOnlyId;//卡牌唯一ID
        public int item;//道具Id
        public int number;//道具数量    占用此处字段
    }

    /// <summary>
    /// 同步卡牌信息到客户端
    /// </summary>
    public class SynCardInfoSVo
    {
        public List<CardVo> cardSVos = new List<CardVo>();//卡牌信息More 
    }

    public class OnEquipCVO
    {
        public int itemId;//item在背包中的id
        public int slots;//新装备所需要卸下的槽位
        public long cardOnlyId;//穿装备的卡牌
    }

    public class OnDecomposeCardCVo
    {
        public long cardOnlyId;
    }

    public class OnDecomposeCardSVo :CommonResult
    {
        public RewardResultVo reward;//	分解奖励
    }

    public class UpCrystalDataCVo
    {
        public long onlyCardId;//卡牌唯一ID
        public int itemId;//要镶嵌的晶石的id
        public int pos;//要镶嵌的槽位
    }

    public class DownCrystalDataCVo
    {
        public long onlyCardId;//卡牌唯一ID
        public int pos;//卸下晶石的槽位
    }

    public class CardContractCVo
    {
        public long cardOnlyId;//主卡的唯一ID
        public int skillPos;//主卡要得到该技能的新栏位
        public long MonsterOnlyId;//副卡的唯一ID
    }

    public class ChangeNameCVo
    {
        public long onlyCardId;
        public string name;
    }

    public class CardSkillUpCVo
    {
        public long OnlyId;//卡牌的唯一ID
        public int skillType;//要升级的技能的种类，比如专属技1
    }

    public class DeleteSkillCVo
    {
        public long onlyCardId;
        public int skillPos; //参照客户端SELECTSKILLTYPE
    }

    public class CardSkillAdvanceCVo
    {
        public long OnlyId;//卡牌的唯一ID
        public int skillType;//要升级的技能的种类，比如专属技1
    }

    public class UpgradeEquipStartCVo
    {
        public long cardId;
        public int slots;
        public int itemId;
    }

    public class CardFuseCVo
    {
        public long cardMainId;
        public long cardViceId;
        public int fuseId;
    }

    public class CardFuseSVo : CommonResult
    {
        public List<int> propertyList = new List<int>();
    }
}


public class CardAttribute
{
    public CardAttributeType type;
    public int num;

    /// <summary>
    /// Leaves type at its default value and num at 0, for code that fills the fields afterwards.
    /// </summary>
    public CardAttribute()
    {
    }

    public CardAttribute(CardAttributeType type, int num)
    {
        this.type = type;
        this.num = num;
    }
}

public class CardRole
{
    public UICardItem Card;

    public CardRole(UICardItem card)
    {
        Card = card;
    }
}
