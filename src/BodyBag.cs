/*
 * Shows one bag image on this object's SpriteRenderer and hides the first four sprite overlays it
 * shares a grandparent with. OpenBag is the only entry point. An ID of zero or below turns this
 * renderer off. A positive ID turns it on and picks a sprite from ResourcesHub.imageDic through a
 * fixed case table.
 */
using UnityEngine;
using UnityEngine.UI;

public class BodyBag : MonoBehaviour
{
    private void Awake()
    {
       
    }

    //打开背包id表 60018/60021/60026/60029/600361-600363/60033/60038/600401-600405/60045/60046/600461-600465
    public void OpenBag(int bagBodyID)
    {
        // Children 4 to 7 of the grandparent are hidden on every call, even when the ID is zero or
        // negative. That hierarchy needs at least eight children, or GetChild throws before
        // anything else runs.
        transform.parent.parent.GetChild(4).GetComponent<SpriteRenderer>().enabled = false; //武器图
        transform.parent.parent.GetChild(5).GetComponent<SpriteRenderer>().enabled = false; //血
        transform.parent.parent.GetChild(6).GetComponent<SpriteRenderer>().enabled = false; //地图
        transform.parent.parent.GetChild(7).GetComponent<SpriteRenderer>().enabled = false; //笔记

        // When the ID is zero or negative, the switch is skipped. The renderer keeps its last
        // sprite, which shows again the next time a positive ID enables it.
        if (bagBodyID <= 0)
        {
            transform.GetComponent<SpriteRenderer>().enabled = false;
            return;
        }
        else
        {
            transform.GetComponent<SpriteRenderer>().enabled = true;
        }

        // Several IDs share one image, and the image keys do not follow ID order. For example,
        // 60021 and 60033 both use key 52, 60038 uses key 53, and 60046 and 600461 to 600465 all
        // use key 65.
        switch (bagBodyID)
        {
            case 60018:
                transform.GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[51];
                break;
            case 60021:
            case 60033:
                transform.GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[52];
                break;
            case 60026:
                transform.GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[54];
                break;
            case 60029:
                transform.GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[55];
                break;
            case 600361:
                transform.GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[56];
                break;
            case 600362:
                transform.GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[57];
                break;
            case 600363:
                transform.GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[58];
                break;
            case 60038:
                transform.GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[53];
                break;
            case 600401:
                transform.GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[59];
                break;
            case 600402:
                transform.GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[60];
                break;
            case 600403:
                transform.GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[61];
                break;
            case 600404:
                transform.GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[62];
                break;
            case 600405:
                transform.GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[63];
                break;
            case 60045:
                transform.GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[64];
                break;
            case 60046:
            case 600461:
            case 600462:
            case 600463:
            case 600464:
            case 600465:
                transform.GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[65];
                break;
            // A positive ID that is not in the table leaves the renderer enabled with whatever
            // sprite it already had.
            default:
                break;
        }
    }
}
