/*
 * Spawns enemies from the object pool and places bodies of defeated enemies. Each spawn method
 * asks CurrentDataHub to create the monster's data, takes a pooled instance of the enemy prefab,
 * binds its CharaState to the new data id and parents it under a pool child: child 5 for wave
 * spawns, child 1 for the rest. Some spawns give the enemy a random suspect position while a
 * current character exists, and during assault time or escape they also target that character.
 * Dead bodies go under pool child 4, which is capped.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering.Universal;

public class MonsterManager : ManagerBase<MonsterManager>
{
	protected override void Awake()
	{
		base.Awake();
	}

	/// <summary>
	/// Same steps as CreateEnemey except the parent is pool child 5, which keeps wave spawns
	/// grouped apart from the others.
	/// </summary>
	public GameObject CreateEnemeyWave(int pt, int enemyID)
	{
		CharaData charaData = CurrentDataHub.Instance.CreateNewMonster(pt, enemyID);
		GameObject gameObject = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Enemy[enemyID]);
		gameObject.transform.GetComponent<CharaState>().ResetData(isP: false, charaData.id);
		gameObject.transform.GetComponent<CharaControl>().isIdle = false;
		gameObject.transform.parent = GameManager.Instance.pool.transform.GetChild(5).transform;
		if (CurrentDataHub.Instance.nowChara != null)
		{
			// The suspect point is offset from the spawn position by integers from -10 to 9 on x
			// and y, because the int overload of Random.Range excludes its upper bound.
			gameObject.transform.GetComponent<CharaControl>().GetSuspectPos(gameObject.transform.position + new Vector3(Random.Range(-10, 10), Random.Range(-10, 10), 0f));
		}
		// If CheckAssaultTime returns 0 or more, or an escape is running, the enemy locks onto the
		// current character at once instead of only searching the suspect point.
		if (TerrainManager.Instance.CheckAssaultTime() >= 0 || TerrainManager.Instance.isEscaping)
		{
			if (CurrentDataHub.Instance.nowChara != null)
			{
				gameObject.transform.GetComponent<CharaControl>().GetCloseTgt(CurrentDataHub.Instance.nowChara);
			}
		}
		return gameObject;
	}

	public GameObject CreateEnemey(int pt, int enemyID)
	{
		CharaData charaData = CurrentDataHub.Instance.CreateNewMonster(pt, enemyID);
		GameObject gameObject = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Enemy[enemyID]);
		gameObject.transform.GetComponent<CharaState>().ResetData(isP: false, charaData.id);
		gameObject.transform.GetComponent<CharaControl>().isIdle = false;
		gameObject.transform.parent = GameManager.Instance.pool.transform.GetChild(1).transform;
		if (CurrentDataHub.Instance.nowChara != null)
		{
			gameObject.transform.GetComponent<CharaControl>().GetSuspectPos(gameObject.transform.position + new Vector3(Random.Range(-10, 10), Random.Range(-10, 10), 0f));
		}
		if (TerrainManager.Instance.CheckAssaultTime() >= 0 || TerrainManager.Instance.isEscaping)
		{
			if (CurrentDataHub.Instance.nowChara != null)
			{
				gameObject.transform.GetComponent<CharaControl>().GetCloseTgt(CurrentDataHub.Instance.nowChara);
			}
		}
		return gameObject;
	}

	/// <summary>
	/// Creates the data and the pooled instance but skips the suspect position and targeting steps,
	/// leaving the instance where the pool placed it.
	/// </summary>
	public GameObject CreateEnemeyIdle(int pt, int enemyID)
	{
		CharaData charaData = CurrentDataHub.Instance.CreateNewMonster(pt, enemyID);
		GameObject gameObject = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Enemy[enemyID]);
		gameObject.transform.GetComponent<CharaState>().ResetData(isP: false, charaData.id);
		gameObject.transform.GetComponent<CharaControl>().isIdle = false;
		gameObject.transform.parent = GameManager.Instance.pool.transform.GetChild(1).transform;
		return gameObject;
	}

	/// <summary>
	/// Picks an enemy ID by tier and spawns it idle at pos with data type 2. The first draw,
	/// Lottery(95 - hardCode*5), selects the low tier; failing that, Lottery(90 - hardCode*5)
	/// selects mid, otherwise high. Within each tier a second draw picks melee over ranged. With
	/// hardCode 2, the tier draws use 85 and 80, and the melee draw uses 85 (low tier) or 89 (mid
	/// and high). Every branch assigns eId, so the starting 600 is always replaced.
	/// </summary>
	public void CreateHeliPathEnemy(Vector3 pos)
	{
		int eId = 600;
		if (ToolManager.Lottery(95 - TerrainManager.Instance.hardCode * 5))
		{
			if (ToolManager.Lottery(95 - TerrainManager.Instance.hardCode * 5))
			{
				eId = ToolManager.GetSingleRandomCount(DataHub.Instance.zombieMelee_Low);
			}
			else
			{
				eId = ToolManager.GetSingleRandomCount(DataHub.Instance.zombieRange_Low);
			}
		}
		else if (ToolManager.Lottery(90 - TerrainManager.Instance.hardCode * 5))
		{
			if (ToolManager.Lottery(95 - TerrainManager.Instance.hardCode * 3))
			{
				eId = ToolManager.GetSingleRandomCount(DataHub.Instance.zombieMelee_Mid);
			}
			else
			{
				eId = ToolManager.GetSingleRandomCount(DataHub.Instance.zombieRange_Mid);
			}
		}
		else if (ToolManager.Lottery(95 - TerrainManager.Instance.hardCode * 3))
		{
			eId = ToolManager.GetSingleRandomCount(DataHub.Instance.zombieMelee_High);
		}
		else
		{
			eId = ToolManager.GetSingleRandomCount(DataHub.Instance.zombieRange_High);
		}
		CharaData charaData = CurrentDataHub.Instance.CreateNewMonster(2, eId);
		GameObject gameObject = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Enemy[eId]);
		gameObject.transform.GetComponent<CharaState>().ResetData(isP: false, charaData.id);
		gameObject.transform.GetComponent<CharaControl>().isIdle = true;
		gameObject.transform.parent = GameManager.Instance.pool.transform.GetChild(1).transform;
		gameObject.transform.position = pos;
	}

	/// <summary>
	/// Same steps as CreateEnemeyIdle, except isIdle is set to true.
	/// </summary>
	public GameObject CreateEnemeyRoom(int pt, int enemyID)
	{
		CharaData charaData = CurrentDataHub.Instance.CreateNewMonster(pt, enemyID);
		GameObject gameObject = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_Enemy[enemyID]);
		gameObject.transform.GetComponent<CharaState>().ResetData(isP: false, charaData.id);
		gameObject.transform.GetComponent<CharaControl>().isIdle = true;
		gameObject.transform.parent = GameManager.Instance.pool.transform.GetChild(1).transform;
		return gameObject;
	}

	public void CreateDeadBody(int enemyID, Vector3 ps)
	{
		// Bodies reuse the enemy's sprite from imageDic, tinted mid-grey at full alpha.
		GameObject gameObject = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabs_deadBody);
		gameObject.transform.GetComponent<SpriteRenderer>().sprite = ResourcesHub.Instance.imageDic[enemyID];
		gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(0.5f, 0.5f, 0.5f, 1f);
		// Rotation is reset first because a pooled body may still carry the flip from its last
		// use; a Lottery(50) draw may then mirror it, and ID 508 is always mirrored.
		gameObject.transform.rotation = new Quaternion(0f, 0f, 0f, 0f);
		if (ToolManager.Lottery(50))
		{
			gameObject.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
		}
		if (enemyID == 508)
		{
			gameObject.transform.rotation = new Quaternion(0f, 180f, 0f, 0f);
		}
		gameObject.transform.position = ps;
		gameObject.transform.parent = GameManager.Instance.pool.transform.GetChild(4).transform;
		// Scale defaults to 0.8 and the ID checks below override it. The ID sets do not overlap,
		// so at most one override applies; for example, 509 ends at 2.
		gameObject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		if (enemyID == 600)
		{
			gameObject.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
		}
		if (enemyID == 608 || enemyID == 609 || enemyID == 610 || enemyID == 612 || enemyID == 621 || enemyID == 633 || enemyID == 636 || enemyID == 637)
		{
			gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
		}
		if (enemyID == 504 || enemyID == 505 || enemyID == 506 || enemyID == 631)
		{
			gameObject.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
		}
		if (enemyID == 509)
		{
			gameObject.transform.localScale = new Vector3(2f, 2f, 2f);
		}
		// Past 350 bodies, the first child is recycled. Assigning a parent appends the body to the
		// end of the child list, so this is the earliest-parented body still present. Only one
		// body is removed per call.
		if (GameManager.Instance.pool.transform.GetChild(4).childCount > 350)
		{
			ObjectPoolManager.Instance.RecycleGameObject(GameManager.Instance.pool.transform.GetChild(4).GetChild(0).gameObject);
		}
	}
}
