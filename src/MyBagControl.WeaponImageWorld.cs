/*
 * Builds the bag's world-space weapon picture on a prepared GameObject from one item's data,
 * changing that object in place. The first child of uiPA shows the item image. Items whose model
 * ID is between 1000 and 1999 hide that image and build the picture from the first child's own
 * children instead: a body sprite, plus one child per attachment slot. Each slot gets a sprite
 * found through DataHub's part table and ResourcesHub's image dictionary, a position from
 * DataHub's per-model slot table, and an optional skin. A skin swaps the sprite and sets a
 * _HueShift material value, while a slot without a skin gets _HueShift 0. All children of the
 * image root are hidden first, so only the body, the ammo image and the slots this item uses end
 * up active.
 */
using System;
using UnityEngine;
using UnityEngine.Rendering.Universal;
using UnityEngine.UI;

public partial class MyBagControl: ManagerBase<MyBagControl>
{
    /// <summary>
    /// uiPA needs a first child with a SpriteRenderer. For models 1000–1999 that child also needs
    /// SpriteRenderer children at fixed indices: index 2 is always used, and indices 0 to 9 are
    /// used as the item's parts require. A second call on the same object resets scale, position
    /// and visibility first, so the result depends only on the current myDT.
    /// </summary>
    public void PutDataToWeaponImage_Really(GameObject uiPA, CurrentItemData myDT)
     {

        // The first child's renderer is switched on here because the 1000–1999 branch below
        // switches it off. Without this line, an object reused for a non-weapon item would stay
        // blank.
        uiPA.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
        uiPA.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = ResourcesHub.Instance.imageDic[myDT.modelID];
        // With a skin, the sprite is replaced by the skin's front image and _HueShift is set to
        // the skin's back value, both taken from ToolManager. Any exception inside the try is
        // dropped. If the front lookup throws, the base sprite set above stays and the hue is left
        // as it was.
        if (myDT.skin > 0)
        {
            try
            {
                uiPA.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = ResourcesHub.Instance.imageDic[ToolManager.Instance.GetSkinFront(myDT.skin)];

                uiPA.transform.GetChild(0).GetComponent<SpriteRenderer>().material.SetFloat("_HueShift", ToolManager.Instance.GetSkinBack(myDT.skin));
            }
            catch { }
        }
        else
        {
            // Without a skin, _HueShift is forced to 0 so a tint set for an earlier skinned item
            // does not carry over. Reading .material gives this renderer its own material instance
            // in Unity, so the value affects only this sprite.
            try
            {
                uiPA.transform.GetChild(0).GetComponent<SpriteRenderer>().material.SetFloat("_HueShift", 0);
            }
            catch { }
        }

        // These are the defaults for every item: scale 0.7, centred on uiPA. The weapon branch
        // replaces both, and all other items keep them.
        uiPA.transform.GetChild(0).localScale = new Vector3(0.7f,0.7f,0.7f);
        uiPA.transform.GetChild(0).transform.localPosition = Vector3.zero;
        // Every child of the image root is hidden before any slot is filled. Slots are switched
        // back on only when this item uses them, so attachments left from an earlier item on the
        // same object disappear instead of lingering.
        for (int i = 0; i < uiPA.transform.GetChild(0).childCount; i++)
        {
            uiPA.transform.GetChild(0).GetChild(i).gameObject.SetActive(false);
        }

        // Only model IDs from 1000 up to 1999 take the composed path. For example, 999 and 2000
        // both keep the single sprite set above.
        if (myDT.modelID >= 1000 && myDT.modelID < 2000)
        {
            // The scale rules are checked in order and a later match wins. The base is 0.6,
            // itemPos 6 or 7 gives 0.7, model 1054, 1055 or 1057 (read through GetData) gives 0.8,
            // and itemPos 9 gives 0.9. So a 1055 with itemPos 9 ends at 0.9, while a 1055 with
            // itemPos 7 ends at 0.8.
            uiPA.transform.GetChild(0).localScale = new Vector3(0.6f, 0.6f, 0.6f);
            if (myDT.GetData().itemPos == 7 || myDT.GetData().itemPos == 6)
            {
                uiPA.transform.GetChild(0).localScale = new Vector3(0.7f, 0.7f, 0.7f);
            }
            if (myDT.GetData().modelID == 1054 || myDT.GetData().modelID == 1055 || myDT.GetData().modelID == 1057)
            {
                uiPA.transform.GetChild(0).localScale = new Vector3(0.8f, 0.8f, 0.8f);
            }
            if (myDT.GetData().itemPos == 9)
            {
                uiPA.transform.GetChild(0).localScale = new Vector3(0.9f, 0.9f, 0.9f);
            }
            // The root moves to the model's own x and y from DataHub, with z kept at 0. Every slot
            // position set below is local to this root, so all parts follow this move.
            uiPA.transform.GetChild(0).transform.localPosition = new Vector3(DataHub.Instance.GetWeaponTruePos(myDT.modelID).x, DataHub.Instance.GetWeaponTruePos(myDT.modelID).y, 0f);

            
            // The root's own renderer is turned off because child 2 draws the body instead. The
            // sprite and hue set on the root above are therefore not visible.
            if (uiPA.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled)
            {
                uiPA.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            }

            // Child 2 holds the weapon body and follows the same rule as the single image: base
            // sprite by model ID, then the skin front and hue if skin is above 0, otherwise hue 0.
            uiPA.transform.GetChild(0).GetChild(2).GetComponent<SpriteRenderer>().sprite = ResourcesHub.Instance.imageDic[myDT.modelID];
            if (myDT.skin > 0)
            {
                try
                {
                    uiPA.transform.GetChild(0).GetChild(2).GetComponent<SpriteRenderer>().sprite = ResourcesHub.Instance.imageDic[ToolManager.Instance.GetSkinFront(myDT.skin)];
                    uiPA.transform.GetChild(0).GetChild(2).GetComponent<SpriteRenderer>().material.SetFloat("_HueShift", ToolManager.Instance.GetSkinBack(myDT.skin));
                }
                catch { }
            }
            else
            {
                try
                {
                    uiPA.transform.GetChild(0).GetChild(2).GetComponent<SpriteRenderer>().material.SetFloat("_HueShift", 0);
                }
                catch { }
            }
            // Child 2 is switched back on here because the loop above hid it. It is shown for
            // every model in the 1000–1999 range, skinned or not.
            uiPA.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);

            // Child 1's rotation is overwritten on every call before the relative Rotate below.
            // That way the 90-degree turn starts from the same value each time, instead of adding
            // to the angle left by a previous call.
            uiPA.transform.GetChild(0).GetChild(1).transform.rotation = new Quaternion(0f, 0f, 0f, 0f);
            // Only model 1055 with an ammo count above 0 shows loaded ammo, drawn on child 1 at
            // slot position index 5. Child 1 is also a partsE target, so a partsE part shown
            // further down replaces this sprite and position, but the rotation set here stays.
            if (myDT.modelID == 1055 && myDT.nowAmmoCount > 0)
            {
                // This picks the image ID from the loaded ammo type. Types 4031, 4032 and 4033 map
                // to themselves; any other type, for example 4040, keeps the default 4031.
                int ammoImage = 4031;
                switch (myDT.nowAmmoType)
                {
                    case 4031:
                        ammoImage = 4031;
                        break;
                    case 4032:
                        ammoImage = 4032;
                        break;
                    case 4033:
                        ammoImage = 4033;
                        break;
                }
                // The slot is switched on only if it is not already active, and it stays active
                // for the rest of this call.
                if (!uiPA.transform.GetChild(0).GetChild(1).gameObject.activeSelf)
                {
                    uiPA.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                }
                uiPA.transform.GetChild(0).GetChild(1).GetComponent<SpriteRenderer>().sprite = ResourcesHub.Instance.imageDic[ammoImage];

                // Slot position index 5 is shared by this ammo image and every partsE case, so a
                // partsE part drawn on child 1 lands on the same spot.
                Vector3 pos = new Vector3(DataHub.Instance.GetWeaponPartsPos(myDT.modelID, 5).x, DataHub.Instance.GetWeaponPartsPos(myDT.modelID, 5).y, 0f);
                uiPA.transform.GetChild(0).GetChild(1).transform.localPosition = pos;

                uiPA.transform.GetChild(0).GetChild(1).transform.Rotate(0f, 0f, 90f);
            }
            // This holds the part ID the model supplies itself when no partsE is fitted. It stays
            // 0 on every other path.
            int partsToFinalPartsNum = 0;
            //非硬编码 装配配件 start
            if (myDT.partsA > 1 && DataHub.Instance.muzzleShow.Contains(myDT.partsA))
            {
                // The partsA slot is child 3 at slot position index 1. It needs a part ID above 1
                // and that ID must be in DataHub.muzzleShow. IDs 0 and 1, and parts not in that
                // set, leave child 3 hidden from the reset loop.
                int partsA = myDT.partsA;
                if (!uiPA.transform.GetChild(0).GetChild(3).gameObject.activeSelf)
                {
                    uiPA.transform.GetChild(0).GetChild(3).gameObject.SetActive(true);
                }
                // The part ID is first turned into an image ID through
                // DataHub.partsToFinalPartsDic and only then looked up in ResourcesHub.imageDic.
                // The skin path below skips the first step and uses the skin front ID directly.
                uiPA.transform.GetChild(0).GetChild(3).GetComponent<SpriteRenderer>().sprite = ResourcesHub.Instance.imageDic[DataHub.Instance.partsToFinalPartsDic[partsA]];
                if (myDT.skinA > 0)
                {
                    try
                    {
                        uiPA.transform.GetChild(0).GetChild(3).GetComponent<SpriteRenderer>().sprite = ResourcesHub.Instance.imageDic[ToolManager.Instance.GetSkinFront(myDT.skinA)];
                        uiPA.transform.GetChild(0).GetChild(3).GetComponent<SpriteRenderer>().material.SetFloat("_HueShift", ToolManager.Instance.GetSkinBack(myDT.skinA));
                    }
                    catch { }

                }
                else
                {
                    try
                    {
                        uiPA.transform.GetChild(0).GetChild(3).GetComponent<SpriteRenderer>().material.SetFloat("_HueShift", 0);
                    }
                    catch { }
                }

                // The position comes from slot index 1 of this model's entry. For a skinned part
                // it is then corrected below.
                Vector3 pos = new Vector3(DataHub.Instance.GetWeaponPartsPos(myDT.modelID, 1).x, DataHub.Instance.GetWeaponPartsPos(myDT.modelID, 1).y, 0f);
                uiPA.transform.GetChild(0).GetChild(3).transform.localPosition = pos;

                // A skinned part is shifted by its anchor offset, read by part ID from
                // DataHub.GetWeaponPartsOffset. Working the formula out per axis gives dec = size
                // × (offset − 0.5), so an offset of 0.5 leaves the part in place.
                if (myDT.skinA > 0)
                {
                    float pixelsPerUnit = uiPA.transform.GetChild(0).GetChild(3).GetComponent<SpriteRenderer>().sprite.pixelsPerUnit; //每单位像素数
                    Vector3 scale = uiPA.transform.GetChild(0).GetChild(3).transform.localScale;
                    // Size is in world units: pixel rect width divided by pixels per unit, times
                    // the absolute local scale. For example, 200 pixels at 100 pixels per unit
                    // with scale 1 is 2 units, and offset.x 0.25 then gives dec.x = 2 × (0.25 −
                    // 0.5) = −0.5.
                    float originWidth = uiPA.transform.GetChild(0).GetChild(3).GetComponent<SpriteRenderer>().sprite.rect.size.x / pixelsPerUnit * Mathf.Abs(scale.x); // 原武器图片先素宽度
                    float originHeight = uiPA.transform.GetChild(0).GetChild(3).GetComponent<SpriteRenderer>().sprite.rect.size.y / pixelsPerUnit * Mathf.Abs(scale.y);
                    // The size above is measured from whatever sprite is now on the renderer,
                    // which is the skin front if the swap succeeded. The offset is still looked up
                    // by the part ID, not the skin.
                    Vector3 dec = new Vector3((originWidth * 0.5f - (originWidth) * (1 - DataHub.Instance.GetWeaponPartsOffset(partsA).x)), (originHeight * 0.5f - (originHeight) * (1 - DataHub.Instance.GetWeaponPartsOffset(partsA).y)), 0f);
                    // Subtracting dec moves the part by −dec. In the example above, dec.x −0.5
                    // moves it 0.5 units right. The slot position was just set from the table, so
                    // the shift does not build up across calls.
                    uiPA.transform.GetChild(0).GetChild(3).GetComponent<Transform>().localPosition -= dec;

                }
            }
            // The partsB slot is child 6 at slot position index 2. Part 2213 is drawn with the
            // entry for 2813 instead, and the skin offset below also uses 2813. Any other ID above
            // 1 is used as given.
            if (myDT.partsB > 1)
            {
                int partsB = myDT.partsB;
                if (partsB == 2213) { partsB = 2813; }
                if (!uiPA.transform.GetChild(0).GetChild(6).gameObject.activeSelf)
                {
                    uiPA.transform.GetChild(0).GetChild(6).gameObject.SetActive(true);
                }
                uiPA.transform.GetChild(0).GetChild(6).GetComponent<SpriteRenderer>().sprite = ResourcesHub.Instance.imageDic[DataHub.Instance.partsToFinalPartsDic[partsB]];
                if (myDT.skinB > 0)
                {
                    try
                    {
                        uiPA.transform.GetChild(0).GetChild(6).GetComponent<SpriteRenderer>().sprite = ResourcesHub.Instance.imageDic[ToolManager.Instance.GetSkinFront(myDT.skinB)];
                        uiPA.transform.GetChild(0).GetChild(6).GetComponent<SpriteRenderer>().material.SetFloat("_HueShift", ToolManager.Instance.GetSkinBack(myDT.skinB));
                    }
                    catch { }

                }
                else
                {
                    try
                    {
                        uiPA.transform.GetChild(0).GetChild(6).GetComponent<SpriteRenderer>().material.SetFloat("_HueShift", 0);
                    }
                    catch { }
                }

                Vector3 pos = new Vector3(DataHub.Instance.GetWeaponPartsPos(myDT.modelID, 2).x, DataHub.Instance.GetWeaponPartsPos(myDT.modelID, 2).y, 0f);
                uiPA.transform.GetChild(0).GetChild(6).transform.localPosition = pos;

                // This is the same anchor correction as the partsA slot, using the remapped partsB
                // ID. For example, an original 2213 takes the offset stored for 2813.
                if (myDT.skinB > 0)
                {
                    float pixelsPerUnit = uiPA.transform.GetChild(0).GetChild(6).GetComponent<SpriteRenderer>().sprite.pixelsPerUnit; //每单位像素数
                    Vector3 scale = uiPA.transform.GetChild(0).GetChild(6).transform.localScale;
                    float originWidth = uiPA.transform.GetChild(0).GetChild(6).GetComponent<SpriteRenderer>().sprite.rect.size.x / pixelsPerUnit * Mathf.Abs(scale.x); // 原武器图片先素宽度
                    float originHeight = uiPA.transform.GetChild(0).GetChild(6).GetComponent<SpriteRenderer>().sprite.rect.size.y / pixelsPerUnit * Mathf.Abs(scale.y);
                    Vector3 dec = new Vector3((originWidth * 0.5f - (originWidth) * (1 - DataHub.Instance.GetWeaponPartsOffset(partsB).x)), (originHeight * 0.5f - (originHeight) * (1 - DataHub.Instance.GetWeaponPartsOffset(partsB).y)), 0f);
                    uiPA.transform.GetChild(0).GetChild(6).GetComponent<Transform>().localPosition -= dec;

                }

            }
            // The partsC slot is child 7 at slot position index 3. Parts 2193 and 2194 are swapped
            // for 2993 and 2994 before both the image lookup and the offset lookup below.
            if (myDT.partsC > 1)
            {
                int partsC = myDT.partsC;
                if (partsC == 2193 || partsC == 2194)//限定截短，截枪托
                {
                    if (partsC == 2193) { partsC = 2993; }
                    if (partsC == 2194) { partsC = 2994; }
                }
                if (!uiPA.transform.GetChild(0).GetChild(7).gameObject.activeSelf)
                {
                    uiPA.transform.GetChild(0).GetChild(7).gameObject.SetActive(true);
                }
                uiPA.transform.GetChild(0).GetChild(7).GetComponent<SpriteRenderer>().sprite = ResourcesHub.Instance.imageDic[DataHub.Instance.partsToFinalPartsDic[partsC]];
                if (myDT.skinC > 0)
                {
                    try
                    {
                        uiPA.transform.GetChild(0).GetChild(7).GetComponent<SpriteRenderer>().sprite = ResourcesHub.Instance.imageDic[ToolManager.Instance.GetSkinFront(myDT.skinC)];
                        uiPA.transform.GetChild(0).GetChild(7).GetComponent<SpriteRenderer>().material.SetFloat("_HueShift", ToolManager.Instance.GetSkinBack(myDT.skinC));
                    }
                    catch { }

                }
                else
                {
                    try
                    {
                        uiPA.transform.GetChild(0).GetChild(7).GetComponent<SpriteRenderer>().material.SetFloat("_HueShift", 0);
                    }
                    catch { }
                }

                Vector3 pos = new Vector3(DataHub.Instance.GetWeaponPartsPos(myDT.modelID, 3).x, DataHub.Instance.GetWeaponPartsPos(myDT.modelID, 3).y, 0f);
                uiPA.transform.GetChild(0).GetChild(7).transform.localPosition = pos;

                // This is the same anchor correction as the partsA slot, using the partsC ID after
                // the swap above.
                if (myDT.skinC > 0)
                {
                    float pixelsPerUnit = uiPA.transform.GetChild(0).GetChild(7).GetComponent<SpriteRenderer>().sprite.pixelsPerUnit; //每单位像素数
                    Vector3 scale = uiPA.transform.GetChild(0).GetChild(7).transform.localScale;
                    float originWidth = uiPA.transform.GetChild(0).GetChild(7).GetComponent<SpriteRenderer>().sprite.rect.size.x / pixelsPerUnit * Mathf.Abs(scale.x); // 原武器图片先素宽度
                    float originHeight = uiPA.transform.GetChild(0).GetChild(7).GetComponent<SpriteRenderer>().sprite.rect.size.y / pixelsPerUnit * Mathf.Abs(scale.y);
                    Vector3 dec = new Vector3((originWidth * 0.5f - (originWidth) * (1 - DataHub.Instance.GetWeaponPartsOffset(partsC).x)), (originHeight * 0.5f - (originHeight) * (1 - DataHub.Instance.GetWeaponPartsOffset(partsC).y)), 0f);
                    uiPA.transform.GetChild(0).GetChild(7).GetComponent<Transform>().localPosition -= dec;

                }

            }
            // The partsD slot goes to one of two children, both at slot position index 4. Part
            // 2213 is first remapped to 2913, which differs from the 2813 the partsB slot uses for
            // the same ID.
            if (myDT.partsD > 1)
            {
                int partsD = myDT.partsD;
                if (partsD == 2213) { partsD = 2913; }
                // Only part 2066 is drawn on child 0. Every other partsD ID goes to child 8 in the
                // else branch.
                if (partsD == 2066)//是枪托
                {
                    if (!uiPA.transform.GetChild(0).GetChild(0).gameObject.activeSelf)
                    {
                        uiPA.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                    }
                    uiPA.transform.GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().sprite = ResourcesHub.Instance.imageDic[DataHub.Instance.partsToFinalPartsDic[partsD]];
                    if (myDT.skinD > 0)
                    {
                        try
                        {
                            uiPA.transform.GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().sprite = ResourcesHub.Instance.imageDic[ToolManager.Instance.GetSkinFront(myDT.skinD)];
                            uiPA.transform.GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().material.SetFloat("_HueShift", ToolManager.Instance.GetSkinBack(myDT.skinD));
                        }
                        catch { }

                    }
                    else
                    {
                        try
                        {
                            uiPA.transform.GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().material.SetFloat("_HueShift", 0);
                        }
                        catch { }
                    }

                    Vector3 pos = new Vector3(DataHub.Instance.GetWeaponPartsPos(myDT.modelID, 4).x, DataHub.Instance.GetWeaponPartsPos(myDT.modelID, 4).y, 0f);
                    uiPA.transform.GetChild(0).GetChild(0).transform.localPosition = pos;

                    // This is the anchor correction as in the partsA slot, with the partsD ID and
                    // child 0's sprite.
                    if (myDT.skinD > 0)
                    {
                        float pixelsPerUnit = uiPA.transform.GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().sprite.pixelsPerUnit; //每单位像素数
                        Vector3 scale = uiPA.transform.GetChild(0).GetChild(0).transform.localScale;
                        float originWidth = uiPA.transform.GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().sprite.rect.size.x / pixelsPerUnit * Mathf.Abs(scale.x); // 原武器图片先素宽度
                        float originHeight = uiPA.transform.GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().sprite.rect.size.y / pixelsPerUnit * Mathf.Abs(scale.y);
                        Vector3 dec = new Vector3((originWidth * 0.5f - (originWidth) * (1 - DataHub.Instance.GetWeaponPartsOffset(partsD).x)), (originHeight * 0.5f - (originHeight) * (1 - DataHub.Instance.GetWeaponPartsOffset(partsD).y)), 0f);
                        uiPA.transform.GetChild(0).GetChild(0).GetComponent<Transform>().localPosition -= dec;

                    }

                }
                else//不是枪托
                {
                    // Child 8 takes every other partsD ID. Two per-case position adjustments are
                    // applied before the skin correction.
                    if (!uiPA.transform.GetChild(0).GetChild(8).gameObject.activeSelf)
                    {
                        uiPA.transform.GetChild(0).GetChild(8).gameObject.SetActive(true);
                    }
                    uiPA.transform.GetChild(0).GetChild(8).GetComponent<SpriteRenderer>().sprite = ResourcesHub.Instance.imageDic[DataHub.Instance.partsToFinalPartsDic[partsD]];
                    if (myDT.skinD > 0)
                    {
                        try
                        {
                            uiPA.transform.GetChild(0).GetChild(8).GetComponent<SpriteRenderer>().sprite = ResourcesHub.Instance.imageDic[ToolManager.Instance.GetSkinFront(myDT.skinD)];
                            uiPA.transform.GetChild(0).GetChild(8).GetComponent<SpriteRenderer>().material.SetFloat("_HueShift", ToolManager.Instance.GetSkinBack(myDT.skinD));
                        }
                        catch { }

                    }
                    else
                    {
                        try
                        {
                            uiPA.transform.GetChild(0).GetChild(8).GetComponent<SpriteRenderer>().material.SetFloat("_HueShift", 0);
                        }
                        catch { }
                    }

                    // When the item's itemPos is 2, parts 2049 and 2060 move 0.15 units left of
                    // the table position. For example, a table x of 0.4 becomes 0.25, while y is
                    // untouched.
                    Vector3 pos = new Vector3(DataHub.Instance.GetWeaponPartsPos(myDT.modelID, 4).x, DataHub.Instance.GetWeaponPartsPos(myDT.modelID, 4).y, 0f);
                    if (myDT.GetData().itemPos == 2)
                    {
                        if (partsD == 2049 || partsD == 2060)
                        {
                            pos -= new Vector3(0.15f,0f, 0f);
                        }
                    }
                    uiPA.transform.GetChild(0).GetChild(8).transform.localPosition = pos;
                    // For models 1028, 1029 and 1066 with part 2913, x is forced to 0 and y keeps
                    // its value. This includes an original 2213, because the remap above runs
                    // first.
                    if (myDT.modelID == 1028 || myDT.modelID == 1029 || myDT.modelID == 1066)
                    {
                        if (partsD == 2913)
                        {
                            uiPA.transform.GetChild(0).GetChild(8).transform.localPosition = new Vector3(0f, uiPA.transform.GetChild(0).GetChild(8).transform.localPosition.y,0f);
                        }
                    }

                    // The skin correction subtracts from the position as adjusted above. So a
                    // skinned part with x forced to 0 can still end with a non-zero x.
                    if (myDT.skinD > 0)
                    {
                        float pixelsPerUnit = uiPA.transform.GetChild(0).GetChild(8).GetComponent<SpriteRenderer>().sprite.pixelsPerUnit; //每单位像素数
                        Vector3 scale = uiPA.transform.GetChild(0).GetChild(8).transform.localScale;
                        float originWidth = uiPA.transform.GetChild(0).GetChild(8).GetComponent<SpriteRenderer>().sprite.rect.size.x / pixelsPerUnit * Mathf.Abs(scale.x); // 原武器图片先素宽度
                        float originHeight = uiPA.transform.GetChild(0).GetChild(8).GetComponent<SpriteRenderer>().sprite.rect.size.y / pixelsPerUnit * Mathf.Abs(scale.y);
                        Vector3 dec = new Vector3((originWidth * 0.5f - (originWidth) * (1 - DataHub.Instance.GetWeaponPartsOffset(partsD).x)), (originHeight * 0.5f - (originHeight) * (1 - DataHub.Instance.GetWeaponPartsOffset(partsD).y)), 0f);
                        uiPA.transform.GetChild(0).GetChild(8).GetComponent<Transform>().localPosition -= dec;

                    }
                }
            }
            // The partsE slot has three outcomes: parts 2075 and 2076 go to child 9, the IDs
            // listed further down go to child 1, and any other ID draws nothing. Every case uses
            // slot position index 5 and the skinE skin. When partsE is 0 or 1, the final else
            // branch lets the model supply its own image.
            if (myDT.partsE > 1)
            {
                int partsE = myDT.partsE;
                if (partsE == 2075 || partsE == 2076)//是枪托
                {
                    if (!uiPA.transform.GetChild(0).GetChild(9).gameObject.activeSelf)
                    {
                        uiPA.transform.GetChild(0).GetChild(9).gameObject.SetActive(true);
                    }
                    // Child 9 is also used for the built-in image of models 1050–1052 in the final
                    // else branch. The two never run together, because that branch needs partsE at
                    // or below 1.
                    uiPA.transform.GetChild(0).GetChild(9).GetComponent<SpriteRenderer>().sprite = ResourcesHub.Instance.imageDic[DataHub.Instance.partsToFinalPartsDic[partsE]];
                    if (myDT.skinE > 0)
                    {
                        try
                        {
                            uiPA.transform.GetChild(0).GetChild(9).GetComponent<SpriteRenderer>().sprite = ResourcesHub.Instance.imageDic[ToolManager.Instance.GetSkinFront(myDT.skinE)];
                            uiPA.transform.GetChild(0).GetChild(9).GetComponent<SpriteRenderer>().material.SetFloat("_HueShift", ToolManager.Instance.GetSkinBack(myDT.skinE));
                        }
                        catch { }

                    }
                    else
                    {
                        try
                        {
                            uiPA.transform.GetChild(0).GetChild(9).GetComponent<SpriteRenderer>().material.SetFloat("_HueShift", 0);
                        }
                        catch { }
                    }

                    Vector3 pos = new Vector3(DataHub.Instance.GetWeaponPartsPos(myDT.modelID, 5).x, DataHub.Instance.GetWeaponPartsPos(myDT.modelID, 5).y, 0f);
                    uiPA.transform.GetChild(0).GetChild(9).transform.localPosition = pos;

                    if (myDT.skinE > 0)
                    {
                        float pixelsPerUnit = uiPA.transform.GetChild(0).GetChild(9).GetComponent<SpriteRenderer>().sprite.pixelsPerUnit; //每单位像素数
                        Vector3 scale = uiPA.transform.GetChild(0).GetChild(9).transform.localScale;
                        float originWidth = uiPA.transform.GetChild(0).GetChild(9).GetComponent<SpriteRenderer>().sprite.rect.size.x / pixelsPerUnit * Mathf.Abs(scale.x); // 原武器图片先素宽度
                        float originHeight = uiPA.transform.GetChild(0).GetChild(9).GetComponent<SpriteRenderer>().sprite.rect.size.y / pixelsPerUnit * Mathf.Abs(scale.y);
                        Vector3 dec = new Vector3((originWidth * 0.5f - (originWidth) * (1 - DataHub.Instance.GetWeaponPartsOffset(partsE).x)), (originHeight * 0.5f - (originHeight) * (1 - DataHub.Instance.GetWeaponPartsOffset(partsE).y)), 0f);
                        uiPA.transform.GetChild(0).GetChild(9).GetComponent<Transform>().localPosition -= dec;

                    }

                }
                else//不是枪托
                {
                    // isShow starts false, so a partsE ID matched by neither test below leaves
                    // child 1 as it is: hidden, or showing the ammo image for a loaded 1055.
                    bool isShow = false;
                    // IDs 2070–2074 and 2238–2246, both ranges inclusive, are always shown under
                    // their own ID.
                    if (partsE == 2070 || partsE == 2071 || partsE == 2072 || partsE == 2073 || partsE == 2074  || (partsE >= 2238 && partsE<=2246))
                    {
                        isShow = true;
                    }
                    // IDs 2067, 2068 and 2069 show only when the model is not in noMagazineShow
                    // and the item's itemPos is not 1. Models in spMagazineShow are checked first
                    // and swap 2067 and 2068 for 2967 and 2968, while 2069 stays. Models 1013 and
                    // 1071 swap all three into 2867–2869, and any other model keeps the ID.
                    if ((partsE == 2069 || partsE == 2067 || partsE == 2068) && !DataHub.Instance.noMagazineShow.Contains(myDT.modelID) && myDT.GetData().itemPos != 1)
                    {
                        if (DataHub.Instance.spMagazineShow.Contains(myDT.modelID))
                        {
                            isShow = true;
                            if (partsE == 2067)
                            {
                                partsE = 2967;
                            }
                            if (partsE == 2068)
                            {
                                partsE = 2968;
                            }
                        }
                        else if (myDT.modelID == 1013 || myDT.modelID == 1071)
                        {
                            isShow = true;
                            if (partsE == 2067)
                            {
                                partsE = 2867;
                            }
                            if (partsE == 2068)
                            {
                                partsE = 2868;
                            }
                            if (partsE == 2069)
                            {
                                partsE = 2869;
                            }
                        }
                        else
                        {
                            isShow = true;
                        }
                    }
                    // The chosen ID, remapped or not, is used for both the image lookup and the
                    // skin offset. A shown part here replaces any ammo sprite and position placed
                    // on child 1 earlier.
                    if (isShow)
                    {
                        if (!uiPA.transform.GetChild(0).GetChild(1).gameObject.activeSelf)
                        {
                            uiPA.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                        }
                        uiPA.transform.GetChild(0).GetChild(1).GetComponent<SpriteRenderer>().sprite = ResourcesHub.Instance.imageDic[DataHub.Instance.partsToFinalPartsDic[partsE]];
                        if (myDT.skinE > 0)
                        {
                            try
                            {
                                uiPA.transform.GetChild(0).GetChild(1).GetComponent<SpriteRenderer>().sprite = ResourcesHub.Instance.imageDic[ToolManager.Instance.GetSkinFront(myDT.skinE)];
                                uiPA.transform.GetChild(0).GetChild(1).GetComponent<SpriteRenderer>().material.SetFloat("_HueShift", ToolManager.Instance.GetSkinBack(myDT.skinE));
                            }
                            catch { }

                        }
                        else
                        {
                            try
                            {
                                uiPA.transform.GetChild(0).GetChild(1).GetComponent<SpriteRenderer>().material.SetFloat("_HueShift", 0);
                            }
                            catch { }
                        }

                        Vector3 pos = new Vector3(DataHub.Instance.GetWeaponPartsPos(myDT.modelID, 5).x, DataHub.Instance.GetWeaponPartsPos(myDT.modelID, 5).y, 0f);
                        uiPA.transform.GetChild(0).GetChild(1).transform.localPosition = pos;

                        // This is the same anchor correction as the partsA slot, using the partsE
                        // ID after any remap above.
                        if (myDT.skinE > 0)
                        {
                            float pixelsPerUnit = uiPA.transform.GetChild(0).GetChild(1).GetComponent<SpriteRenderer>().sprite.pixelsPerUnit; //每单位像素数
                            Vector3 scale = uiPA.transform.GetChild(0).GetChild(1).transform.localScale;
                            float originWidth = uiPA.transform.GetChild(0).GetChild(1).GetComponent<SpriteRenderer>().sprite.rect.size.x / pixelsPerUnit * Mathf.Abs(scale.x); // 原武器图片先素宽度
                            float originHeight = uiPA.transform.GetChild(0).GetChild(1).GetComponent<SpriteRenderer>().sprite.rect.size.y / pixelsPerUnit * Mathf.Abs(scale.y);
                            Vector3 dec = new Vector3((originWidth * 0.5f - (originWidth) * (1 - DataHub.Instance.GetWeaponPartsOffset(partsE).x)), (originHeight * 0.5f - (originHeight) * (1 - DataHub.Instance.GetWeaponPartsOffset(partsE).y)), 0f);
                            uiPA.transform.GetChild(0).GetChild(1).GetComponent<Transform>().localPosition -= dec;

                        }
                    }
                }
            }
            else
            {

                //不配套弹匣的武器，自己填弹匣
                partsToFinalPartsNum = DataHub.Instance.GetMagazineImage(myDT.modelID);
                // When no partsE is fitted, DataHub.GetMagazineImage gives a part ID for the
                // model; 0 means there is none, and nothing is drawn. The item's skinE value is
                // still applied to this image, even though no partsE part exists.
                if (partsToFinalPartsNum != 0)
                {
                    // Models 1050, 1051 and 1052 draw the built-in image on child 9, and every
                    // other model draws it on child 1. Both use slot position index 5.
                    if (myDT.modelID == 1050 || myDT.modelID == 1051 || myDT.modelID == 1052)
                    {
                        if (!uiPA.transform.GetChild(0).GetChild(9).gameObject.activeSelf)
                        {
                            uiPA.transform.GetChild(0).GetChild(9).gameObject.SetActive(true);
                        }
                        uiPA.transform.GetChild(0).GetChild(9).GetComponent<SpriteRenderer>().sprite = ResourcesHub.Instance.imageDic[DataHub.Instance.partsToFinalPartsDic[partsToFinalPartsNum]];
                        if (myDT.skinE > 0)
                        {
                            try
                            {
                                uiPA.transform.GetChild(0).GetChild(9).GetComponent<SpriteRenderer>().sprite = ResourcesHub.Instance.imageDic[ToolManager.Instance.GetSkinFront(myDT.skinE)];
                                uiPA.transform.GetChild(0).GetChild(9).GetComponent<SpriteRenderer>().material.SetFloat("_HueShift", ToolManager.Instance.GetSkinBack(myDT.skinE));
                            }
                            catch { }

                        }
                        else
                        {
                            try
                            {
                                uiPA.transform.GetChild(0).GetChild(9).GetComponent<SpriteRenderer>().material.SetFloat("_HueShift", 0);
                            }
                            catch { }
                        }

                        Vector3 pos = new Vector3(DataHub.Instance.GetWeaponPartsPos(myDT.modelID, 5).x, DataHub.Instance.GetWeaponPartsPos(myDT.modelID, 5).y, 0f);
                        uiPA.transform.GetChild(0).GetChild(9).transform.localPosition = pos;

                        // Here the offset is read by the model-supplied part ID, since there is no
                        // partsE ID to use.
                        if (myDT.skinE > 0)
                        {
                            float pixelsPerUnit = uiPA.transform.GetChild(0).GetChild(9).GetComponent<SpriteRenderer>().sprite.pixelsPerUnit; //每单位像素数
                            Vector3 scale = uiPA.transform.GetChild(0).GetChild(9).transform.localScale;
                            float originWidth = uiPA.transform.GetChild(0).GetChild(9).GetComponent<SpriteRenderer>().sprite.rect.size.x / pixelsPerUnit * Mathf.Abs(scale.x); // 原武器图片先素宽度
                            float originHeight = uiPA.transform.GetChild(0).GetChild(9).GetComponent<SpriteRenderer>().sprite.rect.size.y / pixelsPerUnit * Mathf.Abs(scale.y);
                            Vector3 dec = new Vector3((originWidth * 0.5f - (originWidth) * (1 - DataHub.Instance.GetWeaponPartsOffset(partsToFinalPartsNum).x)), (originHeight * 0.5f - (originHeight) * (1 - DataHub.Instance.GetWeaponPartsOffset(partsToFinalPartsNum).y)), 0f);
                            uiPA.transform.GetChild(0).GetChild(9).GetComponent<Transform>().localPosition -= dec;

                        }
                    }
                    else
                    {
                        if (!uiPA.transform.GetChild(0).GetChild(1).gameObject.activeSelf)
                        {
                            uiPA.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                        }
                        uiPA.transform.GetChild(0).GetChild(1).GetComponent<SpriteRenderer>().sprite = ResourcesHub.Instance.imageDic[DataHub.Instance.partsToFinalPartsDic[partsToFinalPartsNum]];
                        if (myDT.skinE > 0)
                        {
                            try
                            {
                                uiPA.transform.GetChild(0).GetChild(1).GetComponent<SpriteRenderer>().sprite = ResourcesHub.Instance.imageDic[ToolManager.Instance.GetSkinFront(myDT.skinE)];
                                uiPA.transform.GetChild(0).GetChild(1).GetComponent<SpriteRenderer>().material.SetFloat("_HueShift", ToolManager.Instance.GetSkinBack(myDT.skinE));
                            }
                            catch { }

                        }
                        else
                        {
                            try
                            {
                                uiPA.transform.GetChild(0).GetChild(1).GetComponent<SpriteRenderer>().material.SetFloat("_HueShift", 0);
                            }
                            catch { }
                        }

                        Vector3 pos = new Vector3(DataHub.Instance.GetWeaponPartsPos(myDT.modelID, 5).x, DataHub.Instance.GetWeaponPartsPos(myDT.modelID, 5).y, 0f);
                        uiPA.transform.GetChild(0).GetChild(1).transform.localPosition = pos;

                        if (myDT.skinE > 0)
                        {
                            float pixelsPerUnit = uiPA.transform.GetChild(0).GetChild(1).GetComponent<SpriteRenderer>().sprite.pixelsPerUnit; //每单位像素数
                            Vector3 scale = uiPA.transform.GetChild(0).GetChild(1).transform.localScale;
                            float originWidth = uiPA.transform.GetChild(0).GetChild(1).GetComponent<SpriteRenderer>().sprite.rect.size.x / pixelsPerUnit * Mathf.Abs(scale.x); // 原武器图片先素宽度
                            float originHeight = uiPA.transform.GetChild(0).GetChild(1).GetComponent<SpriteRenderer>().sprite.rect.size.y / pixelsPerUnit * Mathf.Abs(scale.y);
                            Vector3 dec = new Vector3((originWidth * 0.5f - (originWidth) * (1 - DataHub.Instance.GetWeaponPartsOffset(partsToFinalPartsNum).x)), (originHeight * 0.5f - (originHeight) * (1 - DataHub.Instance.GetWeaponPartsOffset(partsToFinalPartsNum).y)), 0f);
                            uiPA.transform.GetChild(0).GetChild(1).GetComponent<Transform>().localPosition -= dec;

                        }
                    }
                }

            }
            // The partsF slot is child 5 at slot position index 6, with no ID remapping.
            if (myDT.partsF > 1)
            {
                int partsF = myDT.partsF;
                if (!uiPA.transform.GetChild(0).GetChild(5).gameObject.activeSelf)
                {
                    uiPA.transform.GetChild(0).GetChild(5).gameObject.SetActive(true);
                }
                uiPA.transform.GetChild(0).GetChild(5).GetComponent<SpriteRenderer>().sprite = ResourcesHub.Instance.imageDic[DataHub.Instance.partsToFinalPartsDic[partsF]];
                if (myDT.skinF > 0)
                {
                    try
                    {
                        uiPA.transform.GetChild(0).GetChild(5).GetComponent<SpriteRenderer>().sprite = ResourcesHub.Instance.imageDic[ToolManager.Instance.GetSkinFront(myDT.skinF)];
                        uiPA.transform.GetChild(0).GetChild(5).GetComponent<SpriteRenderer>().material.SetFloat("_HueShift", ToolManager.Instance.GetSkinBack(myDT.skinF));
                    }
                    catch { }

                }
                else
                {
                    try
                    {
                        uiPA.transform.GetChild(0).GetChild(5).GetComponent<SpriteRenderer>().material.SetFloat("_HueShift", 0);
                    }
                    catch { }
                }

                Vector3 pos = new Vector3(DataHub.Instance.GetWeaponPartsPos(myDT.modelID, 6).x, DataHub.Instance.GetWeaponPartsPos(myDT.modelID, 6).y, 0f);
                uiPA.transform.GetChild(0).GetChild(5).transform.localPosition = pos;

                // This is the same anchor correction as the partsA slot, using the partsF ID.
                if (myDT.skinF > 0)
                {
                    float pixelsPerUnit = uiPA.transform.GetChild(0).GetChild(5).GetComponent<SpriteRenderer>().sprite.pixelsPerUnit; //每单位像素数
                    Vector3 scale = uiPA.transform.GetChild(0).GetChild(5).transform.localScale;
                    float originWidth = uiPA.transform.GetChild(0).GetChild(5).GetComponent<SpriteRenderer>().sprite.rect.size.x / pixelsPerUnit * Mathf.Abs(scale.x); // 原武器图片先素宽度
                    float originHeight = uiPA.transform.GetChild(0).GetChild(5).GetComponent<SpriteRenderer>().sprite.rect.size.y / pixelsPerUnit * Mathf.Abs(scale.y);
                    Vector3 dec = new Vector3((originWidth * 0.5f - (originWidth) * (1 - DataHub.Instance.GetWeaponPartsOffset(partsF).x)), (originHeight * 0.5f - (originHeight) * (1 - DataHub.Instance.GetWeaponPartsOffset(partsF).y)), 0f);
                    uiPA.transform.GetChild(0).GetChild(5).GetComponent<Transform>().localPosition -= dec;

                }
            }
            // The partsG slot is child 4 at slot position index 7 and is the last slot filled.
            // Like partsF, it uses the ID as given.
            if (myDT.partsG > 1)
            {
                int partsG = myDT.partsG;
                if (!uiPA.transform.GetChild(0).GetChild(4).gameObject.activeSelf)
                {
                    uiPA.transform.GetChild(0).GetChild(4).gameObject.SetActive(true);
                }
                uiPA.transform.GetChild(0).GetChild(4).GetComponent<SpriteRenderer>().sprite = ResourcesHub.Instance.imageDic[DataHub.Instance.partsToFinalPartsDic[partsG]];
                if (myDT.skinG > 0)
                {
                    try
                    {
                        uiPA.transform.GetChild(0).GetChild(4).GetComponent<SpriteRenderer>().sprite = ResourcesHub.Instance.imageDic[ToolManager.Instance.GetSkinFront(myDT.skinG)];
                        uiPA.transform.GetChild(0).GetChild(4).GetComponent<SpriteRenderer>().material.SetFloat("_HueShift", ToolManager.Instance.GetSkinBack(myDT.skinG));
                    }
                    catch { }

                }
                else
                {
                    try
                    {
                        uiPA.transform.GetChild(0).GetChild(4).GetComponent<SpriteRenderer>().material.SetFloat("_HueShift", 0);
                    }
                    catch { }
                }

                Vector3 pos = new Vector3(DataHub.Instance.GetWeaponPartsPos(myDT.modelID, 7).x, DataHub.Instance.GetWeaponPartsPos(myDT.modelID, 7).y, 0f);
                uiPA.transform.GetChild(0).GetChild(4).transform.localPosition = pos;

                // This is the same anchor correction as the partsA slot, using the partsG ID. It
                // is the final change to the picture in this call.
                if (myDT.skinG > 0)
                {
                    float pixelsPerUnit = uiPA.transform.GetChild(0).GetChild(4).GetComponent<SpriteRenderer>().sprite.pixelsPerUnit; //每单位像素数
                    Vector3 scale = uiPA.transform.GetChild(0).GetChild(4).transform.localScale;
                    float originWidth = uiPA.transform.GetChild(0).GetChild(4).GetComponent<SpriteRenderer>().sprite.rect.size.x / pixelsPerUnit * Mathf.Abs(scale.x); // 原武器图片先素宽度
                    float originHeight = uiPA.transform.GetChild(0).GetChild(4).GetComponent<SpriteRenderer>().sprite.rect.size.y / pixelsPerUnit * Mathf.Abs(scale.y);
                    Vector3 dec = new Vector3((originWidth * 0.5f - (originWidth) * (1 - DataHub.Instance.GetWeaponPartsOffset(partsG).x)), (originHeight * 0.5f - (originHeight) * (1 - DataHub.Instance.GetWeaponPartsOffset(partsG).y)), 0f);
                    uiPA.transform.GetChild(0).GetChild(4).GetComponent<Transform>().localPosition -= dec;

                }
            }
            //非硬编码 装配配件 end

        }
    }

}
