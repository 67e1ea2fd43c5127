/*
 * Groups seventeen public fields of one prop record into a value type, filled through a single
 * constructor that takes every field in declaration order.
 */
using UnityEngine;


/// <summary>
/// Being a struct, assignment or passing by value copies all seventeen fields, so editing a copy
/// leaves the original unchanged.
/// </summary>
public struct PropData
{
	public int propId;
	public string srack;
	public bool isOther;
	public int Movingdirection;
	public bool isCanAttack;
	public int attackstate;
	public float earlywarning;
	public float earlywarningTime;
	public bool isCanCollect;
	public string prefabRes;
	public int bombTyoe;
	public string bombEffect;
	public int dodgeScore;
	public int breakScore;
	public bool isBullet;
	public string attackSound;
	public string hitSound;

	/// <summary>
	/// Copies each argument into the field of the same name, in declaration order. A struct
	/// constructor must assign every field, and this one does.
	/// </summary>
	public PropData(int propId, string srack, bool isOther, int Movingdirection, bool isCanAttack, int attackstate, float earlywarning, float earlywarningTime, bool isCanCollect, string prefabRes, int bombTyoe, string bombEffect, int dodgeScore, int breakScore, bool isBullet, string attackSound, string hitSound)
	{
		this.propId = propId;
		this.srack = srack;
		this.isOther = isOther;
		this.Movingdirection = Movingdirection;
		this.isCanAttack = isCanAttack;
		this.attackstate = attackstate;
		this.earlywarning = earlywarning;
		this.earlywarningTime = earlywarningTime;
		this.isCanCollect = isCanCollect;
		this.prefabRes = prefabRes;
		this.bombTyoe = bombTyoe;
		this.bombEffect = bombEffect;
		this.dodgeScore = dodgeScore;
		this.breakScore = breakScore;
		this.isBullet = isBullet;
		this.attackSound = attackSound;
		this.hitSound = hitSound;
	}
}
