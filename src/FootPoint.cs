/*
 * Runs a pooled map point whose integer myID picks every behaviour it has. ResetID sets the id and
 * configures the child objects and sprites. FixedUpdate checks shared game state on each physics
 * step and either recycles the point or starts a delayed scripted sequence; that state is combat
 * state, quest terms in CurrentDataHub, and TerrainManager fields such as bagBodyID, assFire and
 * finalShow. The 2D trigger callbacks react to the player or enemies entering and leaving. Player
 * contact mostly writes TerrainManager.signTouchID or touchBagBodyID or advances quest terms
 * through QuestTermsOver, and leaving zeroes those fields. Every removal in this class goes
 * through Clear, which hands the object back to ObjectPoolManager, so ResetID and OnEnable are
 * where per-use state is set again.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The prefab's children are addressed by index. Child 0 is the sprite whose sorting order is kept
/// in step with the position. ResetID's layout blocks address up to child 10, so any prefab given
/// one of those ids needs at least eleven children, or GetChild throws.
/// </summary>
public class FootPoint : MonoBehaviour
{
	/// <summary>
	/// Sorting order is derived from position so that points higher on screen draw behind lower
	/// ones, with x as a small tie-break. For example, at (150, 151) the order is 151 * -100 + 150
	/// = -14950, and the int cast truncates any fraction toward zero.
	/// </summary>
	private void Awake()
	{
		if (base.transform.childCount > 0 && base.transform.GetChild(0).GetComponent<SpriteRenderer>())
		{
			base.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = (int)(base.transform.position.y * -100f + base.transform.position.x);
		}
		this.oneTime = false;
	}

	/// <summary>
	/// Unity calls this on every activation, not just the first. An object that is reactivated
	/// after sitting in the pool therefore recomputes its sorting order from its current position
	/// and starts with oneTime cleared again.
	/// </summary>
	private void OnEnable()
	{
		if (base.transform.childCount > 0 && base.transform.GetChild(0).GetComponent<SpriteRenderer>())
		{
			base.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = (int)(base.transform.position.y * -100f + base.transform.position.x);
		}
		this.oneTime = false;
	}

	/// <summary>
	/// Runs once per physics step. The checks are separate ifs, not an else-if chain, and Clear
	/// does not return from this method. Later checks therefore still run in the same step, and for
	/// one id several matching branches can each call Clear.
	/// </summary>
	private void FixedUpdate()
	{
		// Id 999 is a timed point that ignores combat state. ResetID sets kepTime to 110, so the
		// point recycles itself on the 110th fixed step after that, which is about 2.2 s at
		// Unity's default 0.02 s step. If ResetID was never called, kepTime is 0 and the point is
		// cleared on its first step.
		if (999 == this.myID)
		{
			if (this.kepTime > 0)
			{
				this.kepTime--;
			}
			if (this.kepTime <= 0)
			{
				this.Clear();
			}
		}
		else if (!ManagerBase<TerrainManager>.Instance.GetCombatState())
		{
			// Every id other than 999 is recycled on any step where TerrainManager.GetCombatState
			// returns false, whatever its own id-specific rules say.
			this.Clear();
		}
		// Because this check repeats every step, the collider and children that ResetID switches
		// on for id 100 are switched off again on the next step for as long as cris01Switch stays
		// false. The activeSelf and enabled tests only skip redundant writes.
		if (100 == this.myID && !ManagerBase<CurrentDataHub>.Instance.cris01Switch)
		{
			if (base.transform.GetComponent<CircleCollider2D>() && base.transform.GetComponent<CircleCollider2D>().enabled)
			{
				base.transform.GetComponent<CircleCollider2D>().enabled = false;
			}
			if (base.transform.GetChild(0).gameObject.activeSelf)
			{
				base.transform.GetChild(0).gameObject.SetActive(false);
			}
			if (base.transform.GetChild(1).gameObject.activeSelf)
			{
				base.transform.GetChild(1).gameObject.SetActive(false);
			}
		}
		// Ids 101 and 102 hide only child 1 and keep child 0 visible. Id 103 below only loses its
		// collider, so its children stay as ResetID left them.
		if (101 == this.myID && !ManagerBase<CurrentDataHub>.Instance.cris02Switch)
		{
			if (base.transform.GetComponent<CircleCollider2D>() && base.transform.GetComponent<CircleCollider2D>().enabled)
			{
				base.transform.GetComponent<CircleCollider2D>().enabled = false;
			}
			if (base.transform.GetChild(1).gameObject.activeSelf)
			{
				base.transform.GetChild(1).gameObject.SetActive(false);
			}
		}
		if (102 == this.myID && !ManagerBase<CurrentDataHub>.Instance.cris03Switch)
		{
			if (base.transform.GetComponent<CircleCollider2D>() && base.transform.GetComponent<CircleCollider2D>().enabled)
			{
				base.transform.GetComponent<CircleCollider2D>().enabled = false;
			}
			if (base.transform.GetChild(1).gameObject.activeSelf)
			{
				base.transform.GetChild(1).gameObject.SetActive(false);
			}
		}
		if (103 == this.myID && !ManagerBase<CurrentDataHub>.Instance.cris04Switch && base.transform.GetComponent<CircleCollider2D>() && base.transform.GetComponent<CircleCollider2D>().enabled)
		{
			base.transform.GetComponent<CircleCollider2D>().enabled = false;
		}
		// For the carried-body ids, the point recycles itself once TerrainManager.bagBodyID holds
		// that same id. Touching the point only writes touchBagBodyID (see OnTriggerEnter2D), and
		// nothing in this class writes bagBodyID, so the switch from touch to carry is decided
		// elsewhere.
		if (60018 == this.myID && 60018 == ManagerBase<TerrainManager>.Instance.bagBodyID)
		{
			this.Clear();
		}
		if (60021 == this.myID && 60021 == ManagerBase<TerrainManager>.Instance.bagBodyID)
		{
			this.Clear();
		}
		if (60026 == this.myID && 60026 == ManagerBase<TerrainManager>.Instance.bagBodyID)
		{
			this.Clear();
		}
		// Point 600261 survives only while mission 60026 is held, its term 0 is met and its term 3
		// is not. The else-if order means CheckTerms is called only after the mission is known to
		// be held, and the first failing condition recycles the point.
		if (600261 == this.myID)
		{
			if (!ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60026))
			{
				this.Clear();
			}
			else if (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60026, 0))
			{
				this.Clear();
			}
			else if (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60026, 3))
			{
				this.Clear();
			}
		}
		if (60029 == this.myID && 60029 == ManagerBase<TerrainManager>.Instance.bagBodyID)
		{
			this.Clear();
		}
		// Point 60033 disappears once term 4 of mission 60033 is met; its touch handler only sets
		// signTouchID while that term is still open.
		if (60033 == this.myID && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60033, 4))
		{
			this.Clear();
		}
		if (600361 == this.myID && 600361 == ManagerBase<TerrainManager>.Instance.bagBodyID)
		{
			this.Clear();
		}
		if (600362 == this.myID && 600362 == ManagerBase<TerrainManager>.Instance.bagBodyID)
		{
			this.Clear();
		}
		if (600363 == this.myID && 600363 == ManagerBase<TerrainManager>.Instance.bagBodyID)
		{
			this.Clear();
		}
		if (600401 == this.myID && 600401 == ManagerBase<TerrainManager>.Instance.bagBodyID)
		{
			this.Clear();
		}
		if (600402 == this.myID && 600402 == ManagerBase<TerrainManager>.Instance.bagBodyID)
		{
			this.Clear();
		}
		if (600403 == this.myID && 600403 == ManagerBase<TerrainManager>.Instance.bagBodyID)
		{
			this.Clear();
		}
		if (600404 == this.myID && 600404 == ManagerBase<TerrainManager>.Instance.bagBodyID)
		{
			this.Clear();
		}
		if (600405 == this.myID && 600405 == ManagerBase<TerrainManager>.Instance.bagBodyID)
		{
			this.Clear();
		}
		if (60045 == this.myID && 60045 == ManagerBase<TerrainManager>.Instance.bagBodyID)
		{
			this.Clear();
		}
		if (600461 == this.myID && 600461 == ManagerBase<TerrainManager>.Instance.bagBodyID)
		{
			this.Clear();
		}
		if (600462 == this.myID && 600462 == ManagerBase<TerrainManager>.Instance.bagBodyID)
		{
			this.Clear();
		}
		if (600463 == this.myID && 600463 == ManagerBase<TerrainManager>.Instance.bagBodyID)
		{
			this.Clear();
		}
		if (600464 == this.myID && 600464 == ManagerBase<TerrainManager>.Instance.bagBodyID)
		{
			this.Clear();
		}
		if (600465 == this.myID && 600465 == ManagerBase<TerrainManager>.Instance.bagBodyID)
		{
			this.Clear();
		}
		// Each of 600371, 600372 and 600373 is tied to its own term of mission 60037 (3, 4 and 5).
		// These are the same terms their touch handlers require to be unmet, so a point goes away
		// once its term is done.
		if (600371 == this.myID && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60037, 3))
		{
			this.Clear();
		}
		if (600372 == this.myID && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60037, 4))
		{
			this.Clear();
		}
		if (600373 == this.myID && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60037, 5))
		{
			this.Clear();
		}
		// Points 600381, 600382, 600383 and 600389 share one rule. They recycle when term 0 of
		// mission 60038 is unmet, or when terms 3, 4 and 5 are all met. For example, with terms 0,
		// 3 and 4 met but 5 open, they all stay; once term 5 is met too, all four go.
		if (600381 == this.myID && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 0) || (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 3) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 4) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 5))))
		{
			this.Clear();
		}
		if (600382 == this.myID && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 0) || (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 3) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 4) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 5))))
		{
			this.Clear();
		}
		if (600383 == this.myID && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 0) || (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 3) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 4) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 5))))
		{
			this.Clear();
		}
		if (600389 == this.myID && (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 0) || (ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 3) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 4) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 5))))
		{
			this.Clear();
		}
		// Term 6 of mission 60038 clears 600384 and the three variant ids 6003811, 6003821 and
		// 6003831, which ResetID lays out like 600381 to 600383.
		if (600384 == this.myID && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 6))
		{
			this.Clear();
		}
		if (6003811 == this.myID && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 6))
		{
			this.Clear();
		}
		if (6003821 == this.myID && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 6))
		{
			this.Clear();
		}
		if (6003831 == this.myID && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 6))
		{
			this.Clear();
		}
		if (60038 == this.myID && 60038 == ManagerBase<TerrainManager>.Instance.bagBodyID)
		{
			this.Clear();
		}
		// Point 600406 recycles once term 4 of mission 60040 is met. Its own touch handler sets
		// that term, so it disappears on the physics step after it fires.
		if (600406 == this.myID && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60040, 4))
		{
			this.Clear();
		}
		// Once assFire is true, each of the five points 60041515 to 60041519 starts OchDie with a
		// different delay (3.5, 4.5, 4.8, 5.5 and 6 s), so the sequence plays in a fixed order.
		// oneTime stops a new coroutine being started on every following step while assFire stays
		// true.
		if (60041515 == this.myID && ManagerBase<TerrainManager>.Instance.assFire && !this.oneTime)
		{
			base.StartCoroutine(this.OchDie(3.5f));
			this.oneTime = true;
		}
		if (60041516 == this.myID && ManagerBase<TerrainManager>.Instance.assFire && !this.oneTime)
		{
			base.StartCoroutine(this.OchDie(4.5f));
			this.oneTime = true;
		}
		if (60041517 == this.myID && ManagerBase<TerrainManager>.Instance.assFire && !this.oneTime)
		{
			base.StartCoroutine(this.OchDie(4.8f));
			this.oneTime = true;
		}
		if (60041518 == this.myID && ManagerBase<TerrainManager>.Instance.assFire && !this.oneTime)
		{
			base.StartCoroutine(this.OchDie(5.5f));
			this.oneTime = true;
		}
		if (60041519 == this.myID && ManagerBase<TerrainManager>.Instance.assFire && !this.oneTime)
		{
			base.StartCoroutine(this.OchDie(6f));
			this.oneTime = true;
		}
		// Points 60043 and 60044 disappear when a specific term of their own mission is met: term
		// 3 for 60043 and term 2 for 60044.
		if (60043 == this.myID && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60043, 3))
		{
			this.Clear();
		}
		if (60044 == this.myID && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60044, 2))
		{
			this.Clear();
		}
		// Point 600609 waits until TerrainManager.finalShow equals 8, then starts a one-second
		// OchDie. oneTime keeps it to one start per activation.
		if (600609 == this.myID && 8 == ManagerBase<TerrainManager>.Instance.finalShow && !this.oneTime)
		{
			base.StartCoroutine(this.OchDie(1f));
			this.oneTime = true;
		}
	}

	/// <summary>
	/// Waits tm seconds and then plays the end of a scripted sequence for the points that
	/// FixedUpdate sends here. It leaves a dead body and effects keyed by myID, then recycles the
	/// point. The case values match the only ids that start this coroutine.
	/// </summary>
	private IEnumerator OchDie(float tm)
	{
		yield return new WaitForSeconds(tm);
		// Every id except 600609 gets the same pair of effects, 8010 and 8028, half a unit above
		// the point. The sound object from PlayGameSound is then moved to the fixed position (155,
		// 180).
		if (600609 != this.myID)
		{
			ManagerBase<FXManager>.Instance.CreateNewFX(8010, null, 0, 0, 0, 0, 0, 1f, false, base.transform.position + new Vector3(0f, 0.5f, 0f), Vector3.up, 0);
			ManagerBase<FXManager>.Instance.CreateNewFX(8028, null, 0, 0, 0, 0, 0, 1f, false, base.transform.position + new Vector3(0f, 0.5f, 0f), Vector3.up, 0);
			ManagerBase<AudioManager>.Instance.PlayGameSound(9223).transform.position = new Vector3(155f, 180f, 0f);
		}
		// The dead-body id passed to CreateDeadBody is the last three digits of the point id, for
		// example 60041517 gives 517. Id 600609 uses 507.
		switch (this.myID)
		{
		case 60041515:
			ManagerBase<MonsterManager>.Instance.CreateDeadBody(515, base.transform.position);
			// The position passed to CreateNewFX is replaced at once by a fixed world position.
			// The five 8102 effects therefore land on set spots around x 147 to 152, whatever the
			// point's own location.
			ManagerBase<FXManager>.Instance.CreateNewFX(8102, null, 0, 0, 0, 0, 0, 3f, false, base.transform.position + new Vector3(0f, 1f, 0f), Vector3.up, 0).transform.position = new Vector3(147f, 151f, 0f);
			ManagerBase<FXManager>.Instance.CreateNewFX(8102, null, 0, 0, 0, 0, 0, 3f, false, base.transform.position + new Vector3(0f, 1f, 0f), Vector3.up, 0).transform.position = new Vector3(147f, 149f, 0f);
			ManagerBase<FXManager>.Instance.CreateNewFX(8102, null, 0, 0, 0, 0, 0, 3f, false, base.transform.position + new Vector3(0f, 1f, 0f), Vector3.up, 0).transform.position = new Vector3(152f, 148f, 0f);
			ManagerBase<FXManager>.Instance.CreateNewFX(8102, null, 0, 0, 0, 0, 0, 3f, false, base.transform.position + new Vector3(0f, 1f, 0f), Vector3.up, 0).transform.position = new Vector3(152f, 151f, 0f);
			ManagerBase<FXManager>.Instance.CreateNewFX(8102, null, 0, 0, 0, 0, 0, 3f, false, base.transform.position + new Vector3(0f, 1f, 0f), Vector3.up, 0).transform.position = new Vector3(152f, 154f, 0f);
			break;
		case 60041516:
			ManagerBase<MonsterManager>.Instance.CreateDeadBody(516, base.transform.position);
			break;
		case 60041517:
			ManagerBase<MonsterManager>.Instance.CreateDeadBody(517, base.transform.position);
			break;
		case 60041518:
			ManagerBase<MonsterManager>.Instance.CreateDeadBody(518, base.transform.position);
			break;
		case 60041519:
			ManagerBase<MonsterManager>.Instance.CreateDeadBody(519, base.transform.position);
			// 60041519 has the longest delay of the five. This call sets SetOver(true) on the
			// current character, the counterpart of the SetOver(false) issued when the 60041
			// trigger started the sequence.
			ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().SetOver(true);
			ManagerBase<FXManager>.Instance.CreateNewFX(8102, null, 0, 0, 0, 1, 0, 3f, false, base.transform.position + new Vector3(0f, 1f, 0f), Vector3.up, 0).transform.position = new Vector3(147f, 151f, 0f);
			ManagerBase<FXManager>.Instance.CreateNewFX(8102, null, 0, 0, 0, 1, 0, 3f, false, base.transform.position + new Vector3(0f, 1f, 0f), Vector3.up, 0).transform.position = new Vector3(147f, 149f, 0f);
			ManagerBase<FXManager>.Instance.CreateNewFX(8102, null, 0, 0, 0, 1, 0, 3f, false, base.transform.position + new Vector3(0f, 1f, 0f), Vector3.up, 0).transform.position = new Vector3(152f, 148f, 0f);
			ManagerBase<FXManager>.Instance.CreateNewFX(8102, null, 0, 0, 0, 1, 0, 3f, false, base.transform.position + new Vector3(0f, 1f, 0f), Vector3.up, 0).transform.position = new Vector3(152f, 151f, 0f);
			ManagerBase<FXManager>.Instance.CreateNewFX(8102, null, 0, 0, 0, 1, 0, 3f, false, base.transform.position + new Vector3(0f, 1f, 0f), Vector3.up, 0).transform.position = new Vector3(152f, 154f, 0f);
			break;
		// Point 600609 uses its own effect pair placed 0.1 units up, a different sound and an
		// effect that receives this gameObject. It then queues talk entry 70417 through
		// TalkSystem.
		case 600609:
			ManagerBase<FXManager>.Instance.CreateNewFX(8010, null, 0, 0, 0, 0, 0, 1f, false, base.transform.position + new Vector3(0f, 0.1f, 0f), Vector3.up, 0);
			ManagerBase<FXManager>.Instance.CreateNewFX(8028, null, 0, 0, 0, 0, 0, 1f, false, base.transform.position + new Vector3(0f, 0.1f, 0f), Vector3.up, 0);
			ManagerBase<AudioManager>.Instance.PlayGameSound(9148).transform.position = new Vector3(155f, 180f, 0f);
			ManagerBase<FXManager>.Instance.CreateNewFX(8008, base.gameObject, 0, 0, 0, 0, 0, 1f, false, base.transform.position + new Vector3(0f, 0.3f, 0f), Vector3.up, 0);
			ManagerBase<MonsterManager>.Instance.CreateDeadBody(507, base.transform.position);
			ManagerBase<TalkSystem>.Instance.InputString(70417);
			break;
		}
		// Runs after the switch for every id, so a point that reaches the end of its sequence
		// always returns to the pool.
		this.Clear();
	}

	/// <summary>
	/// The Player branch and the Enemy branch are independent ifs, but a collider has only one tag,
	/// so at most one of them runs per contact. The same id can appear in both, as 620084 does.
	/// </summary>
	private void OnTriggerEnter2D(Collider2D collision)
	{
		// In C#, == on two strings compares their contents, so this is a plain tag-name match.
		if ("Player" == collision.tag)
		{
			switch (this.myID)
			{
			// For ids 100 to 103 the point records itself in TerrainManager.signTouchID with no
			// other conditions. OnTriggerExit2D resets it to 0.
			case 100:
				ManagerBase<TerrainManager>.Instance.signTouchID = 100;
				break;
			case 101:
				ManagerBase<TerrainManager>.Instance.signTouchID = 101;
				break;
			case 102:
				ManagerBase<TerrainManager>.Instance.signTouchID = 102;
				break;
			case 103:
				ManagerBase<TerrainManager>.Instance.signTouchID = 103;
				break;
			// Point 738 advances one term in each listed mission the player currently holds, using
			// QuestTermsOver with a count of 1. Missions the player does not hold are skipped, and
			// each entry calls QuestTermsOver again.
			case 738:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60043))
				{
					ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60043, 2, 1);
				}
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60044))
				{
					ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60044, 1, 1);
				}
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60045))
				{
					ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60045, 1, 1);
				}
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60046))
				{
					ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60046, 3, 1);
				}
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60048))
				{
					ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60048, 2, 1);
				}
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60049))
				{
					ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60049, 1, 1);
				}
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60055))
				{
					ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60055, 2, 1);
				}
				break;
			// The sign for 60015 is offered only until term 2 of that mission is met.
			case 60015:
				if (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60015, 2))
				{
					ManagerBase<TerrainManager>.Instance.signTouchID = 60015;
				}
				break;
			// A carriable point offers itself through touchBagBodyID only while bagBodyID is 0 or
			// below. While another body is already held, touching these points changes nothing.
			case 60018:
			case 60021:
			case 60026:
			case 60029:
			case 60038:
			case 60045:
			case 600361:
			case 600362:
			case 600363:
			case 600401:
			case 600402:
			case 600403:
			case 600404:
			case 600405:
			case 600461:
			case 600462:
			case 600463:
			case 600464:
			case 600465:
				if (0 >= ManagerBase<TerrainManager>.Instance.bagBodyID)
				{
					ManagerBase<TerrainManager>.Instance.touchBagBodyID = this.myID;
				}
				break;
			// Sign 60033 needs all of the following: mission 60033 held, cooboWork false, nothing
			// carried (bagBodyID exactly 0), term 3 met and term 4 not yet met.
			case 60033:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60033) && !ManagerBase<TerrainManager>.Instance.cooboWork && 0 == ManagerBase<TerrainManager>.Instance.bagBodyID && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60033, 3) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60033, 4))
				{
					ManagerBase<TerrainManager>.Instance.signTouchID = 60033;
				}
				break;
			// Starts the scripted sequence that FixedUpdate and OchDie finish. It spawns two
			// stunned enemies, five helper points, three stunned guards and two 8043 effects. It
			// then sets SetOver(false) on the current character, raises assFire and recycles this
			// trigger point.
			case 60041:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60041) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60041, 3))
				{
					// Term 3 is marked before anything is spawned. Because the guard above
					// requires term 3 to be open, a second entry cannot spawn the set twice.
					ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60041, 3, 1);
					GameObject enemy511 = ManagerBase<MonsterManager>.Instance.CreateEnemeyIdle(1, 511);
					enemy511.GetComponent<CharaState>().AddStates_Stun(8.5f);
					enemy511.transform.position = new Vector3(147f, 150f, 0f);
					GameObject enemy512 = ManagerBase<MonsterManager>.Instance.CreateEnemeyIdle(1, 512);
					enemy512.GetComponent<CharaState>().AddStates_Stun(8.5f);
					enemy512.transform.position = new Vector3(147f, 148f, 0f);
					// Each pooled point gets an id from 60041515 to 60041519. ResetID maps these
					// to children 5 to 9, and once assFire is set below, their FixedUpdate sends
					// each one into OchDie.
					GameObject npc515 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_npc);
					npc515.transform.GetComponent<FootPoint>().ResetID(60041515);
					npc515.transform.position = new Vector3(150f, 150f, 0f);
					GameObject npc516 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_npc);
					npc516.transform.GetComponent<FootPoint>().ResetID(60041516);
					npc516.transform.position = new Vector3(150f, 151f, 0f);
					GameObject npc517 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_npc);
					npc517.transform.GetComponent<FootPoint>().ResetID(60041517);
					npc517.transform.position = new Vector3(150f, 152f, 0f);
					GameObject npc518 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_npc);
					npc518.transform.GetComponent<FootPoint>().ResetID(60041518);
					npc518.transform.position = new Vector3(150f, 149f, 0f);
					GameObject npc519 = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_npc);
					npc519.transform.GetComponent<FootPoint>().ResetID(60041519);
					npc519.transform.position = new Vector3(150f, 148f, 0f);
					// The guards sit in a column at x 152, with y = 147 + 3i, giving 147, 150 and
					// 153. Each gets a random stun from Random.Range(7.5f, 8.5f), close to the 8.5
					// s given to enemies 511 and 512.
					for (int i = 0; i < 3; i++)
					{
						GameObject guard = ManagerBase<MonsterManager>.Instance.CreateEnemeyIdle(7, 646);
						guard.GetComponent<CharaState>().AddStates_Stun(UnityEngine.Random.Range(7.5f, 8.5f));
						guard.transform.position = new Vector3(152f, (float)(147 + i * 3), 0f);
					}
					ManagerBase<FXManager>.Instance.CreateNewFX(8043, null, 0, 0, 0, 0, 0, 60f, false, new Vector3(140f, 150f, 0f), Vector3.up, 0).GetComponent<FXControl>().flyType = 0;
					ManagerBase<FXManager>.Instance.CreateNewFX(8043, null, 0, 0, 0, 0, 0, 60f, false, new Vector3(160f, 150f, 0f), Vector3.up, 0).GetComponent<FXControl>().flyType = 0;
					ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().SetOver(false);
					ManagerBase<TerrainManager>.Instance.assFire = true;
					// Clear recycles this trigger point, but the code below it still runs on this
					// instance, including the oneTime update after the switch.
					this.Clear();
				}
				break;
			case 60043:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60043))
				{
					ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60043, 3, 1);
				}
				break;
			case 60044:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60044) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60044, 0) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60044, 2))
				{
					ManagerBase<TerrainManager>.Instance.signTouchID = 60044;
				}
				break;
			case 60053:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60053) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60053, 2))
				{
					ManagerBase<TerrainManager>.Instance.signTouchID = 60053;
				}
				break;
			// Sign 600261 is offered only until term 3 of mission 60026 is met, the same term that
			// FixedUpdate uses to recycle the point.
			case 600261:
				if (!ManagerBase<CurrentDataHub>.Instance.CheckTerms(60026, 3))
				{
					ManagerBase<TerrainManager>.Instance.signTouchID = 600261;
				}
				break;
			// Points 600281 and 600282 call QuestTermsOver on mission 60028 with no check on
			// mission or term, so every entry reports again.
			case 600281:
				ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60028, 3, 1);
				break;
			case 600282:
				ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60028, 4, 1);
				break;
			// Entering 600321 always reports term 4 of mission 60032. If the carried body is 60033
			// and term 3 of that mission is still open, it also sets signTouchID to 600331, not to
			// its own id.
			case 600321:
				ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60032, 4, 1);
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60033) && 60033 == ManagerBase<TerrainManager>.Instance.bagBodyID && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60033, 3))
				{
					ManagerBase<TerrainManager>.Instance.signTouchID = 600331;
				}
				break;
			case 600322:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60032) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60032, 5))
				{
					ManagerBase<TerrainManager>.Instance.signTouchID = 600322;
				}
				break;
			// Each of 600371, 600372 and 600373 needs term 1 of mission 60037 and is offered until
			// its own term (3, 4 or 5) is met.
			case 600371:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60037) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60037, 1) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60037, 3))
				{
					ManagerBase<TerrainManager>.Instance.signTouchID = 600371;
				}
				break;
			case 600372:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60037) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60037, 1) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60037, 4))
				{
					ManagerBase<TerrainManager>.Instance.signTouchID = 600372;
				}
				break;
			case 600373:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60037) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60037, 1) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60037, 5))
				{
					ManagerBase<TerrainManager>.Instance.signTouchID = 600373;
				}
				break;
			// Each of 600381, 600382 and 600383 needs term 0 of mission 60038. It is offered while
			// its own term is open: term 4 for 600381, term 3 for 600382 and term 5 for 600383.
			case 600381:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60038) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 0) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 4))
				{
					ManagerBase<TerrainManager>.Instance.signTouchID = 600381;
				}
				break;
			case 600382:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60038) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 0) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 3))
				{
					ManagerBase<TerrainManager>.Instance.signTouchID = 600382;
				}
				break;
			case 600383:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60038) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 0) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 5))
				{
					ManagerBase<TerrainManager>.Instance.signTouchID = 600383;
				}
				break;
			// Point 600384 shows talk entry 70166 only when terms 0, 3, 4 and 5 of mission 60038
			// are met and term 6 is not. It shows it again on each new entry until term 6 is met.
			case 600384:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60038) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 0) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 3) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 4) && ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 5) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60038, 6))
				{
					ManagerBase<TalkSystem>.Instance.InputString(70166);
				}
				break;
			// Point 600385 starts Zcar once per activation. oneTime is set here and again after
			// the switch, so later entries do nothing until OnEnable clears the flag.
			case 600385:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60038) && !this.oneTime)
				{
					base.StartCoroutine(this.Zcar(2f));
					this.oneTime = true;
				}
				break;
			// Marks term 4 of mission 60040 first, which also makes FixedUpdate recycle this point
			// on the next step. It then spawns enemies 515 to 519 and a SoundArea started from
			// this point with 50 and the player's current position.
			case 600406:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60040) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(60040, 4))
				{
					ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(60040, 4, 1);
					ManagerBase<MonsterManager>.Instance.CreateEnemey(1, 515).transform.position = new Vector3(148f, 125f, 0f);
					ManagerBase<MonsterManager>.Instance.CreateEnemey(1, 516).transform.position = new Vector3(150f, 135f, 0f);
					ManagerBase<MonsterManager>.Instance.CreateEnemey(1, 517).transform.position = new Vector3(150f, 135f, 0f);
					ManagerBase<MonsterManager>.Instance.CreateEnemey(1, 518).transform.position = new Vector3(152f, 125f, 0f);
					ManagerBase<MonsterManager>.Instance.CreateEnemey(1, 519).transform.position = new Vector3(150f, 125f, 0f);
					ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).transform.GetComponent<SoundArea>().BeStart(0, base.gameObject, 50, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position);
				}
				break;
			// The 62000-series points follow one of two patterns. Some report their mission term
			// directly through QuestTermsOver. Others only set signTouchID. In both cases the
			// point acts only while the mission is held and that term is still open.
			case 620001:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(62000) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(62000, 0))
				{
					ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(62000, 0, 1);
				}
				break;
			case 620002:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(62000) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(62000, 1))
				{
					ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(62000, 1, 1);
				}
				break;
			case 620003:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(62000) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(62000, 2))
				{
					ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(62000, 2, 1);
				}
				break;
			case 620011:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(62001) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(62001, 0))
				{
					ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(62001, 0, 1);
				}
				break;
			case 620012:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(62001) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(62001, 1))
				{
					ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(62001, 1, 1);
				}
				break;
			case 620013:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(62001) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(62001, 2))
				{
					ManagerBase<TerrainManager>.Instance.signTouchID = 620013;
				}
				break;
			case 620014:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(62001) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(62001, 3))
				{
					ManagerBase<TerrainManager>.Instance.signTouchID = 620014;
				}
				break;
			case 620021:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(62002) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(62002, 0))
				{
					ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(62002, 0, 1);
				}
				break;
			case 620022:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(62002) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(62002, 1))
				{
					ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(62002, 1, 1);
				}
				break;
			case 620023:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(62002) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(62002, 2))
				{
					ManagerBase<TerrainManager>.Instance.signTouchID = 620023;
				}
				break;
			case 620031:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(62003) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(62003, 0))
				{
					ManagerBase<TerrainManager>.Instance.signTouchID = 620031;
				}
				break;
			case 620041:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(62004) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(62004, 0))
				{
					ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(62004, 0, 1);
				}
				break;
			case 620042:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(62004) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(62004, 1))
				{
					ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(62004, 1, 1);
				}
				break;
			case 620051:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(62005) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(62005, 0))
				{
					ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(62005, 0, 1);
				}
				break;
			case 620061:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(62006) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(62006, 0))
				{
					ManagerBase<TerrainManager>.Instance.signTouchID = 620061;
				}
				break;
			case 620071:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(62007) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(62007, 0))
				{
					ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(62007, 0, 1);
				}
				break;
			case 620072:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(62007) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(62007, 1))
				{
					ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(62007, 1, 1);
				}
				break;
			case 620073:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(62007) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(62007, 2))
				{
					ManagerBase<TerrainManager>.Instance.signTouchID = 620073;
				}
				break;
			case 620081:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(62008) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(62008, 0))
				{
					ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(62008, 0, 1);
				}
				break;
			case 620082:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(62008) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(62008, 1))
				{
					ManagerBase<CurrentDataHub>.Instance.QuestTermsOver(62008, 1, 1);
				}
				break;
			case 620083:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(62008) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(62008, 2))
				{
					ManagerBase<TerrainManager>.Instance.signTouchID = 620083;
				}
				break;
			case 620084:
				if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(62008) && !ManagerBase<CurrentDataHub>.Instance.CheckTerms(62008, 3))
				{
					ManagerBase<TerrainManager>.Instance.signTouchID = 620084;
				}
				break;
			}
			// A player touch sets oneTime, except for the ids that start OchDie in FixedUpdate,
			// whose one-shot flag is left to that trigger condition.
			if (600609 != this.myID && (this.myID < 60041515 || this.myID > 60041519))
			{
				this.oneTime = true;
			}
		}
		// Enemy contact counts only when the collider has a CharaState whose CheckParty result is
		// not 7 and TerrainManager.isEscaping is false.
		if ("Enemy" == collision.tag && collision.GetComponent<CharaState>())
		{
			switch (this.myID)
			{
			// An enemy entering 600374 resets term 3 of mission 60037 to a count of 0, plays UI
			// audio 9021 and shows talk text 112. It then recycles this point and places a fresh
			// 600371 point at (150, 150).
			case 600374:
				if (7 != collision.GetComponent<CharaState>().CheckParty() && !ManagerBase<TerrainManager>.Instance.isEscaping)
				{
					// This indexes allMissionDic and qstTermsList directly, with no check that the
					// mission or its term exists.
					ManagerBase<CurrentDataHub>.Instance.allMissionDic[60037].qstTermsList[3].nowCount = 0;
					ManagerBase<AudioManager>.Instance.PlayUIAudio(9021);
					ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(112), 112);
					this.Clear();
					GameObject missionPoint = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_missionPoint);
					missionPoint.GetComponent<FootPoint>().ResetID(600371);
					missionPoint.transform.position = new Vector3(150f, 150f, 0f);
				}
				break;
			// The other enemy-watched points do the same reset for their own mission term (62003
			// term 0, 62006 term 0, 62008 term 2) and then recycle themselves.
			case 6200311:
				if (7 != collision.GetComponent<CharaState>().CheckParty() && !ManagerBase<TerrainManager>.Instance.isEscaping)
				{
					ManagerBase<CurrentDataHub>.Instance.allMissionDic[62003].qstTermsList[0].nowCount = 0;
					ManagerBase<AudioManager>.Instance.PlayUIAudio(9021);
					ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(112), 112);
					this.Clear();
				}
				break;
			case 6200611:
				if (7 != collision.GetComponent<CharaState>().CheckParty() && !ManagerBase<TerrainManager>.Instance.isEscaping)
				{
					ManagerBase<CurrentDataHub>.Instance.allMissionDic[62006].qstTermsList[0].nowCount = 0;
					ManagerBase<AudioManager>.Instance.PlayUIAudio(9021);
					ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(112), 112);
					this.Clear();
				}
				break;
			case 6200831:
				if (7 != collision.GetComponent<CharaState>().CheckParty() && !ManagerBase<TerrainManager>.Instance.isEscaping)
				{
					ManagerBase<CurrentDataHub>.Instance.allMissionDic[62008].qstTermsList[2].nowCount = 0;
					ManagerBase<AudioManager>.Instance.PlayUIAudio(9021);
					ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(112), 112);
					this.Clear();
				}
				break;
			// Unlike the others, 620084 resets term 3 of mission 62008 but does not recycle
			// itself. It stays in place and reacts again to the next enemy that enters.
			case 620084:
				if (7 != collision.GetComponent<CharaState>().CheckParty() && !ManagerBase<TerrainManager>.Instance.isEscaping)
				{
					ManagerBase<CurrentDataHub>.Instance.allMissionDic[62008].qstTermsList[3].nowCount = 0;
					ManagerBase<AudioManager>.Instance.PlayUIAudio(9021);
					ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(112), 112);
				}
				break;
			}
		}
	}

	/// <summary>
	/// Waits tm seconds and then takes an escape car from the pool, starts it with IsRun and places
	/// it at (150, 154). The point itself is not recycled here.
	/// </summary>
	private IEnumerator Zcar(float tm)
	{
		yield return new WaitForSeconds(tm);
		GameObject car = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_escape_Car);
		// IsRun is called before the car is moved to its fixed position, so anything it reads from
		// the transform sees the position the pool handed back.
		car.transform.GetComponent<EscapePoint>().IsRun();
		car.transform.position = new Vector3(150f, 154f, 0f);
	}

	/// <summary>
	/// Leaving undoes what entering wrote, but it writes 0 no matter which point set the value.
	/// When two points overlap, leaving either one clears the shared field.
	/// </summary>
	private void OnTriggerExit2D(Collider2D collision)
	{
		if ("Player" == collision.tag)
		{
			switch (this.myID)
			{
			// These ids are the ones whose entry can set signTouchID. 104 is listed here, but
			// entry has no case for it. For 600321 this also clears the 600331 value it may have
			// written.
			case 100:
			case 101:
			case 102:
			case 103:
			case 104:
			case 60015:
			case 60033:
			case 60044:
			case 60053:
			case 600261:
			case 600321:
			case 600322:
			case 600371:
			case 600372:
			case 600373:
			case 600381:
			case 600382:
			case 600383:
			case 600384:
			case 620013:
			case 620014:
			case 620023:
			case 620031:
			case 620061:
			case 620073:
			case 620083:
			case 620084:
				ManagerBase<TerrainManager>.Instance.signTouchID = 0;
				break;
			// Carriable ids clear touchBagBodyID on exit, even when entry did not set it because a
			// body was already held.
			case 60018:
			case 60021:
			case 60026:
			case 60029:
			case 60038:
			case 60045:
			case 600361:
			case 600362:
			case 600363:
			case 600401:
			case 600402:
			case 600403:
			case 600404:
			case 600405:
			case 600461:
			case 600462:
			case 600463:
			case 600464:
			case 600465:
				ManagerBase<TerrainManager>.Instance.touchBagBodyID = 0;
				break;
			}
		}
	}

	/// <summary>
	/// Sets the id that all other methods switch on and restarts the 999 lifetime counter. It then
	/// rebuilds the child layout for the new id. Ids that match no case below leave the children as
	/// they were.
	/// </summary>
	public void ResetID(int pointID)
	{
		this.myID = pointID;
		this.kepTime = 110;
		// Sprite swapping needs at least two children, because child 1 is hidden first and shown
		// again only for 600361 to 600363.
		if (base.transform.childCount > 1)
		{
			base.transform.GetChild(1).gameObject.SetActive(false);
			// Each nested default falls through to the next switch, so together the switches act
			// as one flat switch from id to imageDic key. For example, 60026 gives key 54 and
			// 600402 gives key 60.
			switch (pointID)
			{
			case 60018:
				base.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[51];
				break;
			default:
				switch (pointID)
				{
				case 60021:
					base.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[52];
					break;
				default:
					switch (pointID)
					{
					case 60038:
						base.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[53];
						break;
					default:
						switch (pointID)
						{
						case 60026:
							base.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[54];
							break;
						default:
							switch (pointID)
							{
							case 60029:
								base.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[55];
								break;
							default:
								switch (pointID)
								{
								// The three 600361 to 600363 ids are the only sprite cases that
								// also show child 1 again after it was hidden above.
								case 600361:
									base.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[56];
									base.transform.GetChild(1).gameObject.SetActive(true);
									break;
								default:
									switch (pointID)
									{
									case 600362:
										base.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[57];
										base.transform.GetChild(1).gameObject.SetActive(true);
										break;
									default:
										switch (pointID)
										{
										case 600363:
											base.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[58];
											base.transform.GetChild(1).gameObject.SetActive(true);
											break;
										default:
											switch (pointID)
											{
											case 600401:
												base.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[59];
												break;
											default:
												switch (pointID)
												{
												case 600402:
													base.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[60];
													break;
												default:
													switch (pointID)
													{
													case 600403:
														base.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[61];
														break;
													default:
														switch (pointID)
														{
														case 600404:
															base.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[62];
															break;
														default:
															switch (pointID)
															{
															case 600405:
																base.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[63];
																break;
															default:
																switch (pointID)
																{
																case 60045:
																	base.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[64];
																	break;
																default:
																	// Point 60046 and its five variants 600461 to 600465
																	// all use imageDic[65].
																	switch (pointID)
																	{
																	case 60046:
																		base.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[65];
																		break;
																	default:
																		switch (pointID)
																		{
																		case 600461:
																		case 600462:
																		case 600463:
																		case 600464:
																		case 600465:
																			base.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[65];
																			break;
																		}
																		break;
																	}
																	break;
																}
																break;
															}
															break;
														}
														break;
													}
													break;
												}
												break;
											}
											break;
										}
										break;
									}
									break;
								}
								break;
							}
							break;
						}
						break;
					}
					break;
				}
				break;
			}
		}
		// Each of these id blocks activates exactly one of children 0 to 10 and hides the other
		// ten, so the prefab must have at least eleven children.
		if (60033 == this.myID)
		{
			base.transform.GetChild(0).gameObject.SetActive(true);
			base.transform.GetChild(1).gameObject.SetActive(false);
			base.transform.GetChild(2).gameObject.SetActive(false);
			base.transform.GetChild(3).gameObject.SetActive(false);
			base.transform.GetChild(4).gameObject.SetActive(false);
			base.transform.GetChild(5).gameObject.SetActive(false);
			base.transform.GetChild(6).gameObject.SetActive(false);
			base.transform.GetChild(7).gameObject.SetActive(false);
			base.transform.GetChild(8).gameObject.SetActive(false);
			base.transform.GetChild(9).gameObject.SetActive(false);
			base.transform.GetChild(10).gameObject.SetActive(false);
		}
		if (600381 == this.myID || 6003811 == this.myID)
		{
			base.transform.GetChild(0).gameObject.SetActive(false);
			base.transform.GetChild(1).gameObject.SetActive(true);
			base.transform.GetChild(2).gameObject.SetActive(false);
			base.transform.GetChild(3).gameObject.SetActive(false);
			base.transform.GetChild(4).gameObject.SetActive(false);
			base.transform.GetChild(5).gameObject.SetActive(false);
			base.transform.GetChild(6).gameObject.SetActive(false);
			base.transform.GetChild(7).gameObject.SetActive(false);
			base.transform.GetChild(8).gameObject.SetActive(false);
			base.transform.GetChild(9).gameObject.SetActive(false);
			base.transform.GetChild(10).gameObject.SetActive(false);
		}
		if (600382 == this.myID || 6003821 == this.myID)
		{
			base.transform.GetChild(0).gameObject.SetActive(false);
			base.transform.GetChild(1).gameObject.SetActive(false);
			base.transform.GetChild(2).gameObject.SetActive(true);
			base.transform.GetChild(3).gameObject.SetActive(false);
			base.transform.GetChild(4).gameObject.SetActive(false);
			base.transform.GetChild(5).gameObject.SetActive(false);
			base.transform.GetChild(6).gameObject.SetActive(false);
			base.transform.GetChild(7).gameObject.SetActive(false);
			base.transform.GetChild(8).gameObject.SetActive(false);
			base.transform.GetChild(9).gameObject.SetActive(false);
			base.transform.GetChild(10).gameObject.SetActive(false);
		}
		if (600383 == this.myID || 6003831 == this.myID)
		{
			base.transform.GetChild(0).gameObject.SetActive(false);
			base.transform.GetChild(1).gameObject.SetActive(false);
			base.transform.GetChild(2).gameObject.SetActive(false);
			base.transform.GetChild(3).gameObject.SetActive(true);
			base.transform.GetChild(4).gameObject.SetActive(false);
			base.transform.GetChild(5).gameObject.SetActive(false);
			base.transform.GetChild(6).gameObject.SetActive(false);
			base.transform.GetChild(7).gameObject.SetActive(false);
			base.transform.GetChild(8).gameObject.SetActive(false);
			base.transform.GetChild(9).gameObject.SetActive(false);
			base.transform.GetChild(10).gameObject.SetActive(false);
		}
		if (600389 == this.myID)
		{
			base.transform.GetChild(0).gameObject.SetActive(false);
			base.transform.GetChild(1).gameObject.SetActive(false);
			base.transform.GetChild(2).gameObject.SetActive(false);
			base.transform.GetChild(3).gameObject.SetActive(false);
			base.transform.GetChild(4).gameObject.SetActive(true);
			base.transform.GetChild(5).gameObject.SetActive(false);
			base.transform.GetChild(6).gameObject.SetActive(false);
			base.transform.GetChild(7).gameObject.SetActive(false);
			base.transform.GetChild(8).gameObject.SetActive(false);
			base.transform.GetChild(9).gameObject.SetActive(false);
			base.transform.GetChild(10).gameObject.SetActive(false);
		}
		// Ids 60041515 to 60041519 show children 5 to 9 in order, and 600609 shows child 10.
		if (60041515 == this.myID)
		{
			base.transform.GetChild(0).gameObject.SetActive(false);
			base.transform.GetChild(1).gameObject.SetActive(false);
			base.transform.GetChild(2).gameObject.SetActive(false);
			base.transform.GetChild(3).gameObject.SetActive(false);
			base.transform.GetChild(4).gameObject.SetActive(false);
			base.transform.GetChild(5).gameObject.SetActive(true);
			base.transform.GetChild(6).gameObject.SetActive(false);
			base.transform.GetChild(7).gameObject.SetActive(false);
			base.transform.GetChild(8).gameObject.SetActive(false);
			base.transform.GetChild(9).gameObject.SetActive(false);
			base.transform.GetChild(10).gameObject.SetActive(false);
		}
		if (60041516 == this.myID)
		{
			base.transform.GetChild(0).gameObject.SetActive(false);
			base.transform.GetChild(1).gameObject.SetActive(false);
			base.transform.GetChild(2).gameObject.SetActive(false);
			base.transform.GetChild(3).gameObject.SetActive(false);
			base.transform.GetChild(4).gameObject.SetActive(false);
			base.transform.GetChild(5).gameObject.SetActive(false);
			base.transform.GetChild(6).gameObject.SetActive(true);
			base.transform.GetChild(7).gameObject.SetActive(false);
			base.transform.GetChild(8).gameObject.SetActive(false);
			base.transform.GetChild(9).gameObject.SetActive(false);
			base.transform.GetChild(10).gameObject.SetActive(false);
		}
		if (60041517 == this.myID)
		{
			base.transform.GetChild(0).gameObject.SetActive(false);
			base.transform.GetChild(1).gameObject.SetActive(false);
			base.transform.GetChild(2).gameObject.SetActive(false);
			base.transform.GetChild(3).gameObject.SetActive(false);
			base.transform.GetChild(4).gameObject.SetActive(false);
			base.transform.GetChild(5).gameObject.SetActive(false);
			base.transform.GetChild(6).gameObject.SetActive(false);
			base.transform.GetChild(7).gameObject.SetActive(true);
			base.transform.GetChild(8).gameObject.SetActive(false);
			base.transform.GetChild(9).gameObject.SetActive(false);
			base.transform.GetChild(10).gameObject.SetActive(false);
		}
		if (60041518 == this.myID)
		{
			base.transform.GetChild(0).gameObject.SetActive(false);
			base.transform.GetChild(1).gameObject.SetActive(false);
			base.transform.GetChild(2).gameObject.SetActive(false);
			base.transform.GetChild(3).gameObject.SetActive(false);
			base.transform.GetChild(4).gameObject.SetActive(false);
			base.transform.GetChild(5).gameObject.SetActive(false);
			base.transform.GetChild(6).gameObject.SetActive(false);
			base.transform.GetChild(7).gameObject.SetActive(false);
			base.transform.GetChild(8).gameObject.SetActive(true);
			base.transform.GetChild(9).gameObject.SetActive(false);
			base.transform.GetChild(10).gameObject.SetActive(false);
		}
		if (60041519 == this.myID)
		{
			base.transform.GetChild(0).gameObject.SetActive(false);
			base.transform.GetChild(1).gameObject.SetActive(false);
			base.transform.GetChild(2).gameObject.SetActive(false);
			base.transform.GetChild(3).gameObject.SetActive(false);
			base.transform.GetChild(4).gameObject.SetActive(false);
			base.transform.GetChild(5).gameObject.SetActive(false);
			base.transform.GetChild(6).gameObject.SetActive(false);
			base.transform.GetChild(7).gameObject.SetActive(false);
			base.transform.GetChild(8).gameObject.SetActive(false);
			base.transform.GetChild(9).gameObject.SetActive(true);
			base.transform.GetChild(10).gameObject.SetActive(false);
		}
		if (600609 == this.myID)
		{
			base.transform.GetChild(0).gameObject.SetActive(false);
			base.transform.GetChild(1).gameObject.SetActive(false);
			base.transform.GetChild(2).gameObject.SetActive(false);
			base.transform.GetChild(3).gameObject.SetActive(false);
			base.transform.GetChild(4).gameObject.SetActive(false);
			base.transform.GetChild(5).gameObject.SetActive(false);
			base.transform.GetChild(6).gameObject.SetActive(false);
			base.transform.GetChild(7).gameObject.SetActive(false);
			base.transform.GetChild(8).gameObject.SetActive(false);
			base.transform.GetChild(9).gameObject.SetActive(false);
			base.transform.GetChild(10).gameObject.SetActive(true);
		}
		// Ids 100 to 102 switch their collider and first two children back on. FixedUpdate
		// switches them off again while the matching cris switch is off. The sorting order uses
		// the position at the time of this call, so call PosRefresh after moving the object.
		if (100 == this.myID || 101 == this.myID || 102 == this.myID)
		{
			if (base.transform.GetComponent<CircleCollider2D>())
			{
				base.transform.GetComponent<CircleCollider2D>().enabled = true;
			}
			base.transform.GetChild(0).gameObject.SetActive(true);
			base.transform.GetChild(1).gameObject.SetActive(true);
			base.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = (int)(base.transform.position.y * -100f + base.transform.position.x);
		}
		// For 103, child 0 is raised by one above the base order. For example, at (100, 50) the
		// base is 50 * -100 + 100 = -4900, so child 0 gets -4899. The BuildingControl on child 2
		// is then reset.
		if (103 == this.myID)
		{
			if (base.transform.GetComponent<CircleCollider2D>())
			{
				base.transform.GetComponent<CircleCollider2D>().enabled = true;
			}
			base.transform.GetChild(0).gameObject.SetActive(true);
			base.transform.GetChild(1).gameObject.SetActive(true);
			base.transform.GetChild(2).gameObject.SetActive(true);
			base.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = (int)(base.transform.position.y * -100f + base.transform.position.x) + 1;
			base.transform.GetChild(2).GetComponent<BuildingControl>().ReSetData();
		}
		// For 104, children 0 to 8 are all shown. Child 0 sits one order above child 1 at the same
		// base, and the BuildingControl is on child 8 here rather than child 2.
		if (104 == this.myID)
		{
			if (base.transform.GetComponent<CircleCollider2D>())
			{
				base.transform.GetComponent<CircleCollider2D>().enabled = true;
			}
			base.transform.GetChild(0).gameObject.SetActive(true);
			base.transform.GetChild(1).gameObject.SetActive(true);
			base.transform.GetChild(2).gameObject.SetActive(true);
			base.transform.GetChild(3).gameObject.SetActive(true);
			base.transform.GetChild(4).gameObject.SetActive(true);
			base.transform.GetChild(5).gameObject.SetActive(true);
			base.transform.GetChild(6).gameObject.SetActive(true);
			base.transform.GetChild(7).gameObject.SetActive(true);
			base.transform.GetChild(8).gameObject.SetActive(true);
			base.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = (int)(base.transform.position.y * -100f + base.transform.position.x) + 1;
			base.transform.GetChild(1).GetComponent<SpriteRenderer>().sortingOrder = (int)(base.transform.position.y * -100f + base.transform.position.x);
			base.transform.GetChild(8).GetComponent<BuildingControl>().ReSetData();
			if (base.transform.GetChild(1).GetComponent<SpriteRenderer>())
			{
				base.transform.GetChild(1).GetComponent<SpriteRenderer>().sortingOrder = (int)(base.transform.position.y * -100f + base.transform.position.x);
			}
		}
	}

	/// <summary>
	/// The only removal path in this class. The object goes back to ObjectPoolManager, so its
	/// oneTime and id persist until OnEnable or ResetID set them again.
	/// </summary>
	private void Clear()
	{
		ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(base.gameObject);
	}

	/// <summary>
	/// Recomputes the position-dependent parts after a move, for the sign and building ids only.
	/// For 103, only the BuildingControl is reset, so its child 0 keeps the order ResetID gave it.
	/// </summary>
	public void PosRefresh()
	{
		if (100 == this.myID || 101 == this.myID || 102 == this.myID)
		{
			base.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = (int)(base.transform.position.y * -100f + base.transform.position.x);
		}
		if (103 == this.myID)
		{
			base.transform.GetChild(2).GetComponent<BuildingControl>().ReSetData();
		}
		if (104 == this.myID)
		{
			base.transform.GetChild(8).GetComponent<BuildingControl>().ReSetData();
			if (base.transform.GetChild(1).GetComponent<SpriteRenderer>())
			{
				base.transform.GetChild(1).GetComponent<SpriteRenderer>().sortingOrder = (int)(base.transform.position.y * -100f + base.transform.position.x);
			}
		}
	}

	/// <summary>
	/// Selects the behaviour in every method. It can be written directly or through ResetID, but
	/// only ResetID also configures the children to match.
	/// </summary>
	public int myID;

	/// <summary>
	/// Once-per-activation flag. It is cleared in Awake and OnEnable and set when a coroutine
	/// starts or the player touches a point, so a sequence is not restarted on every step or entry.
	/// </summary>
	private bool oneTime;

	/// <summary>
	/// Remaining fixed steps for the 999 timed point. ResetID sets it to 110, and FixedUpdate
	/// counts it down to the step that recycles the point.
	/// </summary>
	private int kepTime;
}
