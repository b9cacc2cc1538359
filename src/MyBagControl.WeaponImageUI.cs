/*
 * Builds the picture of a weapon item inside one bag UI cell from its item data. The cell's first
 * child is the picture root. Every slot under the root is hidden first. The root Image then gets
 * the model sprite, or a skin sprite with a hue value, and a scale chosen by model ID range. For
 * models 1000–1999 the root Image is switched off and the weapon is drawn in child 2 instead. Each
 * attachment (partsA–partsG, a loaded round, or a default magazine) is switched on in its own
 * fixed child slot, placed at a per-model mount point and shifted by a per-part offset. Slots are
 * only ever switched on after the opening loop, so that loop is what clears parts left over from
 * whatever item the cell showed before.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.SceneManagement;
using Steamworks;
using UnityEngine.EventSystems;

public partial class MyBagControl : ManagerBase<MyBagControl>
{
	/// <summary>
	/// Child indices are a fixed contract with the cell prefab: 0 holds D part 2066, 1 holds a
	/// magazine or round, 2 is the weapon body, 3 the muzzle (A), 4 G, 5 F, 6 B, 7 other D parts, 8
	/// C, and 9 holds E parts 2075/2076 or some default magazines. Every slot except 2 draws
	/// through its own first child. A missing key in imageDic or partsToFinalPartsDic outside a try
	/// block throws out of the method, and every slot handled after that point stays hidden.
	/// </summary>
	public void PutDataToWeaponImage_UI(GameObject uiPA, CurrentItemData uiDT)
	{
		// Hides the slot objects only, not their inner Image children, so turning a slot on later
		// is enough to make its picture visible again.
		for (int j = 0; j < uiPA.transform.GetChild(0).childCount; j++)
		{
			if ((uiPA.transform.GetChild(0).GetChild(j) as RectTransform).gameObject.activeSelf)
			{
				(uiPA.transform.GetChild(0).GetChild(j) as RectTransform).gameObject.SetActive(value: false);
			}
		}
		// A previous call for a 1000–1999 model disables this Image further down, so it has to be
		// turned back on for every item.
		if (!(uiPA.transform.GetChild(0) as RectTransform).GetComponent<Image>().enabled)
		{
			(uiPA.transform.GetChild(0) as RectTransform).GetComponent<Image>().enabled = true;
		}
		(uiPA.transform.GetChild(0) as RectTransform).GetComponent<Image>().enabled = true;
		(uiPA.transform.GetChild(0) as RectTransform).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[uiDT.modelID];
		// A skin ID above zero supplies two values from ToolManager: a sprite key from
		// GetSkinFront and a hue value from GetSkinBack.
		if (uiDT.skin > 0)
		{
			// If the skin lookup or the material call throws, the error is swallowed. The base
			// sprite then stays in place, and the material keeps whatever hue it already had.
			try
			{
				(uiPA.transform.GetChild(0) as RectTransform).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[ToolManager.Instance.GetSkinFront(uiDT.skin)];
				(uiPA.transform.GetChild(0) as RectTransform).GetComponent<Image>().material.SetFloat("_HueShift", ToolManager.Instance.GetSkinBack(uiDT.skin));
			}
			catch
			{
			}
		}
		else
		{
			// Resets the hue to zero so that a value set for an earlier skinned item shown through
			// this Image does not tint an unskinned one.
			try
			{
				(uiPA.transform.GetChild(0) as RectTransform).GetComponent<Image>().material.SetFloat("_HueShift", 0f);
			}
			catch
			{
			}
		}
		(uiPA.transform.GetChild(0) as RectTransform).GetComponent<Image>().SetNativeSize();
		// Scale is decided by later checks overriding this default. For example, model 2500 with
		// skin 3 ends at 1.5, model 2500 with no skin stays at 1.2, model 1040 becomes 0.9, and
		// model 1040 with itemPos 7 becomes 1.0.
		uiPA.transform.GetChild(0).localScale = new Vector3(1.2f, 1.2f, 1.2f);
		// Only skinned items in the 2000–2999 range are enlarged. Their unskinned versions keep
		// 1.2.
		if (uiDT.modelID >= 2000 && uiDT.modelID < 3000 && uiDT.skin > 0)
		{
			uiPA.transform.GetChild(0).localScale = new Vector3(1.5f, 1.5f, 1.5f);
		}
		// Only models in 1000–1999 get the assembled picture with attachments. For every other ID,
		// the method ends after scaling with just the root sprite shown.
		if (uiDT.modelID >= 1000 && uiDT.modelID < 2000)
		{
			uiPA.transform.GetChild(0).localScale = new Vector3(0.9f, 0.9f, 0.9f);
			// GetData() is read again in each itemPos check, once per check.
			if (uiDT.GetData().itemPos == 7)
			{
				uiPA.transform.GetChild(0).localScale = new Vector3(1f, 1f, 1f);
			}
			// The back offset from DataHub moves the root along one axis depending on isRotate. An
			// offset of 12 gives (0, -12) when rotated and (12, 0) when not.
			if (uiDT.isRotate)
			{
				(uiPA.transform.GetChild(0) as RectTransform).GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -ManagerBase<DataHub>.Instance.GetWeaponBackOffset(uiDT.modelID));
			}
			else
			{
				(uiPA.transform.GetChild(0) as RectTransform).GetComponent<RectTransform>().anchoredPosition = new Vector2(ManagerBase<DataHub>.Instance.GetWeaponBackOffset(uiDT.modelID), 0f);
			}
			// For itemPos 6 an extra 8 units is added along the other axis. For example, rotated
			// with offset 12 gives (-8, -12). This uses +=, so it must run after the assignment
			// above.
			if (uiDT.GetData().itemPos == 6)
			{
				if (uiDT.isRotate)
				{
					(uiPA.transform.GetChild(0) as RectTransform).GetComponent<RectTransform>().anchoredPosition += new Vector2(-8f, 0f);
				}
				else
				{
					(uiPA.transform.GetChild(0) as RectTransform).GetComponent<RectTransform>().anchoredPosition += new Vector2(0f, -8f);
				}
			}
			// The root Image is hidden because child 2 draws the weapon body here. The root's
			// sprite set earlier then stays invisible, while its scale and position still carry
			// all the slots.
			if ((uiPA.transform.GetChild(0) as RectTransform).GetComponent<Image>().enabled)
			{
				(uiPA.transform.GetChild(0) as RectTransform).GetComponent<Image>().enabled = false;
			}
			(uiPA.transform.GetChild(0).GetChild(2) as RectTransform).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[uiDT.modelID];
			// The same skin-or-reset pattern as on the root is used for the body and for every
			// attachment slot below, each reading its own skin field.
			if (uiDT.skin > 0)
			{
				try
				{
					(uiPA.transform.GetChild(0).GetChild(2) as RectTransform).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[ToolManager.Instance.GetSkinFront(uiDT.skin)];
					(uiPA.transform.GetChild(0).GetChild(2) as RectTransform).GetComponent<Image>().material.SetFloat("_HueShift", ToolManager.Instance.GetSkinBack(uiDT.skin));
				}
				catch
				{
				}
			}
			else
			{
				try
				{
					(uiPA.transform.GetChild(0).GetChild(2) as RectTransform).GetComponent<Image>().material.SetFloat("_HueShift", 0f);
				}
				catch
				{
				}
			}
			(uiPA.transform.GetChild(0).GetChild(2) as RectTransform).GetComponent<Image>().SetNativeSize();
			(uiPA.transform.GetChild(0).GetChild(2) as RectTransform).gameObject.SetActive(value: true);
			(uiPA.transform.GetChild(0).GetChild(1).GetChild(0) as RectTransform).GetComponent<RectTransform>().rotation = new Quaternion(0f, 0f, 0f, 0f);
			// Just above, the round image's rotation is overwritten on every call in this range.
			// Rotate further down turns relative to the current rotation, so it starts from that
			// overwritten value rather than from a turn left by an earlier call. The round appears
			// only for model 1055 while nowAmmoCount is positive.
			if (uiDT.modelID == 1055 && uiDT.nowAmmoCount > 0)
			{
				// The value 4031 is also the fallback for any nowAmmoType outside 0–3.
				int ammoImageID = 4031;
				switch (uiDT.nowAmmoType)
				{
				// Types 1 and 2 share one image. Type 0 repeats the default.
				case 0:
					ammoImageID = 4031;
					break;
				case 1:
				case 2:
					ammoImageID = 4032;
					break;
				case 3:
					ammoImageID = 4033;
					break;
				}
				// The round uses slot 1, the same slot as magazines. An E part or default magazine
				// handled later in this call replaces its sprite, size and position, but the
				// 90-degree turn stays on that Image.
				if (!(uiPA.transform.GetChild(0).GetChild(1) as RectTransform).gameObject.activeSelf)
				{
					(uiPA.transform.GetChild(0).GetChild(1) as RectTransform).gameObject.SetActive(value: true);
				}
				(uiPA.transform.GetChild(0).GetChild(1).GetChild(0) as RectTransform).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[ammoImageID];
				(uiPA.transform.GetChild(0).GetChild(1).GetChild(0) as RectTransform).GetComponent<Image>().SetNativeSize();
				// Mount points are read per model with a slot index: 1 for A, 2 for B, 3 for C, 4
				// for D, 5 for E/magazine/round, 6 for F, 7 for G. Each is scaled by 100, so
				// (0.42, -0.07) becomes (42, -7).
				Vector3 mountPos = new Vector3(ManagerBase<DataHub>.Instance.GetWeaponPartsPos(uiDT.modelID, 5).x * 100f, ManagerBase<DataHub>.Instance.GetWeaponPartsPos(uiDT.modelID, 5).y * 100f, 0f);
				(uiPA.transform.GetChild(0).GetChild(1).transform as RectTransform).GetComponent<RectTransform>().anchoredPosition = mountPos;
				// The size is read after SetNativeSize, so it matches the round sprite just
				// assigned. Reading it earlier would give the previous sprite's size.
				float width = (uiPA.transform.GetChild(0).GetChild(1).GetChild(0) as RectTransform).GetComponent<RectTransform>().sizeDelta.x;
				float height = (uiPA.transform.GetChild(0).GetChild(1).GetChild(0) as RectTransform).GetComponent<RectTransform>().sizeDelta.y;
				// Both terms cancel, so pivotOffset is always zero and the round sits centered on its slot.
				// Its pivot is effectively an offset of (0.5, 0.5).
				Vector3 pivotOffset = new Vector3(width * 0.5f - width * 0.5f, height * 0.5f - height * 0.5f, 0f);
				(uiPA.transform.GetChild(0).GetChild(1).GetChild(0) as RectTransform).GetComponent<RectTransform>().anchoredPosition = new Vector3(0f, 0f, 0f) - pivotOffset;
				(uiPA.transform.GetChild(0).GetChild(1).GetChild(0) as RectTransform).Rotate(0f, 0f, 90f);
			}
			// An A part draws only when its ID is above 1 and it is listed in muzzleShow. Any
			// other A ID leaves slot 3 hidden.
			if (uiDT.partsA > 1 && ManagerBase<DataHub>.Instance.muzzleShow.Contains(uiDT.partsA))
			{
				// The ID goes through partsToFinalPartsDic to pick the sprite, but the raw ID
				// selects the offset.
				int muzzleID = uiDT.partsA;
				if (!(uiPA.transform.GetChild(0).GetChild(3) as RectTransform).gameObject.activeSelf)
				{
					(uiPA.transform.GetChild(0).GetChild(3) as RectTransform).gameObject.SetActive(value: true);
				}
				(uiPA.transform.GetChild(0).GetChild(3).GetChild(0) as RectTransform).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[ManagerBase<DataHub>.Instance.partsToFinalPartsDic[muzzleID]];
				// skinA replaces the muzzle sprite outright. The mapped part image is kept only
				// when no skin is set or the skin lookup fails.
				if (uiDT.skinA > 0)
				{
					try
					{
						(uiPA.transform.GetChild(0).GetChild(3).GetChild(0) as RectTransform).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[ToolManager.Instance.GetSkinFront(uiDT.skinA)];
						(uiPA.transform.GetChild(0).GetChild(3).GetChild(0) as RectTransform).GetComponent<Image>().material.SetFloat("_HueShift", ToolManager.Instance.GetSkinBack(uiDT.skinA));
					}
					catch
					{
					}
				}
				else
				{
					try
					{
						(uiPA.transform.GetChild(0).GetChild(3).GetChild(0) as RectTransform).GetComponent<Image>().material.SetFloat("_HueShift", 0f);
					}
					catch
					{
					}
				}
				(uiPA.transform.GetChild(0).GetChild(3).GetChild(0) as RectTransform).GetComponent<Image>().SetNativeSize();
				// Slot 3 is placed at the model's mount index 1. The inner Image is then shifted
				// relative to that point.
				Vector3 mountPos = new Vector3(ManagerBase<DataHub>.Instance.GetWeaponPartsPos(uiDT.modelID, 1).x * 100f, ManagerBase<DataHub>.Instance.GetWeaponPartsPos(uiDT.modelID, 1).y * 100f, 0f);
				(uiPA.transform.GetChild(0).GetChild(3).transform as RectTransform).GetComponent<RectTransform>().anchoredPosition = mountPos;
				float width = (uiPA.transform.GetChild(0).GetChild(3).GetChild(0) as RectTransform).GetComponent<RectTransform>().sizeDelta.x;
				float height = (uiPA.transform.GetChild(0).GetChild(3).GetChild(0) as RectTransform).GetComponent<RectTransform>().sizeDelta.y;
				// This works out to width × (offset − 0.5), and the Image is placed at minus that.
				// For a 60-wide muzzle with offset x 0.2: 30 − 48 = −18, so the picture sits 18
				// units right of the mount point. An offset of 0.5 leaves it centered.
				Vector3 pivotOffset = new Vector3(width * 0.5f - width * (1f - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(muzzleID).x), height * 0.5f - height * (1f - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(muzzleID).y), 0f);
				(uiPA.transform.GetChild(0).GetChild(3).GetChild(0) as RectTransform).GetComponent<RectTransform>().anchoredPosition = new Vector3(0f, 0f, 0f) - pivotOffset;
			}
			// B parts use slot 6 and mount index 2.
			if (uiDT.partsB > 1)
			{
				int partBID = uiDT.partsB;
				// Raw ID 2213 becomes 2813 here, but becomes 2913 when it arrives as a D part. The
				// replaced ID selects both the sprite key and the offset.
				if (partBID == 2213)
				{
					partBID = 2813;
				}
				// Each slot is switched on only when its part is present. Otherwise it stays
				// hidden from the opening loop.
				if (!(uiPA.transform.GetChild(0).GetChild(6) as RectTransform).gameObject.activeSelf)
				{
					(uiPA.transform.GetChild(0).GetChild(6) as RectTransform).gameObject.SetActive(value: true);
				}
				(uiPA.transform.GetChild(0).GetChild(6).GetChild(0) as RectTransform).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[ManagerBase<DataHub>.Instance.partsToFinalPartsDic[partBID]];
				if (uiDT.skinB > 0)
				{
					try
					{
						(uiPA.transform.GetChild(0).GetChild(6).GetChild(0) as RectTransform).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[ToolManager.Instance.GetSkinFront(uiDT.skinB)];
						(uiPA.transform.GetChild(0).GetChild(6).GetChild(0) as RectTransform).GetComponent<Image>().material.SetFloat("_HueShift", ToolManager.Instance.GetSkinBack(uiDT.skinB));
					}
					catch
					{
					}
				}
				else
				{
					try
					{
						(uiPA.transform.GetChild(0).GetChild(6).GetChild(0) as RectTransform).GetComponent<Image>().material.SetFloat("_HueShift", 0f);
					}
					catch
					{
					}
				}
				(uiPA.transform.GetChild(0).GetChild(6).GetChild(0) as RectTransform).GetComponent<Image>().SetNativeSize();
				// This uses the model's mount index 2.
				Vector3 mountPos = new Vector3(ManagerBase<DataHub>.Instance.GetWeaponPartsPos(uiDT.modelID, 2).x * 100f, ManagerBase<DataHub>.Instance.GetWeaponPartsPos(uiDT.modelID, 2).y * 100f, 0f);
				(uiPA.transform.GetChild(0).GetChild(6).transform as RectTransform).GetComponent<RectTransform>().anchoredPosition = mountPos;
				float width = (uiPA.transform.GetChild(0).GetChild(6).GetChild(0) as RectTransform).GetComponent<RectTransform>().sizeDelta.x;
				float height = (uiPA.transform.GetChild(0).GetChild(6).GetChild(0) as RectTransform).GetComponent<RectTransform>().sizeDelta.y;
				Vector3 pivotOffset = new Vector3(width * 0.5f - width * (1f - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(partBID).x), height * 0.5f - height * (1f - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(partBID).y), 0f);
				(uiPA.transform.GetChild(0).GetChild(6).GetChild(0) as RectTransform).GetComponent<RectTransform>().anchoredPosition = new Vector3(0f, 0f, 0f) - pivotOffset;
			}
			// C parts use slot 8 and mount index 3.
			if (uiDT.partsC > 1)
			{
				int partCID = uiDT.partsC;
				// Only 2193 and 2194 are replaced, by 2993 and 2994. Every other C ID is used as
				// given.
				if (partCID == 2193 || partCID == 2194)
				{
					if (partCID == 2193)
					{
						partCID = 2993;
					}
					if (partCID == 2194)
					{
						partCID = 2994;
					}
				}
				// This needs partsToFinalPartsDic to contain the possibly replaced ID. Otherwise
				// the lookup throws.
				if (!(uiPA.transform.GetChild(0).GetChild(8) as RectTransform).gameObject.activeSelf)
				{
					(uiPA.transform.GetChild(0).GetChild(8) as RectTransform).gameObject.SetActive(value: true);
				}
				(uiPA.transform.GetChild(0).GetChild(8).GetChild(0) as RectTransform).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[ManagerBase<DataHub>.Instance.partsToFinalPartsDic[partCID]];
				if (uiDT.skinC > 0)
				{
					try
					{
						(uiPA.transform.GetChild(0).GetChild(8).GetChild(0) as RectTransform).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[ToolManager.Instance.GetSkinFront(uiDT.skinC)];
						(uiPA.transform.GetChild(0).GetChild(8).GetChild(0) as RectTransform).GetComponent<Image>().material.SetFloat("_HueShift", ToolManager.Instance.GetSkinBack(uiDT.skinC));
					}
					catch
					{
					}
				}
				else
				{
					try
					{
						(uiPA.transform.GetChild(0).GetChild(8).GetChild(0) as RectTransform).GetComponent<Image>().material.SetFloat("_HueShift", 0f);
					}
					catch
					{
					}
				}
				(uiPA.transform.GetChild(0).GetChild(8).GetChild(0) as RectTransform).GetComponent<Image>().SetNativeSize();
				// This uses the model's mount index 3.
				Vector3 mountPos = new Vector3(ManagerBase<DataHub>.Instance.GetWeaponPartsPos(uiDT.modelID, 3).x * 100f, ManagerBase<DataHub>.Instance.GetWeaponPartsPos(uiDT.modelID, 3).y * 100f, 0f);
				(uiPA.transform.GetChild(0).GetChild(8).transform as RectTransform).GetComponent<RectTransform>().anchoredPosition = mountPos;
				float width = (uiPA.transform.GetChild(0).GetChild(8).GetChild(0) as RectTransform).GetComponent<RectTransform>().sizeDelta.x;
				float height = (uiPA.transform.GetChild(0).GetChild(8).GetChild(0) as RectTransform).GetComponent<RectTransform>().sizeDelta.y;
				Vector3 pivotOffset = new Vector3(width * 0.5f - width * (1f - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(partCID).x), height * 0.5f - height * (1f - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(partCID).y), 0f);
				(uiPA.transform.GetChild(0).GetChild(8).GetChild(0) as RectTransform).GetComponent<RectTransform>().anchoredPosition = new Vector3(0f, 0f, 0f) - pivotOffset;
			}
			// D parts share mount index 4 but use two different slots.
			if (uiDT.partsD > 1)
			{
				int partDID = uiDT.partsD;
				// This is a different replacement for 2213 than the one the B step uses.
				if (partDID == 2213)
				{
					partDID = 2913;
				}
				// Only part 2066 goes to slot 0. Every other D part goes to slot 7, which also has
				// the extra position adjustments below.
				if (partDID == 2066)
				{
					if (!(uiPA.transform.GetChild(0).GetChild(0) as RectTransform).gameObject.activeSelf)
					{
						(uiPA.transform.GetChild(0).GetChild(0) as RectTransform).gameObject.SetActive(value: true);
					}
					(uiPA.transform.GetChild(0).GetChild(0).GetChild(0) as RectTransform).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[ManagerBase<DataHub>.Instance.partsToFinalPartsDic[partDID]];
					// This uses skinD, the same field as the slot 7 branch.
					if (uiDT.skinD > 0)
					{
						try
						{
							(uiPA.transform.GetChild(0).GetChild(0).GetChild(0) as RectTransform).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[ToolManager.Instance.GetSkinFront(uiDT.skinD)];
							(uiPA.transform.GetChild(0).GetChild(0).GetChild(0) as RectTransform).GetComponent<Image>().material.SetFloat("_HueShift", ToolManager.Instance.GetSkinBack(uiDT.skinD));
						}
						catch
						{
						}
					}
					else
					{
						try
						{
							(uiPA.transform.GetChild(0).GetChild(0).GetChild(0) as RectTransform).GetComponent<Image>().material.SetFloat("_HueShift", 0f);
						}
						catch
						{
						}
					}
					(uiPA.transform.GetChild(0).GetChild(0).GetChild(0) as RectTransform).GetComponent<Image>().SetNativeSize();
					// This uses the model's mount index 4.
					Vector3 mountPos = new Vector3(ManagerBase<DataHub>.Instance.GetWeaponPartsPos(uiDT.modelID, 4).x * 100f, ManagerBase<DataHub>.Instance.GetWeaponPartsPos(uiDT.modelID, 4).y * 100f, 0f);
					(uiPA.transform.GetChild(0).GetChild(0).transform as RectTransform).GetComponent<RectTransform>().anchoredPosition = mountPos;
					float width = (uiPA.transform.GetChild(0).GetChild(0).GetChild(0) as RectTransform).GetComponent<RectTransform>().sizeDelta.x;
					float height = (uiPA.transform.GetChild(0).GetChild(0).GetChild(0) as RectTransform).GetComponent<RectTransform>().sizeDelta.y;
					Vector3 pivotOffset = new Vector3(width * 0.5f - width * (1f - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(partDID).x), height * 0.5f - height * (1f - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(partDID).y), 0f);
					(uiPA.transform.GetChild(0).GetChild(0).GetChild(0) as RectTransform).GetComponent<RectTransform>().anchoredPosition = new Vector3(0f, 0f, 0f) - pivotOffset;
				}
				else
				{
					// Slot 7 takes every D part except 2066, including the replaced 2913.
					if (!(uiPA.transform.GetChild(0).GetChild(7) as RectTransform).gameObject.activeSelf)
					{
						(uiPA.transform.GetChild(0).GetChild(7) as RectTransform).gameObject.SetActive(value: true);
					}
					(uiPA.transform.GetChild(0).GetChild(7).GetChild(0) as RectTransform).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[ManagerBase<DataHub>.Instance.partsToFinalPartsDic[partDID]];
					if (uiDT.skinD > 0)
					{
						try
						{
							(uiPA.transform.GetChild(0).GetChild(7).GetChild(0) as RectTransform).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[ToolManager.Instance.GetSkinFront(uiDT.skinD)];
							(uiPA.transform.GetChild(0).GetChild(7).GetChild(0) as RectTransform).GetComponent<Image>().material.SetFloat("_HueShift", ToolManager.Instance.GetSkinBack(uiDT.skinD));
						}
						catch
						{
						}
					}
					else
					{
						try
						{
							(uiPA.transform.GetChild(0).GetChild(7).GetChild(0) as RectTransform).GetComponent<Image>().material.SetFloat("_HueShift", 0f);
						}
						catch
						{
						}
					}
					(uiPA.transform.GetChild(0).GetChild(7).GetChild(0) as RectTransform).GetComponent<Image>().SetNativeSize();
					// This is the same mount index 4 as slot 0. Only the slot object and the later
					// adjustments differ.
					Vector3 mountPos = new Vector3(ManagerBase<DataHub>.Instance.GetWeaponPartsPos(uiDT.modelID, 4).x * 100f, ManagerBase<DataHub>.Instance.GetWeaponPartsPos(uiDT.modelID, 4).y * 100f, 0f);
					(uiPA.transform.GetChild(0).GetChild(7).transform as RectTransform).GetComponent<RectTransform>().anchoredPosition = mountPos;
					float width = (uiPA.transform.GetChild(0).GetChild(7).GetChild(0) as RectTransform).GetComponent<RectTransform>().sizeDelta.x;
					float height = (uiPA.transform.GetChild(0).GetChild(7).GetChild(0) as RectTransform).GetComponent<RectTransform>().sizeDelta.y;
					Vector3 pivotOffset = new Vector3(width * 0.5f - width * (1f - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(partDID).x), height * 0.5f - height * (1f - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(partDID).y), 0f);
					// For itemPos 2 with D part 2049 or 2060, pivotOffset.x grows by 0.35 × width.
					// For a 100-wide sprite, 50 − 85 = −35 is subtracted, so the picture moves 35
					// units toward negative x.
					if (uiDT.GetData().itemPos == 2 && (partDID == 2049 || partDID == 2060))
					{
						// This runs before the anchored position is assigned, so the extra shift
						// is part of that single assignment.
						pivotOffset -= new Vector3(width * 0.5f - width * 0.85f, 0f, 0f);
					}
					(uiPA.transform.GetChild(0).GetChild(7).GetChild(0) as RectTransform).GetComponent<RectTransform>().anchoredPosition = new Vector3(0f, 0f, 0f) - pivotOffset;
					// For models 1028, 1029 and 1066 with D part 2913 (raw 2213), the horizontal
					// offset is dropped. The Image sits on the mount point's x and keeps its
					// computed y.
					if ((uiDT.modelID == 1028 || uiDT.modelID == 1029 || uiDT.modelID == 1066) && partDID == 2913)
					{
						(uiPA.transform.GetChild(0).GetChild(7).GetChild(0) as RectTransform).GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, (uiPA.transform.GetChild(0).GetChild(7).GetChild(0) as RectTransform).GetComponent<RectTransform>().anchoredPosition.y);
					}
				}
			}
			// An E part above 1 takes this branch. Otherwise the model's default magazine from
			// GetMagazineImage is drawn instead.
			if (uiDT.partsE > 1)
			{
				// This can be replaced below, and the replaced ID drives both the sprite and the
				// offset.
				int partEID = uiDT.partsE;
				// E parts 2075 and 2076 use slot 9. Other E parts use slot 1 and appear only when
				// showMagazine is set.
				if (partEID == 2075 || partEID == 2076)
				{
					// This uses slot 9 with mount index 5, the same mount point that magazines use
					// in slot 1.
					if (!(uiPA.transform.GetChild(0).GetChild(9) as RectTransform).gameObject.activeSelf)
					{
						(uiPA.transform.GetChild(0).GetChild(9) as RectTransform).gameObject.SetActive(value: true);
					}
					(uiPA.transform.GetChild(0).GetChild(9).GetChild(0) as RectTransform).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[ManagerBase<DataHub>.Instance.partsToFinalPartsDic[partEID]];
					if (uiDT.skinE > 0)
					{
						try
						{
							(uiPA.transform.GetChild(0).GetChild(9).GetChild(0) as RectTransform).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[ToolManager.Instance.GetSkinFront(uiDT.skinE)];
							(uiPA.transform.GetChild(0).GetChild(9).GetChild(0) as RectTransform).GetComponent<Image>().material.SetFloat("_HueShift", ToolManager.Instance.GetSkinBack(uiDT.skinE));
						}
						catch
						{
						}
					}
					else
					{
						try
						{
							(uiPA.transform.GetChild(0).GetChild(9).GetChild(0) as RectTransform).GetComponent<Image>().material.SetFloat("_HueShift", 0f);
						}
						catch
						{
						}
					}
					(uiPA.transform.GetChild(0).GetChild(9).GetChild(0) as RectTransform).GetComponent<Image>().SetNativeSize();
					// Slot 9 is positioned exactly like slot 1, so the two differ only as separate
					// objects under the root.
					Vector3 mountPos = new Vector3(ManagerBase<DataHub>.Instance.GetWeaponPartsPos(uiDT.modelID, 5).x * 100f, ManagerBase<DataHub>.Instance.GetWeaponPartsPos(uiDT.modelID, 5).y * 100f, 0f);
					(uiPA.transform.GetChild(0).GetChild(9).transform as RectTransform).GetComponent<RectTransform>().anchoredPosition = mountPos;
					float width = (uiPA.transform.GetChild(0).GetChild(9).GetChild(0) as RectTransform).GetComponent<RectTransform>().sizeDelta.x;
					float height = (uiPA.transform.GetChild(0).GetChild(9).GetChild(0) as RectTransform).GetComponent<RectTransform>().sizeDelta.y;
					Vector3 pivotOffset = new Vector3(width * 0.5f - width * (1f - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(partEID).x), height * 0.5f - height * (1f - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(partEID).y), 0f);
					(uiPA.transform.GetChild(0).GetChild(9).GetChild(0) as RectTransform).GetComponent<RectTransform>().anchoredPosition = new Vector3(0f, 0f, 0f) - pivotOffset;
				}
				else
				{
					// E IDs outside 2067–2074 and 2238–2246 leave showMagazine false, so they draw
					// nothing.
					bool showMagazine = false;
					// These IDs always show, whatever the model or itemPos.
					if ((partEID >= 2070 && partEID <= 2074) || (partEID >= 2238 && partEID <= 2246))
					{
						showMagazine = true;
					}
					// IDs 2067–2069 show only when the model is not in noMagazineShow and itemPos
					// is not 1. If either check fails, nothing is drawn for the E part.
					if ((partEID == 2069 || partEID == 2067 || partEID == 2068) && !ManagerBase<DataHub>.Instance.noMagazineShow.Contains(uiDT.modelID) && uiDT.GetData().itemPos != 1)
					{
						// spMagazineShow is checked before the 1013/1071 branch, so a model in
						// that list always takes the 29xx replacement. In this branch 2069 keeps
						// its own ID.
						if (ManagerBase<DataHub>.Instance.spMagazineShow.Contains(uiDT.modelID))
						{
							showMagazine = true;
							if (partEID == 2067)
							{
								partEID = 2967;
							}
							if (partEID == 2068)
							{
								partEID = 2968;
							}
						}
						else if (uiDT.modelID == 1013 || uiDT.modelID == 1071)
						{
							// For models 1013 and 1071 all three IDs are replaced: 2067→2867,
							// 2068→2868, 2069→2869.
							showMagazine = true;
							if (partEID == 2067)
							{
								partEID = 2867;
							}
							if (partEID == 2068)
							{
								partEID = 2868;
							}
							if (partEID == 2069)
							{
								partEID = 2869;
							}
						}
						else
						{
							// Any other model shows the part with its ID unchanged.
							showMagazine = true;
						}
					}
					// Slot 1 may already hold the model 1055 round. This block then overwrites its
					// sprite and placement.
					if (showMagazine)
					{
						if (!(uiPA.transform.GetChild(0).GetChild(1) as RectTransform).gameObject.activeSelf)
						{
							(uiPA.transform.GetChild(0).GetChild(1) as RectTransform).gameObject.SetActive(value: true);
						}
						(uiPA.transform.GetChild(0).GetChild(1).GetChild(0) as RectTransform).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[ManagerBase<DataHub>.Instance.partsToFinalPartsDic[partEID]];
						// The E skin replaces whichever magazine sprite was picked above,
						// including a replaced ID's sprite.
						if (uiDT.skinE > 0)
						{
							try
							{
								(uiPA.transform.GetChild(0).GetChild(1).GetChild(0) as RectTransform).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[ToolManager.Instance.GetSkinFront(uiDT.skinE)];
								(uiPA.transform.GetChild(0).GetChild(1).GetChild(0) as RectTransform).GetComponent<Image>().material.SetFloat("_HueShift", ToolManager.Instance.GetSkinBack(uiDT.skinE));
							}
							catch
							{
							}
						}
						else
						{
							try
							{
								(uiPA.transform.GetChild(0).GetChild(1).GetChild(0) as RectTransform).GetComponent<Image>().material.SetFloat("_HueShift", 0f);
							}
							catch
							{
							}
						}
						(uiPA.transform.GetChild(0).GetChild(1).GetChild(0) as RectTransform).GetComponent<Image>().SetNativeSize();
						// This uses the model's mount index 5, shared with the round and slot 9.
						Vector3 mountPos = new Vector3(ManagerBase<DataHub>.Instance.GetWeaponPartsPos(uiDT.modelID, 5).x * 100f, ManagerBase<DataHub>.Instance.GetWeaponPartsPos(uiDT.modelID, 5).y * 100f, 0f);
						(uiPA.transform.GetChild(0).GetChild(1).transform as RectTransform).GetComponent<RectTransform>().anchoredPosition = mountPos;
						float width = (uiPA.transform.GetChild(0).GetChild(1).GetChild(0) as RectTransform).GetComponent<RectTransform>().sizeDelta.x;
						float height = (uiPA.transform.GetChild(0).GetChild(1).GetChild(0) as RectTransform).GetComponent<RectTransform>().sizeDelta.y;
						Vector3 pivotOffset = new Vector3(width * 0.5f - width * (1f - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(partEID).x), height * 0.5f - height * (1f - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(partEID).y), 0f);
						(uiPA.transform.GetChild(0).GetChild(1).GetChild(0) as RectTransform).GetComponent<RectTransform>().anchoredPosition = new Vector3(0f, 0f, 0f) - pivotOffset;
					}
				}
			}
			else
			{
				// A result of 0 means the model has no default magazine, and no slot is switched
				// on.
				int magazineImageID = ManagerBase<DataHub>.Instance.GetMagazineImage(uiDT.modelID);
				if (magazineImageID != 0)
				{
					// These seven models draw their default magazine in slot 9. Every other model
					// uses slot 1.
					if (uiDT.modelID == 1050 || uiDT.modelID == 1051 || uiDT.modelID == 1052 || uiDT.modelID == 1097 || uiDT.modelID == 1098 || uiDT.modelID == 1099 || uiDT.modelID == 1100)
					{
						if (!(uiPA.transform.GetChild(0).GetChild(9) as RectTransform).gameObject.activeSelf)
						{
							(uiPA.transform.GetChild(0).GetChild(9) as RectTransform).gameObject.SetActive(value: true);
						}
						(uiPA.transform.GetChild(0).GetChild(9).GetChild(0) as RectTransform).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[ManagerBase<DataHub>.Instance.partsToFinalPartsDic[magazineImageID]];
						// skinE styles the default magazine too, even though partsE is not above 1
						// in this branch.
						if (uiDT.skinE > 0)
						{
							try
							{
								(uiPA.transform.GetChild(0).GetChild(9).GetChild(0) as RectTransform).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[ToolManager.Instance.GetSkinFront(uiDT.skinE)];
								(uiPA.transform.GetChild(0).GetChild(9).GetChild(0) as RectTransform).GetComponent<Image>().material.SetFloat("_HueShift", ToolManager.Instance.GetSkinBack(uiDT.skinE));
							}
							catch
							{
							}
						}
						else
						{
							try
							{
								(uiPA.transform.GetChild(0).GetChild(9).GetChild(0) as RectTransform).GetComponent<Image>().material.SetFloat("_HueShift", 0f);
							}
							catch
							{
							}
						}
						(uiPA.transform.GetChild(0).GetChild(9).GetChild(0) as RectTransform).GetComponent<Image>().SetNativeSize();
						// This uses mount index 5, and the offset is looked up with the magazine
						// image ID rather than a part ID.
						Vector3 mountPos = new Vector3(ManagerBase<DataHub>.Instance.GetWeaponPartsPos(uiDT.modelID, 5).x * 100f, ManagerBase<DataHub>.Instance.GetWeaponPartsPos(uiDT.modelID, 5).y * 100f, 0f);
						(uiPA.transform.GetChild(0).GetChild(9).transform as RectTransform).GetComponent<RectTransform>().anchoredPosition = mountPos;
						float width = (uiPA.transform.GetChild(0).GetChild(9).GetChild(0) as RectTransform).GetComponent<RectTransform>().sizeDelta.x;
						float height = (uiPA.transform.GetChild(0).GetChild(9).GetChild(0) as RectTransform).GetComponent<RectTransform>().sizeDelta.y;
						Vector3 pivotOffset = new Vector3(width * 0.5f - width * (1f - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(magazineImageID).x), height * 0.5f - height * (1f - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(magazineImageID).y), 0f);
						(uiPA.transform.GetChild(0).GetChild(9).GetChild(0) as RectTransform).GetComponent<RectTransform>().anchoredPosition = new Vector3(0f, 0f, 0f) - pivotOffset;
					}
					else
					{
						// For model 1055 this slot can already show the round. The default
						// magazine then takes it over.
						if (!(uiPA.transform.GetChild(0).GetChild(1) as RectTransform).gameObject.activeSelf)
						{
							(uiPA.transform.GetChild(0).GetChild(1) as RectTransform).gameObject.SetActive(value: true);
						}
						(uiPA.transform.GetChild(0).GetChild(1).GetChild(0) as RectTransform).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[ManagerBase<DataHub>.Instance.partsToFinalPartsDic[magazineImageID]];
						if (uiDT.skinE > 0)
						{
							try
							{
								(uiPA.transform.GetChild(0).GetChild(1).GetChild(0) as RectTransform).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[ToolManager.Instance.GetSkinFront(uiDT.skinE)];
								(uiPA.transform.GetChild(0).GetChild(1).GetChild(0) as RectTransform).GetComponent<Image>().material.SetFloat("_HueShift", ToolManager.Instance.GetSkinBack(uiDT.skinE));
							}
							catch
							{
							}
						}
						else
						{
							try
							{
								(uiPA.transform.GetChild(0).GetChild(1).GetChild(0) as RectTransform).GetComponent<Image>().material.SetFloat("_HueShift", 0f);
							}
							catch
							{
							}
						}
						(uiPA.transform.GetChild(0).GetChild(1).GetChild(0) as RectTransform).GetComponent<Image>().SetNativeSize();
						// This uses the same mount index and offset rule as the slot 9 branch
						// above.
						Vector3 mountPos = new Vector3(ManagerBase<DataHub>.Instance.GetWeaponPartsPos(uiDT.modelID, 5).x * 100f, ManagerBase<DataHub>.Instance.GetWeaponPartsPos(uiDT.modelID, 5).y * 100f, 0f);
						(uiPA.transform.GetChild(0).GetChild(1).transform as RectTransform).GetComponent<RectTransform>().anchoredPosition = mountPos;
						float width = (uiPA.transform.GetChild(0).GetChild(1).GetChild(0) as RectTransform).GetComponent<RectTransform>().sizeDelta.x;
						float height = (uiPA.transform.GetChild(0).GetChild(1).GetChild(0) as RectTransform).GetComponent<RectTransform>().sizeDelta.y;
						Vector3 pivotOffset = new Vector3(width * 0.5f - width * (1f - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(magazineImageID).x), height * 0.5f - height * (1f - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(magazineImageID).y), 0f);
						(uiPA.transform.GetChild(0).GetChild(1).GetChild(0) as RectTransform).GetComponent<RectTransform>().anchoredPosition = new Vector3(0f, 0f, 0f) - pivotOffset;
					}
				}
			}
			// F parts use slot 5 and mount index 6. No ID replacement is applied.
			if (uiDT.partsF > 1)
			{
				int partFID = uiDT.partsF;
				if (!(uiPA.transform.GetChild(0).GetChild(5) as RectTransform).gameObject.activeSelf)
				{
					(uiPA.transform.GetChild(0).GetChild(5) as RectTransform).gameObject.SetActive(value: true);
				}
				(uiPA.transform.GetChild(0).GetChild(5).GetChild(0) as RectTransform).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[ManagerBase<DataHub>.Instance.partsToFinalPartsDic[partFID]];
				if (uiDT.skinF > 0)
				{
					try
					{
						(uiPA.transform.GetChild(0).GetChild(5).GetChild(0) as RectTransform).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[ToolManager.Instance.GetSkinFront(uiDT.skinF)];
						(uiPA.transform.GetChild(0).GetChild(5).GetChild(0) as RectTransform).GetComponent<Image>().material.SetFloat("_HueShift", ToolManager.Instance.GetSkinBack(uiDT.skinF));
					}
					catch
					{
					}
				}
				else
				{
					try
					{
						(uiPA.transform.GetChild(0).GetChild(5).GetChild(0) as RectTransform).GetComponent<Image>().material.SetFloat("_HueShift", 0f);
					}
					catch
					{
					}
				}
				(uiPA.transform.GetChild(0).GetChild(5).GetChild(0) as RectTransform).GetComponent<Image>().SetNativeSize();
				// This uses the model's mount index 6.
				Vector3 mountPos = new Vector3(ManagerBase<DataHub>.Instance.GetWeaponPartsPos(uiDT.modelID, 6).x * 100f, ManagerBase<DataHub>.Instance.GetWeaponPartsPos(uiDT.modelID, 6).y * 100f, 0f);
				(uiPA.transform.GetChild(0).GetChild(5).transform as RectTransform).GetComponent<RectTransform>().anchoredPosition = mountPos;
				float width = (uiPA.transform.GetChild(0).GetChild(5).GetChild(0) as RectTransform).GetComponent<RectTransform>().sizeDelta.x;
				float height = (uiPA.transform.GetChild(0).GetChild(5).GetChild(0) as RectTransform).GetComponent<RectTransform>().sizeDelta.y;
				Vector3 pivotOffset = new Vector3(width * 0.5f - width * (1f - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(partFID).x), height * 0.5f - height * (1f - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(partFID).y), 0f);
				(uiPA.transform.GetChild(0).GetChild(5).GetChild(0) as RectTransform).GetComponent<RectTransform>().anchoredPosition = new Vector3(0f, 0f, 0f) - pivotOffset;
			}
			// G is handled last, so returning here skips nothing else. With no G part, slot 4
			// stays hidden, and its scale is left as set on an earlier call.
			if (uiDT.partsG <= 1)
			{
				return;
			}
			// G parts use slot 4 and mount index 7.
			int partGID = uiDT.partsG;
			if (!(uiPA.transform.GetChild(0).GetChild(4) as RectTransform).gameObject.activeSelf)
			{
				(uiPA.transform.GetChild(0).GetChild(4) as RectTransform).gameObject.SetActive(value: true);
			}
			(uiPA.transform.GetChild(0).GetChild(4).GetChild(0) as RectTransform).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[ManagerBase<DataHub>.Instance.partsToFinalPartsDic[partGID]];
			if (uiDT.skinG > 0)
			{
				try
				{
					(uiPA.transform.GetChild(0).GetChild(4).GetChild(0) as RectTransform).GetComponent<Image>().sprite = ResourcesHub.Instance.imageDic[ToolManager.Instance.GetSkinFront(uiDT.skinG)];
					(uiPA.transform.GetChild(0).GetChild(4).GetChild(0) as RectTransform).GetComponent<Image>().material.SetFloat("_HueShift", ToolManager.Instance.GetSkinBack(uiDT.skinG));
				}
				catch
				{
				}
			}
			else
			{
				try
				{
					(uiPA.transform.GetChild(0).GetChild(4).GetChild(0) as RectTransform).GetComponent<Image>().material.SetFloat("_HueShift", 0f);
				}
				catch
				{
				}
			}
			(uiPA.transform.GetChild(0).GetChild(4).GetChild(0) as RectTransform).GetComponent<Image>().SetNativeSize();
			// The whole G slot is scaled below, so this mount position is applied before the scale
			// and is not scaled itself.
			Vector3 partGMountPos = new Vector3(ManagerBase<DataHub>.Instance.GetWeaponPartsPos(uiDT.modelID, 7).x * 100f, ManagerBase<DataHub>.Instance.GetWeaponPartsPos(uiDT.modelID, 7).y * 100f, 0f);
			(uiPA.transform.GetChild(0).GetChild(4).transform as RectTransform).GetComponent<RectTransform>().anchoredPosition = partGMountPos;
			float partGWidth = (uiPA.transform.GetChild(0).GetChild(4).GetChild(0) as RectTransform).GetComponent<RectTransform>().sizeDelta.x;
			float partGHeight = (uiPA.transform.GetChild(0).GetChild(4).GetChild(0) as RectTransform).GetComponent<RectTransform>().sizeDelta.y;
			// This is the same offset rule as the other slots: width × (offset − 0.5), and the
			// Image is placed at minus that.
			Vector3 partGPivotOffset = new Vector3(partGWidth * 0.5f - partGWidth * (1f - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(partGID).x), partGHeight * 0.5f - partGHeight * (1f - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(partGID).y), 0f);
			(uiPA.transform.GetChild(0).GetChild(4).GetChild(0) as RectTransform).GetComponent<RectTransform>().anchoredPosition = new Vector3(0f, 0f, 0f) - partGPivotOffset;
			// The scale is set on both paths because slot 4 keeps its scale between calls. Without
			// the 1.0 branch, a cell that once showed 2230 or 2231 would shrink every later G part
			// to 0.85.
			if (partGID == 2230 || partGID == 2231)
			{
				(uiPA.transform.GetChild(0).GetChild(4) as RectTransform).transform.localScale = new Vector3(0.85f, 0.85f, 0.85f);
			}
			else
			{
				(uiPA.transform.GetChild(0).GetChild(4) as RectTransform).transform.localScale = new Vector3(1f, 1f, 1f);
			}
		}
	}
}
