/*
 * Runs an end sequence that scrolls a credits panel, then returns play to a black-masked scene.
 * BeOpened sets blackTime, clears the weather, drops the helicopter reference, fills the panel's
 * texts and starts GoStart. After one second, GoStart plays over-BGM 9, shows the panel at the
 * origin and lets FixedUpdate scroll it. Over ends the sequence 126 seconds later with
 * EscapeBattleOver; BeClosed performs the same teardown without that call.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class OverShowControl : ManagerBase<OverShowControl>
{
	/// <summary>
	/// Gates the scroll in FixedUpdate; it is set only after the panel has been reset and shown.
	/// </summary>
	private bool letsGO;

	public bool CheckOpen()
	{
		return transform.GetChild(0).gameObject.activeSelf;
	}

	protected override void Awake()
	{
		base.Awake();
	}

	private void FixedUpdate()
	{
		if (letsGO)
		{
			// Moves the panel 4 units per physics step until y reaches 26000, which takes 6500
			// steps from the reset position of 0, then holds it there.
			if (transform.GetChild(0).GetComponent<RectTransform>().anchoredPosition3D.y < 26000f)
			{
				transform.GetChild(0).GetComponent<RectTransform>().anchoredPosition3D += new Vector3(0f, 4f, 0f);
			}
		}
	}

	public void BeOpened()
	{
		GameManager.Instance.blackTime = 100;
		TerrainManager.Instance.ClearWeather();
		TerrainManager.Instance.helicopter = null;
		// Cleared before the one-second delay so any earlier scroll stops while the panel waits to
		// be reset.
		letsGO = false;
		StartCoroutine(GoStart());
		RefreshMessage();
	}

	private void RefreshMessage()
	{
		// Only the odd children 1 to 45 receive text. System entries 379 to 396 go to children 1
		// to 35 in order, children 37 to 43 repeat 396, and child 45 takes 397.
		transform.GetChild(0).GetChild(1).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(379);
		transform.GetChild(0).GetChild(3).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(380);
		transform.GetChild(0).GetChild(5).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(381);
		transform.GetChild(0).GetChild(7).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(382);
		transform.GetChild(0).GetChild(9).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(383);
		transform.GetChild(0).GetChild(11).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(384);
		transform.GetChild(0).GetChild(13).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(385);
		transform.GetChild(0).GetChild(15).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(386);
		transform.GetChild(0).GetChild(17).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(387);
		transform.GetChild(0).GetChild(19).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(388);
		transform.GetChild(0).GetChild(21).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(389);
		transform.GetChild(0).GetChild(23).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(390);
		transform.GetChild(0).GetChild(25).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(391);
		transform.GetChild(0).GetChild(27).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(392);
		transform.GetChild(0).GetChild(29).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(393);
		transform.GetChild(0).GetChild(31).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(394);
		transform.GetChild(0).GetChild(33).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(395);
		transform.GetChild(0).GetChild(35).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(396);
		transform.GetChild(0).GetChild(37).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(396);
		transform.GetChild(0).GetChild(39).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(396);
		transform.GetChild(0).GetChild(41).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(396);
		transform.GetChild(0).GetChild(43).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(396);
		transform.GetChild(0).GetChild(45).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(397);
	}

	private IEnumerator GoStart()
	{
		yield return new WaitForSeconds(1f);
		AudioManager.Instance.PlayOverBGM(9);
		// The position is reset before the panel is shown, so every run starts the scroll from y
		// 0.
		transform.GetChild(0).GetComponent<RectTransform>().anchoredPosition3D = new Vector3(0f, 0f, 0f);
		transform.GetChild(0).gameObject.SetActive(true);
		letsGO = true;
		// The 126-second wait starts only after GoStart's one-second delay, so teardown comes 127
		// seconds after BeOpened.
		StartCoroutine(Over(126f));
	}

	private IEnumerator Over(float tm)
	{
		yield return new WaitForSeconds(tm);
		MaskControl.Instance.ToAllBlack();
		GameManager.Instance.blackTime = 100;
		TerrainManager.Instance.finalShow = 0;
		TerrainManager.Instance.EscapeBattleOver();
		AudioManager.Instance.PlayBGM(0);
		letsGO = false;
		transform.GetChild(0).gameObject.SetActive(false);
	}

	/// <summary>
	/// Hides the panel and resets state as Over does, but does not call EscapeBattleOver.
	/// </summary>
	public void BeClosed()
	{
		MaskControl.Instance.ToAllBlack();
		GameManager.Instance.blackTime = 100;
		TerrainManager.Instance.finalShow = 0;
		AudioManager.Instance.PlayBGM(0);
		letsGO = false;
		transform.GetChild(0).gameObject.SetActive(false);
	}
}
