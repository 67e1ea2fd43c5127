/*
 * Owns the player character: it loads the chosen role prefab, moves it with touch drags, starts
 * sprints on downward swipes, and drives the shield, sprint and invincibility states with their
 * effects and animations. UpdateTime handles input and sprint shaking each time it is called. Role
 * objects load asynchronously, so m_role and m_roleMove stay null until SetCurSelectRoleById's
 * callback runs, and RoleSkill applies skill bonuses only after that. Setting IsSprint to false
 * leads into RoleRevive and IsGod, which unpause the game and end invincibility 3 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using LoCore;
using LoGameFrame;

public class RoleManager : MonoBehaviour
{
	private int m_nLife = 1;
	private bool m_bIsSprintTag = false;
	private bool m_bIsShieldTag = false;
	private GameObject m_objShieldEffect;

	private float m_fMoveSpeedX = 5;
	private GameObject m_role;
	private RoleMove m_roleMove;
	private bool m_bIsPress = false;
	private Vector2 m_v2StartTouchPos;
	Vector3 velocity = Vector3.zero;

	private int m_nDropAnima = 1;
	private int m_nDieAnima = 2;
	private int m_nSprintAnima = 3;

	private int m_nChooseAnima;
	private int m_nCurAnima;
	private Animations m_animas;
	private GameObject m_sprintEffect;
	private GameObject m_sprintEffectParticle;
	private bool m_bIsGod = false;
	private LoTweenAlpha m_tweenGod;

	private RoleData m_roleData;



	void Awake()
	{

	}

	float sprintTime;
	public void UpdateTime()
	{
		// Shakes the map every 0.3 seconds of sprinting; this runs before the draw-line early
		// return, so shaking continues while drawing.
		if (IsSprint) {
			sprintTime += Time.deltaTime;
			if(sprintTime >= 0.3f)
			{
				GameMgr.gameMgr.ShakeMap (3, 0.3f, 60);
				sprintTime = 0;
			}
		}
		if (GameMgr.gameMgr.m_bIsDrawLine) {
			return;
		}
		if (Input.GetMouseButtonDown (0)) {
			m_bIsPress = true;
			if (RectTransformUtility.ScreenPointToLocalPointInRectangle (Utils.myCanvas.transform as RectTransform, Input.mousePosition, Utils.myCanvas.worldCamera, out m_v2StartTouchPos)) {
			}
		} else if (Input.GetMouseButtonUp (0)) {

			if (RectTransformUtility.ScreenPointToLocalPointInRectangle (Utils.myCanvas.transform as RectTransform, Input.mousePosition, Utils.myCanvas.worldCamera, out m_v2StartTouchPos)) {
			}
			m_bIsPress = false;
		}

		Vector2 localPos2;
		if (Input.GetMouseButton (0) && RectTransformUtility.ScreenPointToLocalPointInRectangle (Utils.myCanvas.transform as RectTransform, Input.mousePosition, Utils.myCanvas.worldCamera, out localPos2)) {
			// m_v2StartTouchPos is reset to the current point each frame, so the offset is the
			// drag since the last frame, scaled by 5: a 10-unit drag to the right gives offsetX
			// -50 and moves the target 50 to the right.
			Vector3 offset = m_v2StartTouchPos - localPos2;
			float offsetX = offset.x * m_fMoveSpeedX;
			if (m_roleMove == null) {
				return;
			}
			float curX = m_roleMove.transform.localPosition.x - offsetX;
			// The target x is clamped between entries 0 and 4 of PropBase.horizontalPos.
			if (curX >= PropBase.horizontalPos [4]) {
				curX =  PropBase.horizontalPos [4];
			} else if(curX <= PropBase.horizontalPos [0]){
				curX = PropBase.horizontalPos [0];
			}

			// A downward move of at least 50 canvas units within one frame starts a sprint instead
			// of moving. Otherwise the role eases toward the target x at a fixed y of 400, with a
			// smoothing time of 0.1 seconds.
			if (localPos2.y < m_v2StartTouchPos.y && m_v2StartTouchPos.y - localPos2.y >= 50) {
				m_v2StartTouchPos = localPos2;
				RoleSprint ();
			} else {
				m_roleMove.transform.localPosition = Vector3.SmoothDamp (m_roleMove.transform.localPosition, new Vector3 (curX, 400, 0), ref velocity, 0.1f);
				m_v2StartTouchPos = localPos2;
			}
		}
	}

	private void RoleSprint()
	{
		if (IsSprint) {
			return;
		}
		// A sprint costs 3 collected energy spheres and resets the count to 0; the effect objects
		// are kept so that IsSprint can destroy them when the sprint ends.
		if (GameMgr.gameMgr.m_nCollectEnergySphereCount >= 3) {
			IsSprint = true;
			GameMgr.gameMgr.m_nCollectEnergySphereCount = 0;
			GameMgr.mapMgr.StartSprint ();
			GameMgr.gameMgr.ResetEnergyState ();
			GameMgr.effectMgr.CreateRoleSprintEffect (m_role.transform, (GameObject obj) => {
				m_sprintEffect = obj;
				m_sprintEffect.transform.localPosition = new Vector3 (0, 80);
				SpriteAnimation a = m_sprintEffect.GetComponent<SpriteAnimation> ();
				a.Play (30, -1, -1, null);
			});
			GameMgr.effectMgr.RoleSprintEffectParticle (m_role.transform, (GameObject obj) => {
				m_sprintEffectParticle = obj;
			});
		}
	}

	
	public void ResetData()
	{
		m_bIsSprintTag = false;
		m_nLife = 1;
		m_bIsShieldTag = false;
		// The null check covers a reset that happens before the role prefab has finished loading.
		if (m_roleMove != null) {
			m_roleMove.IsCanDrop = false;
			m_roleMove.IsCanMove = true;
			m_roleMove.SetPos (new Vector3 (0f, 400f, 0f));
		}
	}
	public void ResetPos()
	{
		m_roleMove.SetPos (new Vector3 (0f, 400f, 0f));
	}

	public bool IsCanDrop
	{
		get{ return m_roleMove.IsCanDrop; }
		set{ m_roleMove.IsCanDrop = value; }
	}
	public bool IsShield
	{
		get{ return m_bIsShieldTag; }
		set
		{
			// Only a change of value acts, so setting true twice loads one effect. Turning the
			// shield off destroys the active effect and plays the "Shieldbroken" effect with a
			// play count of 1, which destroys itself when done; if no shield effect object exists,
			// nothing is played.
			if (value != m_bIsShieldTag) 
			{
				 m_bIsShieldTag = value;
				if (m_bIsShieldTag) {
					StartCoroutine (GameMgr.loadMgr.LoadEffectAsync ("shieldUseEffect", (GameObject effectObj) =>
						{
							m_objShieldEffect = Utils.NewObject(effectObj , m_roleMove.transform , 0);
							SpriteAnimation ani = m_objShieldEffect.GetComponent<SpriteAnimation> ();
							ani.Play (10, -1, -1);

						}));
				}
				else
				{
					if (m_objShieldEffect != null) {
						UnityEngine.Object.Destroy (m_objShieldEffect);
						m_objShieldEffect = null;
						StartCoroutine (GameMgr.loadMgr.LoadEffectAsync ("Shieldbroken", (GameObject effectObj) =>
							{
								
							GameObject shieldbroken = Utils.NewObject(effectObj , m_roleMove.transform , 0);
							SpriteAnimation ani = shieldbroken.GetComponent<SpriteAnimation> ();
							ani.Play (10, -1, 1 , () =>
								{
									UnityEngine.Object.Destroy(shieldbroken);
									shieldbroken = null;
								});
								}));
					}
				}
			}
		}
	}

	public bool IsSprint
	{
		get{ return m_bIsSprintTag; }
		set
		{
			if (m_bIsSprintTag == value) 
			{
				return;
			}
			m_bIsSprintTag = value;
			if (value) {
				PlayAnimaByIndex (m_nSprintAnima , true, 10 , -1f , -1 , null);
				GameMgr.gameMgr.Sprint (true);
			} else {
				// Ending a sprint revives the role, which makes it invincible and unpauses the
				// game once the revive effect finishes.
				RoleRevive ();
				GameMgr.gameMgr.Sprint (false);
				PlayAnimaByIndex (m_nDropAnima , true, 10 , -1f , -1 , null);
				if (m_sprintEffect != null) 
				{
					UnityEngine.Object.Destroy (m_sprintEffect);
					m_sprintEffect = null;
				}
				if (m_sprintEffectParticle != null) 
				{
					UnityEngine.Object.Destroy (m_sprintEffectParticle);
					m_sprintEffectParticle = null;
				}
			}
		}
	}

	public int  Life
	{
		get { return m_nLife; }
		set { m_nLife = value; }
	}

	public bool IsGod
	{
		get{ return m_bIsGod; }
		set
		{
			m_bIsGod = value;
			if (m_bIsGod) {
				Transform transRole = m_role.transform.GetChild (1);
				PlayAnimaByIndex (m_nDropAnima , true , 10 , -1, -1 , null);
				// The previous tween is destroyed so that repeated activations do not stack
				// blinking components; CancelInvoke restarts the 3-second timer.
				if (m_tweenGod != null) {
					UnityEngine.Object.Destroy (m_tweenGod);
				}
				m_tweenGod = transRole.gameObject.AddComponent<LoTweenAlpha> ();
				m_tweenGod.duration = 0.1f;
				m_tweenGod.From = 0.6f;
				m_tweenGod.To = 0;
				m_tweenGod.includeChildren = true;
				// Blinks child 1 of the role between alpha 0.6 and 0 with a 0.1-second ping-pong
				// tween.
				m_tweenGod.playType = LoTweenBase.PlayType.PingPong;
				m_tweenGod.Play ();
				CancelInvoke ("GodEffectEnd");
				Invoke ("GodEffectEnd", 3);
			}
			else
			{
				if (m_tweenGod != null) {
					m_tweenGod.pause = true;
					// Restores full opacity before removing the tween so the role does not stay
					// partly transparent.
					m_tweenGod.Alpha = 1;
					UnityEngine.Object.Destroy (m_tweenGod);
				}
			}
		}
	}

	private void GodEffectEnd()
	{
		IsGod = false;
	}

	public Vector3 GetRolePos()
	{
		return m_role.transform.localPosition;
	}

	private void PlayAnimaByIndex(int animaIndex, bool isStopOther = true, float fPlaySpeed = 30, float fduringTime = -1, int fPlayCount = -1, Action callBack = null)
	{
		// A request for the current index is ignored; SetCurSelectRoleById sets m_nCurAnima to -1
		// so that the first drop animation after loading plays.
		if (m_nCurAnima == animaIndex) {
			return;
		}
		m_nCurAnima = animaIndex;
		if (m_animas != null) {
			m_animas.PlayAnima (m_nCurAnima, isStopOther,  fPlaySpeed,  fduringTime,  fPlayCount,  callBack);
		}
	}


	public void PlayRoleDie(Action callBack)
	{
		// Plays the die animation with a play count of 1, then switches to the drop animation
		// before calling the caller's callback.
		PlayAnimaByIndex (m_nDieAnima , true, 10 , -1f , 1 , () => {
			PlayAnimaByIndex (m_nDropAnima , true, 10 , -1f , -1 , null);
			callBack();
		});
	}

	public void RoleRevive()
	{
		Transform transRole = m_role.transform.GetChild (1);
		IsGod = true;
		GameMgr.effectMgr.RoleReviveEffect(transRole , () => { GameMgr.gameMgr.IsGamePause = false; });
	}

	public void SetCurSelectRoleById(int nRoleId)
	{
		if (m_role != null) {
			UnityEngine.Object.Destroy (m_role);
			m_role = null;
		}
		m_roleData = LDataRoleManager.Instance.GetDataByKey (nRoleId.ToString ());

		GameMgr.loadMgr.LoadRoleAsync ("role" + m_roleData.roleId.ToString (), (GameObject roleObj) => {
			m_role = Utils.NewObject (roleObj, GameMgr.mapTrans, 0);
			m_roleMove = m_role.AddComponent<RoleMove> ();
			m_animas = m_role.GetComponent<Animations> ();
			m_nCurAnima = -1;
			PlayAnimaByIndex (m_nDropAnima , true, 10 , -1f , -1 , null);
			m_roleMove.actSprint = RoleSprint;
			m_roleMove.actTriggerCallBack = GameMgr.gameMgr.RoleCollisionCallBack;
			m_roleMove.m_uiCanvas = Utils.myCanvas;
			InfoData data = GameMgr.infoData;
			m_roleMove.SetRoleMoveInfo (data.roleOffsetY, data.roleFitoffsetT, data.roleDropSpeedY);
			m_roleMove.SetPos (new Vector3 (0f, 400f, 0f));
			m_roleMove.IsCanDrop = false;
			m_roleMove.IsCanMove = true;

			// The skill manager must get the role data before RoleSkill queries it.
			GameMgr.roleSkillMgr.SetRoleData (m_roleData);
			RoleSkill ();

		});
	}
		
	public void AddLife(int nLife)
	{
		m_nLife += nLife;
	}


	public void RoleSkill()
	{
		if (GameMgr.roleSkillMgr.IsAddShield ()) {
			IsShield = true;
		}
		GameMgr.mapMgr.SetAddSpeedDuringTime ();
		int nLife = GameMgr.roleSkillMgr.GetAddLife ();
		AddLife (nLife);
		int nSprintTime = GameMgr.roleSkillMgr.GetStartGameSprintTime ();
		// GetStartGameSprintTime returns level * value + 5, so only a positive bonus passes this
		// check; level 2 and value 3 give 11. Setting the sphere count to 5 meets RoleSprint's
		// threshold of 3.
		if (nSprintTime > 5) 
		{
			GameMgr.gameMgr.m_nCollectEnergySphereCount = 5;
			GameMgr.mapMgr.SetStartAddSpeedDuringTime(nSprintTime);
			RoleSprint ();
		}
	}
}
