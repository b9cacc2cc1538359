/*
 * Spawns pooled item objects under this object's third child (index 2), which serves as the
 * container that CheckCount counts and ClearAll empties. PutItemWait hands the item to NPCControl
 * at once, then a coroutine calls PutItem after the delay, so the item drop shows up later than
 * the NPC update.
 */
using System.Collections;
using UnityEngine;


public class RollPoolManager : ManagerBase<RollPoolManager>
{

    protected override void Awake()
{
        base.Awake();
    }

    public void PutItem(int itemID)
    {
        GameObject rollingItem = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabs_rollItem);
        rollingItem.transform.GetComponent<SpriteRenderer>().sprite = ResourcesHub.Instance.imageDic[itemID];
        // Child 0 of the spawned item gets the same sprite as a mark overlay and is shown only
        // when the ID is in markList; a null markList counts as unmarked.
        rollingItem.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = ResourcesHub.Instance.imageDic[itemID];

        if (CurrentDataHub.Instance.markList !=null && CurrentDataHub.Instance.markList.Contains(itemID))
        {
            rollingItem.transform.GetChild(0).gameObject.SetActive(true);
        }
        else
        {
            rollingItem.transform.GetChild(0).gameObject.SetActive(false);
        }

        rollingItem.transform.position = transform.GetChild(2).transform.position;
        rollingItem.transform.SetParent(transform.GetChild(2).transform);
        // Scale is set after parenting, so 0.2 is relative to the container's scale.
        rollingItem.transform.localScale = new Vector3(0.2f,0.2f,0.2f);

        rollingItem.transform.Rotate(0,0,Random.Range(0f, 360f));

        Vector3 trueVec = Vector3.down;

        // A fresh random angle on each call sends each item in a different direction off straight
        // down.
        trueVec = ToolManager.Instance.RotateVec(trueVec, Random.Range(-50f, 50f));

        // Without a Rigidbody2D the item is placed but not launched.
        if (rollingItem.GetComponent<Rigidbody2D>()) 
            rollingItem.GetComponent<Rigidbody2D>().AddForce(trueVec * 500f, ForceMode2D.Impulse);


        AudioManager.Instance.PlayUIAudio(9284);
    }
    IEnumerator PutItemIEnum(int itemID,float wtTim)
    {
        yield return new WaitForSeconds(wtTim);
        PutItem(itemID);
    }
    public void PutItemWait(int itemID,float wtTim)
    {
        NPCControl.Instance.PutItemToExpressBox(itemID);
        StartCoroutine(PutItemIEnum(itemID, wtTim));
    }

    public int CheckCount()
    {
        return transform.GetChild(2).childCount;
    }

    public void ClearAll()
    {
        int itemCount = transform.GetChild(2).childCount;
        for (int i = 0;i<itemCount;i++)
        {
            // Always recycles child 0 and reads the count once first, because recycling is
            // expected to move the object out from under child 2; if it stays parented, the same
            // object is recycled itemCount times.
            ObjectPoolManager.Instance.RecycleGameObject(transform.GetChild(2).GetChild(0).gameObject);
        }
    }


}
