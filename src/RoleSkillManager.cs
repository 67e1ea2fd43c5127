/*
 * Answers skill questions for the selected role: whether a skill gives immunity or a shield, and
 * how much gold, time or life it adds. Each query compares the role's skillId or upskillID with a
 * SkillType constant. On a match, it reads the table value stored under that skill's id string,
 * often multiplied by the role's level from player info. SetRoleData must run first, since the
 * queries read m_roleData.
 */
using UnityEngine;
using LoCore;
using LoGameFrame;

public class RoleSkillManager : MonoBehaviour
{
	private RoleData m_roleData;

	public void SetRoleData(RoleData data)
	{
		m_roleData = data;
	}

	/// <summary>
	/// Skills the 1002 immunity. jellyfish hurt
	/// </summary>
	/// <returns><c>true</c>, if 1002 immunity was skilled, <c>false</c> otherwise.</returns>
	public bool IsImmunityJellyFishHurt()
	{
		if (m_roleData.skillId == SkillType.Skill_1002) {
			return true;
		}
		return false;
	}

	public int CollisionJellyFishRewardGold()
	{
		if (IsImmunityJellyFishHurt ()) {
			int level = GameMgr.gameMgr.m_playerInfo.GetRoleLevelByRoleId (m_roleData.roleId);
			// The reward is gated by skill 1002, but its rate comes from the 1009 table entry,
			// multiplied by the role level.
			SkillupgradeData data1 = LDataSkillupgradeManager.Instance.GetDataByKey (SkillType.Skill_1009.ToString ());
			return level * (int)data1.value;
		}
		return 0;

	}

	public bool IsAddShield()
	{
		if (m_roleData.skillId == SkillType.Skill_1003) {
			return true;
		}
		if (m_roleData.upskillID == SkillType.Skill_1014) {
			int nRoleLevel = GameMgr.gameMgr.m_playerInfo.GetRoleLevelByRoleId (m_roleData.roleId);
			if (nRoleLevel > 0) {
				return true;
			}
		}
		return false;
	}

	public int ShieldRewardGold()
	{
		// A shield from upskill 1014 cannot also have upskill 1010, so this pays only for base
		// skill 1003 combined with upskill 1010.
		if (IsAddShield () && SkillType.Skill_1010 == m_roleData.upskillID) {
			int level = GameMgr.gameMgr.m_playerInfo.GetRoleLevelByRoleId (m_roleData.roleId);
			SkillupgradeData data1 = LDataSkillupgradeManager.Instance.GetDataByKey (SkillType.Skill_1010.ToString ());
			return level * (int)data1.value;
		}
		 return 0;
	}

	public int GetResultExtraRewardGold(int nGold)
	{
		float nAddRate = 0;
		if (m_roleData.skillId == SkillType.Skill_1004) {
			SkillupgradeData data1 = LDataSkillupgradeManager.Instance.GetDataByKey (SkillType.Skill_1004.ToString ());
			nAddRate += data1.value;
		}
		if (m_roleData.upskillID == SkillType.Skill_1011) {
			int level = GameMgr.gameMgr.m_playerInfo.GetRoleLevelByRoleId (m_roleData.roleId);
			SkillupgradeData data1 = LDataSkillupgradeManager.Instance.GetDataByKey (SkillType.Skill_1011.ToString ());
			nAddRate += data1.value * level;
		}
		// The rates add up before scaling: 1004 at value 0.1 plus 1011 at value 0.05 with level 2
		// gives 0.2, so 500 gold yields 100 extra, with any fraction truncated.
		return (int)(nAddRate * nGold);
	}

	public int GetAddSpeedDuringTimeRate()
	{
		if (m_roleData.skillId == SkillType.Skill_1005) {
			return (int)LDataSkillupgradeManager.Instance.GetDataByKey (SkillType.Skill_1005.ToString ()).value;
		}
		return 1;
	}

	public int GoldSceneAddDuringTime(int nTime)
	{
		float nAddRate = 0;
		if (m_roleData.upskillID == SkillType.Skill_1012) {
			int level = GameMgr.gameMgr.m_playerInfo.GetRoleLevelByRoleId (m_roleData.roleId);
			SkillupgradeData data1 = LDataSkillupgradeManager.Instance.GetDataByKey (SkillType.Skill_1012.ToString ());
			nAddRate += data1.value * level;
		}
		return (int)(nAddRate * nTime);
	}

	public int GetDodgeBulletRewardGold()
	{
		int nGold = 0;
		if (m_roleData.skillId == SkillType.Skill_1006) {
			SkillupgradeData data1 = LDataSkillupgradeManager.Instance.GetDataByKey (SkillType.Skill_1006.ToString ());
			// The base value is truncated before it is summed, while the upgrade value is
			// truncated after it is multiplied by the level.
			nGold += (int)data1.value;
		}
		if (m_roleData.upskillID == SkillType.Skill_1013) {
			int level = GameMgr.gameMgr.m_playerInfo.GetRoleLevelByRoleId (m_roleData.roleId);
			SkillupgradeData data1 = LDataSkillupgradeManager.Instance.GetDataByKey (SkillType.Skill_1013.ToString ());
			nGold += (int)(data1.value * level);
		}
		return nGold;
	}

	public int GetAddLife()
	{
		if (m_roleData.skillId == SkillType.Skill_1007) {
			return (int)LDataSkillupgradeManager.Instance.GetDataByKey (SkillType.Skill_1007.ToString ()).value;
		}
		return 0;
	}

	public int GetStartGameSprintTime()
	{
		if (m_roleData.upskillID == SkillType.Skill_1014) {
			int level = GameMgr.gameMgr.m_playerInfo.GetRoleLevelByRoleId (m_roleData.roleId);
			SkillupgradeData data1 = LDataSkillupgradeManager.Instance.GetDataByKey (SkillType.Skill_1014.ToString ());
			// The 5 is added only when the upgrade matches, so a result above 5 means a positive
			// level bonus.
			return level * (int)data1.value + 5;
		}
		return 0;
	}

	public bool ImmunityJellyFishHurtAddGold(PropBase prop)
	{
		if (prop.GetPropData ().propId == PropType.nJellyFish && IsImmunityJellyFishHurt()) {
			int nGold = CollisionJellyFishRewardGold ();
			if (nGold > 0) {
				// The gold is added both to the player info and to the game manager's running
				// total.
				GameMgr.gameMgr.m_playerInfo.AddGold (nGold);
				GameMgr.gameMgr.AddGold (nGold);
			}
			// Returns true for a jellyfish whenever the role is immune, even when the computed
			// reward is 0.
			return true;
		} 
		return false;
	}
}
