/*
 * Holds one skill as the client sees it. It keeps an id, a level and the reference record looked
 * up from the skill table, plus the cooldown and range copied from that record's row for the
 * current level. Create and Read both resolve the reference first and only then call
 * ProcessEffect, which needs a non-null reference and a positive level. The upgrade getters read
 * the table row after the current level. The remaining cooldown, the slot index and the
 * normal-attack test are not stored here; each is asked of the main player every time it is read.
 */
using System;
using UnityEngine;

public class ClientSkill
{
    public int refid;
    public int cooldown;
    public SkillReference reference;
    public Vector3 curTargetPos = Vector3.zero;
    public int distance;
    public int level;
    public int curTargetSN;

    public SkillLevelConfig curLevelEffect_
    {
        get
        {
            // Rows are indexed as level - 1 here, so level 1 reads index 0 and level 3 reads index
            // 2. A level of 0 or below gives a negative index and throws.
            return reference.level_effect[level - 1];
        }
    }

    /// <summary>
    /// Starts at level 1. When the id has no table reference it returns null instead of a
    /// half-built skill, so callers must check the result.
    /// </summary>
    public static ClientSkill Create(int skillID)
    {
        ClientSkill s = new ClientSkill();
        s.refid = skillID;
        s.level = 1;
        s.reference = Global.sr_mgr.GetReference(skillID);

        if (s.reference == null)
        {
            return null;
        }

        s.ProcessEffect();

        return s;
    }

    public void Read(IntPtr obj)
    {
        // The cast to short keeps only the low 16 bits as a signed value before it is stored in
        // the int field.
        refid = (short)Proto.Skill.get_refid(obj);
        level = Proto.Skill.get_level(obj);
        reference = Global.sr_mgr.GetReference(refid);
        // With no reference, the skill keeps its id and level, but cooldown and distance keep
        // whatever they held before. Because reference stays null, the properties below that read
        // it would throw.
        if (reference == null)
        {
            LOG.Debug("skill reference not found: {0}", refid);
            return;
        }
        ProcessEffect();
    }
    /// <summary>
    /// Finds the row by its level field rather than by index, so table order does not matter here.
    /// If no row matches, cooldown and distance keep their previous values, which are zero on a
    /// fresh object.
    /// </summary>
    void ProcessEffect()
    {
        if (level <= 0)
        {
            return;// 这种情况应该只出现在技能表中有但人物身上没有的情况下
        }
        
        if (reference.level_effect == null)
        {
            return;
        }
            
        for (int i = 0; i < reference.level_effect.Length; i++)
        {
            if (level == reference.level_effect[i].level)
            {
                cooldown = reference.level_effect[i].cd;
                distance = reference.level_effect[i].distance;
                break;
            }
        }
    }
    public override string ToString()
    {
        if (reference != null)
            return string.Format("({1} : {0})", reference.Name, refid);
        else
            return string.Format("({0}:{1} no reference)", "ClientSkill", refid);
    }

    public bool IsNormalAttack
    {
        get
        {
            // Compares against the main player's current normal-attack skill on each read.
            return refid == MainPlayer.Instance.NormalAttack.refid;
        }
    }
    public int skillIndex
    {
        get
        {
            return MainPlayer.Instance.SkillGetIndex(refid, false);
        }
    }
    public int cdremain
    {
        get
        {
            // Comes from the main player's cooldown table, keyed by refid, not from this object's
            // cooldown field.
            return MainPlayer.Instance.CDGetSkill(refid).remain;
        }
    }

    public bool NeedTarget
    {
        get
        {
            return reference.SkillTargetType == 0;
        }
    }


    public bool CastOnFriend
    {
        get
        {
            return reference.SkillTargetType == 0 && reference.TargetType == 1;
        }
    }

    public bool CastOnEnemy
    {
        get
        {
            return reference.SkillTargetType == 0 && reference.TargetType == 0;
        }
    }

    public bool CastOnSelf
    {
        get
        {
            return reference.SkillTargetType == 1;
        }
    }

    public float sqrDistance
    {
        get
        {
            // A distance of 5 gives 25. The int product is formed first and then widened to float.
            return distance * distance;
        }
    }
    // 技能数值改动后，客户端多走几格
    public float sqrDistance_debug
    {
        get
        {
            // A distance of 5 gives (5 - 1) squared = 16, which is one unit shorter than
            // sqrDistance's range.
            return (distance - 1.0f) * (distance - 1.0f);
        }
    }

    /// <summary>
    /// True once level reaches the table length, e.g. a 10-row table counts level 10 as
    /// max.
    /// </summary>
    public bool IsMaxLevel()
    {
        return level >= reference.level_effect.Length;
    }

    // 获得升级消费的金钱
    public int GetUpgradeMoneyCost()
    {
        // Index level is one past curLevelEffect_'s level - 1, so this reads the next level's row:
        // at level 3 it reads index 3. At max level the index equals the table length and throws,
        // so check IsMaxLevel first. The getters below follow the same rule.
        SkillLevelConfig sl = reference.level_effect[level];
        return sl.cost;
    }

    // 获得升级需要的最低人物等级
    public int GetUpgradeRoleLevelNeed()
    {
        SkillLevelConfig sl = reference.level_effect[level];
        return sl.study_level;
    }

    // 获得升级需要的道具
    public int GetUpgradeItem()
    {
        SkillLevelConfig sl = reference.level_effect[level];
        return sl.props;
    }

    // 获得升级需要的道具的数量
    public int GetUpgradeItemCount()
    {
        SkillLevelConfig sl = reference.level_effect[level];
        return sl.props_num;
    }
}
