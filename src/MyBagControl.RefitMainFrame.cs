/*
 * Redraws the preview panel of the refit window for one item. It first hides the panel's extra
 * children, the preview root's own image and every layer under that root. Then it takes one of two
 * paths by model ID: IDs of 5000 and above show one sprite on the root, and IDs from 1000 to 1999
 * show an ammo text, a base sprite in layer 2 and one sprite per fitted part slot. The part slots
 * are read from AreaIDTransToDic(refitArea)[refitPos], not from dt. Every step finds its target by
 * child index, so the order of the refitWindow children must stay fixed.
 */
using UnityEngine;
using UnityEngine.UI;
public partial class MyBagControl : ManagerBase<MyBagControl> {

	/// <summary>
	/// The result depends on dt and on the current refitArea and refitPos fields. Base sprite and
	/// ammo come from dt, while parts A to G and the modelID used for slot positions come from the
	/// area entry. The slots map to preview layers as A to 3, B to 6, C to 7, D to 0 or 8, E to 9
	/// or 1, F to 5 and G to 4. Unity UI draws later siblings on top, so a part's child index also
	/// sets its stacking order.
	/// </summary>
	private void RefreshRefitMainFrame(CurrentItemData dt){
		// Children 1, 2 and 3 of the panel's third child are hidden on every call. Only child 1,
		// the ammo text, is turned on again, and only for IDs from 1000 to 1999.
		refitWindow.transform.GetChild (2).GetChild (1).gameObject.SetActive (false);
		refitWindow.transform.GetChild (2).GetChild (2).gameObject.SetActive (false);
		refitWindow.transform.GetChild (2).GetChild (3).gameObject.SetActive (false);
		// The root image is disabled here and enabled again only for IDs of 5000 and above, so a
		// weapon preview never shows a stale sprite from an earlier item.
		refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetComponent<Image> ().enabled = false;
		// Every layer is hidden before drawing, so no part sprite from a previously shown item
		// survives. Each branch below turns on only the layers it fills. A model ID below 1000 or
		// from 2000 to 4999 leaves the whole preview blank.
		for(int i=0 ; i < refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).childCount ; i++){
			refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (i).gameObject.SetActive (false);        
        }
		// IDs of 5000 and above draw one sprite keyed by the model ID directly on the root image,
		// with no layers or parts.
		if (dt.modelID >= 5000) {
			refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetComponent<Image> ().enabled = true;
			refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetComponent<Image> ().sprite = ManagerBase<ResourcesHub>.Instance.imageDic [dt.modelID];
			// SetNativeSize resizes the RectTransform to the sprite's own pixel size, so images of
			// different sizes are not stretched to a shared box.
			refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetComponent<Image> ().SetNativeSize ();
		}
		else if(dt.modelID >= 1000 && dt.modelID < 2000){
			refitWindow.transform.GetChild (2).GetChild (1).gameObject.SetActive (true);
			// The label is built from three pieces: the current ammo count, a slash and
			// GetAmmoMax. For 12 rounds out of 30 that gives "12", "/", "30".
			refitWindow.transform.GetChild (2).GetChild (1).GetComponent<Text> ().text = ToolManager.StringSplicing(new string[]{dt.nowAmmoCount.ToString(),"/",dt.GetAmmoMax().ToString()});
			// Layer 2 holds the base weapon sprite. The part layers are placed relative to the
			// same root, so they line up with it.
			refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (2).gameObject.SetActive (true);
			refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (2).GetComponent<Image> ().sprite = ManagerBase<ResourcesHub>.Instance.imageDic [dt.modelID];
			refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (2).GetComponent<Image> ().SetNativeSize ();
			// A part value of 0 or 1 counts as "nothing fitted", and only values above 1 are
			// drawn. Slot A also needs its ID in DataHub.muzzleShow, otherwise layer 3 stays
			// hidden even when a part is fitted.
			if (AreaIDTransToDic (refitArea) [refitPos].partsA > 1 && ManagerBase<DataHub>.Instance.muzzleShow.Contains(AreaIDTransToDic (refitArea) [refitPos].partsA)) {
				int finalID = AreaIDTransToDic (refitArea) [refitPos].partsA;
				// After the reset loop the layer is inactive anyway. The activeSelf check only
				// skips a redundant SetActive.
				if (!refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (3).gameObject.activeSelf) {
					refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (3).gameObject.SetActive (true);
				}
				// The sprite is found in two steps: partsToFinalPartsDic turns the part ID into a
				// final part ID, and that ID keys imageDic. Each slot uses this same lookup.
				refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (3).GetChild(0).GetComponent<Image> ().sprite = ManagerBase<ResourcesHub>.Instance.imageDic [ManagerBase<DataHub>.Instance.partsToFinalPartsDic [finalID]];
				// This must run before sizeDelta is read below, because the offset is computed
				// from the sprite's native width and height.
				refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (3).GetChild(0).GetComponent<Image> ().SetNativeSize ();
				// The slot position comes from GetWeaponPartsPos for the entry's modelID and slot
				// index 1, scaled by 100 into UI units. A stored (0.5, -0.2) becomes an anchored
				// position of (50, -20). Slots B to G use indices 2 to 7, and D and E use 4 and 5
				// on both of their branches.
				Vector3 tempVector3 = new Vector3 (ManagerBase<DataHub>.Instance.GetWeaponPartsPos(AreaIDTransToDic (refitArea) [refitPos].modelID,1).x * 100, ManagerBase<DataHub>.Instance.GetWeaponPartsPos(AreaIDTransToDic (refitArea) [refitPos].modelID,1).y * 100, 0);
				refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (3).transform.GetComponent<RectTransform> ().anchoredPosition = (Vector2)tempVector3;
				float tempFloatX = refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (3).GetChild(0).GetComponent<RectTransform> ().sizeDelta.x;
				float tempFloatY = refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (3).GetChild(0).GetComponent<RectTransform> ().sizeDelta.y;
				// The formula reduces to w*(ox - 0.5) per axis. For width 80 and offset x 0.75:
				// 80*0.5 = 40, 80*(1 - 0.75) = 20, so the offset is 40 - 20 = 20. An offset of 0.5
				// gives zero and leaves the sprite unshifted inside its holder.
				Vector3 getPosOffset = new Vector3(tempFloatX*0.5f - tempFloatX * (1 - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(finalID).x),tempFloatY*0.5f - tempFloatY * (1 - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(finalID).y),0);
				// The holder carries the slot position, and the inner image is moved by the
				// negated offset. In the example above it ends up at x = -20, which moves the
				// sprite's anchor point by that fraction of its own size.
				refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (3).GetChild(0).GetComponent<RectTransform> ().anchoredPosition = (Vector2)((new Vector3(0,0,0)) - getPosOffset);
			}
			// Slot B goes to layer 6 with position index 2.
			if (AreaIDTransToDic (refitArea) [refitPos].partsB > 1) {
				int finalID = AreaIDTransToDic (refitArea) [refitPos].partsB;
				// Part 2213 is swapped for a different final ID in each slot: 2813 here in B and
				// 2913 in D. The substitute ID is used both for the sprite lookup and for
				// GetWeaponPartsOffset.
				if(finalID == 2213)
				{
					finalID = 2813;
				}
				if (!refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (6).gameObject.activeSelf) {
					refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (6).gameObject.SetActive (true);
				}
				refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (6).GetChild(0).GetComponent<Image> ().sprite = ManagerBase<ResourcesHub>.Instance.imageDic [ManagerBase<DataHub>.Instance.partsToFinalPartsDic [finalID]];
				refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (6).GetChild(0).GetComponent<Image> ().SetNativeSize ();
				Vector3 tempVector3 = new Vector3 (ManagerBase<DataHub>.Instance.GetWeaponPartsPos(AreaIDTransToDic (refitArea) [refitPos].modelID,2).x * 100, ManagerBase<DataHub>.Instance.GetWeaponPartsPos(AreaIDTransToDic (refitArea) [refitPos].modelID,2).y * 100, 0);
				refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (6).transform.GetComponent<RectTransform> ().anchoredPosition = (Vector2)tempVector3;
				float tempFloatX = refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (6).GetChild(0).GetComponent<RectTransform> ().sizeDelta.x;
				float tempFloatY = refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (6).GetChild(0).GetComponent<RectTransform> ().sizeDelta.y;
				Vector3 getPosOffset = new Vector3(tempFloatX*0.5f - tempFloatX * (1 - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(finalID).x),tempFloatY*0.5f - tempFloatY * (1 - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(finalID).y),0);
				refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (6).GetChild(0).GetComponent<RectTransform> ().anchoredPosition = (Vector2)((new Vector3(0,0,0)) - getPosOffset);
			}
			// Slot C goes to layer 7 with position index 3.
			if (AreaIDTransToDic (refitArea) [refitPos].partsC > 1) {
				int finalID = AreaIDTransToDic (refitArea) [refitPos].partsC;
				// Before the lookup, 2193 becomes 2993 and 2194 becomes 2994. Any other ID is used
				// as it is.
				if (finalID == 2193 || finalID == 2194) {
					if (finalID == 2193) {
						finalID = 2993;
					}
					if (finalID == 2194) {
						finalID = 2994;
					}
				}
				if (!refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (7).gameObject.activeSelf) {
					refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (7).gameObject.SetActive (true);
				}
				refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (7).GetChild(0).GetComponent<Image> ().sprite = ManagerBase<ResourcesHub>.Instance.imageDic [ManagerBase<DataHub>.Instance.partsToFinalPartsDic [finalID]];
				refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (7).GetChild(0).GetComponent<Image> ().SetNativeSize ();
				Vector3 tempVector3 = new Vector3 (ManagerBase<DataHub>.Instance.GetWeaponPartsPos(AreaIDTransToDic (refitArea) [refitPos].modelID,3).x * 100, ManagerBase<DataHub>.Instance.GetWeaponPartsPos(AreaIDTransToDic (refitArea) [refitPos].modelID,3).y * 100, 0);
				refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (7).transform.GetComponent<RectTransform> ().anchoredPosition = (Vector2)tempVector3;
				float tempFloatX = refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (7).GetChild(0).GetComponent<RectTransform> ().sizeDelta.x;
				float tempFloatY = refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (7).GetChild(0).GetComponent<RectTransform> ().sizeDelta.y;
				Vector3 getPosOffset = new Vector3(tempFloatX*0.5f - tempFloatX * (1 - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(finalID).x),tempFloatY*0.5f - tempFloatY * (1 - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(finalID).y),0);
				refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (7).GetChild(0).GetComponent<RectTransform> ().anchoredPosition = (Vector2)((new Vector3(0,0,0)) - getPosOffset);
			}
			// Slot D always uses position index 4. Part 2066 draws into layer 0, below the base
			// weapon in layer 2, and every other part draws into layer 8, above it.
			if (AreaIDTransToDic (refitArea) [refitPos].partsD > 1) {
				int finalID = AreaIDTransToDic (refitArea) [refitPos].partsD;
				// This remap runs before the 2066 check and the special cases below. Those cases
				// compare against 2913, not 2213.
				if (finalID == 2213) {
					finalID = 2913;
				}
				if(finalID == 2066)
				{
					if (!refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (0).gameObject.activeSelf) {
						refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (0).gameObject.SetActive (true);
					}
					refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (0).GetChild(0).GetComponent<Image> ().sprite = ManagerBase<ResourcesHub>.Instance.imageDic [ManagerBase<DataHub>.Instance.partsToFinalPartsDic [finalID]];
					refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (0).GetChild(0).GetComponent<Image> ().SetNativeSize ();
					Vector3 tempVector3 = new Vector3 (ManagerBase<DataHub>.Instance.GetWeaponPartsPos(AreaIDTransToDic (refitArea) [refitPos].modelID,4).x * 100, ManagerBase<DataHub>.Instance.GetWeaponPartsPos(AreaIDTransToDic (refitArea) [refitPos].modelID,4).y * 100, 0);
					refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (0).transform.GetComponent<RectTransform> ().anchoredPosition = (Vector2)tempVector3;
					float tempFloatX = refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (0).GetChild(0).GetComponent<RectTransform> ().sizeDelta.x;
					float tempFloatY = refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (0).GetChild(0).GetComponent<RectTransform> ().sizeDelta.y;
					Vector3 getPosOffset = new Vector3(tempFloatX*0.5f - tempFloatX * (1 - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(finalID).x),tempFloatY*0.5f - tempFloatY * (1 - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(finalID).y),0);
					refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (0).GetChild(0).GetComponent<RectTransform> ().anchoredPosition = (Vector2)((new Vector3(0,0,0)) - getPosOffset);
				}
				else
				{
					if (!refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (8).gameObject.activeSelf) {
						refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (8).gameObject.SetActive (true);
					}
					refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (8).GetChild(0).GetComponent<Image> ().sprite = ManagerBase<ResourcesHub>.Instance.imageDic [ManagerBase<DataHub>.Instance.partsToFinalPartsDic [finalID]];
					refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (8).GetChild(0).GetComponent<Image> ().SetNativeSize ();
					Vector3 tempVector3 = new Vector3 (ManagerBase<DataHub>.Instance.GetWeaponPartsPos(AreaIDTransToDic (refitArea) [refitPos].modelID,4).x * 100, ManagerBase<DataHub>.Instance.GetWeaponPartsPos(AreaIDTransToDic (refitArea) [refitPos].modelID,4).y * 100, 0);
					refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (8).transform.GetComponent<RectTransform> ().anchoredPosition = (Vector2)tempVector3;
					float tempFloatX = refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (8).GetChild(0).GetComponent<RectTransform> ().sizeDelta.x;
					float tempFloatY = refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (8).GetChild(0).GetComponent<RectTransform> ().sizeDelta.y;
					Vector3 getPosOffset = new Vector3(tempFloatX*0.5f - tempFloatX * (1 - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(finalID).x),tempFloatY*0.5f - tempFloatY * (1 - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(finalID).y),0);
					// When the entry's itemPos is 2 and the part is 2049 or 2060, there is an
					// extra shift. Take width 100: the subtracted vector is 100*0.5 - 100*0.85 =
					// -35, so getPosOffset.x grows by 35 and the image lands 35 units further left
					// after negation.
					if (AreaIDTransToDic (refitArea) [refitPos].GetData().itemPos == 2) {
						if (finalID== 2049 || finalID== 2060) {
							getPosOffset -= new Vector3(tempFloatX*0.5f - tempFloatX * 0.85f,0,0);
						}
					}
					refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (8).GetChild(0).GetComponent<RectTransform> ().anchoredPosition = (Vector2)((new Vector3(0,0,0)) - getPosOffset);
					// For models 1028, 1029 and 1066 carrying part 2913 (a 2213 remapped above),
					// the computed x offset is discarded. The image is set to x = 0 and keeps the
					// y just assigned.
					if (AreaIDTransToDic (refitArea) [refitPos].modelID == 1028 || AreaIDTransToDic (refitArea) [refitPos].modelID == 1029 || AreaIDTransToDic (refitArea) [refitPos].modelID == 1066) {
						if (finalID == 2913) {
							refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (8).GetChild(0).GetComponent<RectTransform> ().anchoredPosition = new Vector2(0, refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (8).GetChild(0).GetComponent<RectTransform> ().anchoredPosition.y);
						}	
					}
				}
			}
			// Slot E has two targets, both with position index 5. Parts 2075 and 2076 draw into
			// layer 9. Any other part goes through the magazine rules below and, if accepted,
			// draws into layer 1.
			if (AreaIDTransToDic (refitArea) [refitPos].partsE > 1) {
				int finalID = AreaIDTransToDic (refitArea) [refitPos].partsE;
				if (finalID == 2075 || finalID == 2076) {
					if (!refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (9).gameObject.activeSelf) {
						refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (9).gameObject.SetActive (true);
					}
					refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (9).GetChild(0).GetComponent<Image> ().sprite = ManagerBase<ResourcesHub>.Instance.imageDic [ManagerBase<DataHub>.Instance.partsToFinalPartsDic [finalID]];
					refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (9).GetChild(0).GetComponent<Image> ().SetNativeSize ();
					Vector3 tempVector3 = new Vector3 (ManagerBase<DataHub>.Instance.GetWeaponPartsPos(AreaIDTransToDic (refitArea) [refitPos].modelID,5).x * 100, ManagerBase<DataHub>.Instance.GetWeaponPartsPos(AreaIDTransToDic (refitArea) [refitPos].modelID,5).y * 100, 0);
					refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (9).transform.GetComponent<RectTransform> ().anchoredPosition = (Vector2)tempVector3;
					float tempFloatX = refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (9).GetChild(0).GetComponent<RectTransform> ().sizeDelta.x;
					float tempFloatY = refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (9).GetChild(0).GetComponent<RectTransform> ().sizeDelta.y;
					Vector3 getPosOffset = new Vector3(tempFloatX*0.5f - tempFloatX * (1 - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(finalID).x),tempFloatY*0.5f - tempFloatY * (1 - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(finalID).y),0);
					refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (9).GetChild(0).GetComponent<RectTransform> ().anchoredPosition = (Vector2)((new Vector3(0,0,0)) - getPosOffset);
				}	
				else
				{
					// Only a true flag draws the part. Any other ID in slot E leaves layer 1
					// hidden, and so does a 2067 to 2069 part that fails the model checks.
					bool isShowMagazine = false;
					// Parts 2070 to 2074 are shown without any model check or remap.
					if(finalID == 2070 || finalID == 2071 || finalID == 2072 || finalID == 2073 || finalID == 2074)
					{
						isShowMagazine = true;
					}

					// The noMagazineShow and itemPos check applies to 2069, 2067 and 2068 alike.
					if ((finalID == 2069 || finalID == 2067 || finalID == 2068) && (!ManagerBase<DataHub>.Instance.noMagazineShow.Contains(AreaIDTransToDic (refitArea) [refitPos].modelID) && AreaIDTransToDic (refitArea) [refitPos].GetData().itemPos != 1))
					{
						
						// Models in spMagazineShow swap 2067 for 2967 and 2068 for 2968. Part 2069
						// is shown under its own ID, because no remap for it exists in this
						// branch.
						if(ManagerBase<DataHub>.Instance.spMagazineShow.Contains(AreaIDTransToDic (refitArea) [refitPos].modelID))
						{
							isShowMagazine = true;
							if(finalID == 2067)
							{
								finalID = 2967;
							}
							if(finalID == 2068)
							{
								finalID = 2968;
							}
						}else if(AreaIDTransToDic (refitArea) [refitPos].modelID == 1013 || AreaIDTransToDic (refitArea) [refitPos].modelID == 1071)
						{
							// Models 1013 and 1071 (when not in spMagazineShow, which is checked
							// first) remap all three IDs into the 2800 range: 2067 to 2867, 2068
							// to 2868 and 2069 to 2869.
							isShowMagazine = true;
							if(finalID == 2067)
							{
								finalID = 2867;
							}
							if(finalID == 2068)
							{
								finalID = 2868;
							}
							if(finalID == 2069)
							{
								finalID = 2869;
							}
						}else
						{
							// Any other model that passed the outer check shows 2067, 2068 or 2069
							// unchanged.
							isShowMagazine = true;
						}
					}

					// The final ID picked above drives both the sprite lookup and
					// GetWeaponPartsOffset, so a remapped part uses its substitute's offset as
					// well.
					if (isShowMagazine) {
						if (!refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (1).gameObject.activeSelf) {
							refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (1).gameObject.SetActive (true);
						}
						// A remapped ID such as 2967 must itself be a key of partsToFinalPartsDic
						// for this lookup to find a sprite.
						refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (1).GetChild(0).GetComponent<Image> ().sprite = ManagerBase<ResourcesHub>.Instance.imageDic [ManagerBase<DataHub>.Instance.partsToFinalPartsDic [finalID]];
						refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (1).GetChild(0).GetComponent<Image> ().SetNativeSize ();
						Vector3 tempVector3 = new Vector3 (ManagerBase<DataHub>.Instance.GetWeaponPartsPos(AreaIDTransToDic (refitArea) [refitPos].modelID,5).x * 100, ManagerBase<DataHub>.Instance.GetWeaponPartsPos(AreaIDTransToDic (refitArea) [refitPos].modelID,5).y * 100, 0);
						refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (1).transform.GetComponent<RectTransform> ().anchoredPosition = (Vector2)tempVector3;
						float tempFloatX = refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (1).GetChild(0).GetComponent<RectTransform> ().sizeDelta.x;
						float tempFloatY = refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (1).GetChild(0).GetComponent<RectTransform> ().sizeDelta.y;
						Vector3 getPosOffset = new Vector3(tempFloatX*0.5f - tempFloatX * (1 - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(finalID).x),tempFloatY*0.5f - tempFloatY * (1 - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(finalID).y),0);
						refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (1).GetChild(0).GetComponent<RectTransform> ().anchoredPosition = (Vector2)((new Vector3(0,0,0)) - getPosOffset);
					}
				}
			}
			// Slot F goes to layer 5 with position index 6. It has no remaps or special cases.
			if (AreaIDTransToDic (refitArea) [refitPos].partsF > 1) {
				int finalID = AreaIDTransToDic (refitArea) [refitPos].partsF;
				if (!refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (5).gameObject.activeSelf) {
					refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (5).gameObject.SetActive (true);
				}
				refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (5).GetChild(0).GetComponent<Image> ().sprite = ManagerBase<ResourcesHub>.Instance.imageDic [ManagerBase<DataHub>.Instance.partsToFinalPartsDic [finalID]];
				refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (5).GetChild(0).GetComponent<Image> ().SetNativeSize ();
				Vector3 tempVector3 = new Vector3 (ManagerBase<DataHub>.Instance.GetWeaponPartsPos(AreaIDTransToDic (refitArea) [refitPos].modelID,6).x * 100, ManagerBase<DataHub>.Instance.GetWeaponPartsPos(AreaIDTransToDic (refitArea) [refitPos].modelID,6).y * 100, 0);
				refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (5).transform.GetComponent<RectTransform> ().anchoredPosition = (Vector2)tempVector3;
				float tempFloatX = refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (5).GetChild(0).GetComponent<RectTransform> ().sizeDelta.x;
				float tempFloatY = refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (5).GetChild(0).GetComponent<RectTransform> ().sizeDelta.y;
				Vector3 getPosOffset = new Vector3(tempFloatX*0.5f - tempFloatX * (1 - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(finalID).x),tempFloatY*0.5f - tempFloatY * (1 - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(finalID).y),0);
				refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (5).GetChild(0).GetComponent<RectTransform> ().anchoredPosition = (Vector2)((new Vector3(0,0,0)) - getPosOffset);
			}
			// Slot G goes to layer 4 with position index 7. It has no remaps or special cases, and
			// it is the last slot drawn.
			if (AreaIDTransToDic (refitArea) [refitPos].partsG > 1) {
				int finalID = AreaIDTransToDic (refitArea) [refitPos].partsG;
				if (!refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (4).gameObject.activeSelf) {
					refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (4).gameObject.SetActive (true);
				}
				refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (4).GetChild(0).GetComponent<Image> ().sprite = ManagerBase<ResourcesHub>.Instance.imageDic [ManagerBase<DataHub>.Instance.partsToFinalPartsDic [finalID]];
				refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (4).GetChild(0).GetComponent<Image> ().SetNativeSize ();
				Vector3 tempVector3 = new Vector3 (ManagerBase<DataHub>.Instance.GetWeaponPartsPos(AreaIDTransToDic (refitArea) [refitPos].modelID,7).x * 100, ManagerBase<DataHub>.Instance.GetWeaponPartsPos(AreaIDTransToDic (refitArea) [refitPos].modelID,7).y * 100, 0);
				refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (4).transform.GetComponent<RectTransform> ().anchoredPosition = (Vector2)tempVector3;
				float tempFloatX = refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (4).GetChild(0).GetComponent<RectTransform> ().sizeDelta.x;
				float tempFloatY = refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (4).GetChild(0).GetComponent<RectTransform> ().sizeDelta.y;
				Vector3 getPosOffset = new Vector3(tempFloatX*0.5f - tempFloatX * (1 - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(finalID).x),tempFloatY*0.5f - tempFloatY * (1 - ManagerBase<DataHub>.Instance.GetWeaponPartsOffset(finalID).y),0);
				refitWindow.transform.GetChild (2).GetChild (0).GetChild (0).GetChild (4).GetChild(0).GetComponent<RectTransform> ().anchoredPosition = (Vector2)((new Vector3(0,0,0)) - getPosOffset);
			}
		}
    }
}
