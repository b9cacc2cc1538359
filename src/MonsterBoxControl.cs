/*
 * Shows a camera child while the HandBook reports open and hides it otherwise, checked every
 * physics step. ChangePage moves that camera to the chosen page and shows or hides that page's
 * four entry slots, depending on whether each entry's ID is in the monster manual list or debug
 * mode is on.
 */
using UnityEngine;
using UnityEngine.UI;

public class MonsterBoxControl : ManagerBase<MonsterBoxControl>
{
	private GameObject came;

	protected override void Awake()
	{
		base.Awake();
		came = transform.GetChild(0).gameObject;
		came.transform.localPosition = new Vector3(0f, -2.5f, -10f);
	}

	private void FixedUpdate()
	{
		if (HandBook.Instance.CheckOpen())
		{
			if (!came.activeSelf)
			{
				came.SetActive(true);
			}
		}
		else if (came.activeSelf)
		{
			came.SetActive(false);
		}
	}

	public void ChangePage(int pg)
	{
		came.transform.localPosition = new Vector3((pg - 1) * 10, -2.5f, -10f);
		for (int i = 0; i < 4; i++)
		{
			// Page pg covers list entries (pg-1)*4 through (pg-1)*4+3, so pg 2 reads indices 4 to
			// 7 with the camera at x 10; entries below 500 leave their slot as it was.
			int x = HandBook.Instance.monsterPageCountList[i + (pg - 1) * 4];
			if (x >= 500 && CurrentDataHub.Instance.monsterManualList != null)
			{
				if (CurrentDataHub.Instance.monsterManualList.Contains(x) || DebugController.Instance.isDbg)
				{
					transform.GetChild(pg).GetChild(i).gameObject.SetActive(true);
				}
				else
				{
					transform.GetChild(pg).GetChild(i).gameObject.SetActive(false);
				}
			}
		}
	}
}
