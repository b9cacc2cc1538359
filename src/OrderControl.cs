/*
 * Pet command panel whose Text component's enabled state doubles as its open flag. Each frame
 * outside the menu, the ZCOM key toggles the panel, opening it only when petFood is set and no
 * other window is open. Escape closes it. While the panel is open, keys 1 to 6 send a command to
 * the current pet, if there is one, and close the panel 0.1 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class OrderControl : ManagerBase<OrderControl>
{
	private Text myTXT;

	public bool CheckOpen()
	{
		if (myTXT.enabled)
		{
			return true;
		}
		return false;
	}

	protected override void Awake()
	{
		base.Awake();
		myTXT = base.transform.GetComponent<Text>();
	}

	private void Update()
	{
		if (GameManager.Instance.CheckMenu())
		{
			return;
		}
		if (Input.GetKeyDown(KeyCustomizationManager.Instance.GetKeyCode("ZCOM")))
		{
			if (myTXT.enabled)
			{
				CloseOrder();
			}
			else if (CurrentDataHub.Instance.petFood && !GameManager.Instance.CheckWindowOpen())
			{
				OpenOrder();
			}
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			CloseOrder();
		}
		// Number keys are ignored while the panel is closed, including when Escape closed it
		// earlier in this same frame.
		if (!CheckOpen())
		{
			return;
		}
		if (Input.GetKeyDown(KeyCode.Alpha1))
		{
			if (CurrentDataHub.Instance.nowPet != null)
			{
				CurrentDataHub.Instance.nowPet.GetComponent<PetControl>().ComeBack();
			}
			// The delayed close leaves CheckOpen true for 0.1 seconds, so number keys pressed
			// during that time still issue commands; several keys pressed in one frame each run.
			StartCoroutine(Close());
		}
		if (Input.GetKeyDown(KeyCode.Alpha2))
		{
			if (CurrentDataHub.Instance.nowPet != null)
			{
				CurrentDataHub.Instance.nowPet.GetComponent<PetControl>().Assault();
			}
			StartCoroutine(Close());
		}
		if (Input.GetKeyDown(KeyCode.Alpha3))
		{
			if (CurrentDataHub.Instance.nowPet != null)
			{
				CurrentDataHub.Instance.nowPet.GetComponent<PetControl>().Protect();
			}
			StartCoroutine(Close());
		}
		if (Input.GetKeyDown(KeyCode.Alpha4))
		{
			if (CurrentDataHub.Instance.nowPet != null)
			{
				CurrentDataHub.Instance.nowPet.GetComponent<PetControl>().Search();
			}
			StartCoroutine(Close());
		}
		if (Input.GetKeyDown(KeyCode.Alpha5))
		{
			if (CurrentDataHub.Instance.nowPet != null)
			{
				CurrentDataHub.Instance.nowPet.GetComponent<PetControl>().HoldOn();
			}
			StartCoroutine(Close());
		}
		if (Input.GetKeyDown(KeyCode.Alpha6))
		{
			if (CurrentDataHub.Instance.nowPet != null)
			{
				CurrentDataHub.Instance.nowPet.GetComponent<PetControl>().OnlyFollow();
			}
			StartCoroutine(Close());
		}
	}

	public void OpenOrder()
	{
		myTXT.enabled = true;
		// The text is refilled from talk entry 110 every time the panel opens.
		myTXT.text = TextManager.Instance.GetTextByTalk(110);
	}

	private IEnumerator Close()
	{
		yield return new WaitForSeconds(0.1f);
		CloseOrder();
	}

	public void CloseOrder()
	{
		myTXT.enabled = false;
	}
}
