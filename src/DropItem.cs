/*
 * Handles one ground pickup that carries a CurrentItemData. NomarlPush sets it up still and
 * silent. ResetData scatters it instead: a random direction, a slowing roll with spin, a sound
 * chosen by modelID range, and it may drift toward the current character while F9 is held. Player
 * trigger stay and exit keep it in GameManager's touch list. GetItem pushes the item into the bag
 * and recycles the object if that succeeds. Any positive GameManager.blackTime recycles it at
 * once.
 */
using UnityEngine;

public class DropItem : MonoBehaviour
{
    /// <summary>
    /// Replaced by each NomarlPush or ResetData call and handed to the bag by GetItem.
    /// </summary>
    public CurrentItemData myDT;

    private Vector3 dropDir;
    private int dropTime;

    /// <summary>
    /// Only ResetData sets this to true, so items placed by NomarlPush never move toward the
    /// character.
    /// </summary>
    private bool iCanFly;

    private void Awake()
    {
        iCanFly = false;
    }
    private void Update()
    {
        if (ManagerBase<GameManager>.Instance.blackTime > 0)
        {
            Huishou();
        }
    }
    private void FixedUpdate()
    {
        if (dropTime > 0)
        {
            dropTime--;
            Roll();
        }

        if(Input.GetKey(KeyCode.F9) && ManagerBase<CurrentDataHub>.Instance.nowChara != null && iCanFly)
        {
            FlyToChara();
        }
    }

    //空投物资用
    public void NomarlPush(CurrentItemData dt)
    {
        myDT = dt;
        iCanFly = false;
        // A modelID above 1 is used directly as the imageDic key, scaled to 0.7, and the sprite
        // child's own children are hidden. A modelID of 1 or below hides the sprite child
        // altogether.
        if(myDT.modelID > 1)
        {
            if(!transform.GetChild(0).gameObject.activeSelf)
            {
                transform.GetChild(0).gameObject.SetActive(true);
            }
            transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
            transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[myDT.modelID];
            transform.GetChild(0).localScale = new Vector3(0.7f, 0.7f, 0.7f);
            transform.GetChild(0).transform.localPosition = Vector3.zero;
            for (int a = 0; a < transform.GetChild(0).childCount; a++)
            {
                transform.GetChild(0).GetChild(a).gameObject.SetActive(false);
            }
        }
        else
        {
            if(transform.GetChild(0).gameObject.activeSelf)
            {
                transform.GetChild(0).gameObject.SetActive(false);
            }
        }
        // This runs after both branches, so any spin left from an earlier Roll is cleared even
        // when the child is inactive.
        transform.GetChild(0).rotation = new Quaternion(0, 0, 0, 0);
    }

    //动态物品用
    public void ResetData(CurrentItemData dt)
    {
        myDT = dt;
        iCanFly = true;
        if (myDT.modelID > 1)
        {
            if (!transform.GetChild(0).gameObject.activeSelf)
            {
                transform.GetChild(0).gameObject.SetActive(true);
            }
            // Sprite setup is delegated to MyBagControl, which receives the whole object and the
            // item data.
            ManagerBase<MyBagControl>.Instance.PutDataToWeaponImage_Really(this.gameObject, myDT);
        }
        else
        {
            if (transform.GetChild(0).gameObject.activeSelf)
            {
                transform.GetChild(0).gameObject.SetActive(false);
            }
        }
        transform.GetChild(0).rotation = new Quaternion(0, 0, 0, 0);

        // The integer overload of Random.Range gives an angle from 0 to 359 and a roll of 15 to 29
        // fixed steps.
        dropDir = ManagerBase<ToolManager>.Instance.RotateVec(Vector3.up, Random.Range(0, 360));
        dropTime = Random.Range(15, 30);

        // Sound is chosen by modelID. Below 2000 plays 9040, 5000 to 5999 plays 9008, and every
        // other ID plays 9062, including 2000 to 4999 and 6000 and up.
        if (myDT.modelID < 2000)
        {
            ManagerBase<AudioManager>.Instance.PlayGameSound(9040).transform.position = transform.position;
        }
        else
        {
            if(myDT.modelID >= 5000 && myDT.modelID < 6000)
            {
                ManagerBase<AudioManager>.Instance.PlayGameSound(9008).transform.position = transform.position;
            }
            else
            {
                ManagerBase<AudioManager>.Instance.PlayGameSound(9062).transform.position = transform.position;
            }
        }
    }

    //拾取物体
    public void GetItem()
    {
        // If DataPushToBag returns false, the item stays on the ground and system talk text 2 is
        // shown.
        if (ManagerBase<CurrentDataHub>.Instance.DataPushToBag(ManagerBase<CurrentDataHub>.Instance.myBag, myDT))
        {
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9008);

            // These side effects happen only after a successful pickup. ID 4396 adds record 37,
            // and IDs 4717 to 4731 inclusive show talk 111.
            if(myDT.modelID == 4396)
            {
                ManagerBase<DataHub>.Instance.GetRecord(37, 1);
            }

            if(myDT.modelID >= 4717 && myDT.modelID <= 4731)
            {
                ManagerBase<TalkMessageControl>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(111), 111);
            }

            Huishou();
        }
        else
        {
            ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(2));
        }
    }
    //角色碰触用
    private void OnTriggerStay2D(Collider2D collision)
    {
        // Stay fires on each physics step, and the CheckTouchObs guard keeps a single entry per
        // item. It also re-adds the item if something else removed it while the player was still
        // inside.
        if (collision.tag == "Player" && !ManagerBase<GameManager>.Instance.CheckTouchObs(this.gameObject))
        {
            ManagerBase<GameManager>.Instance.AddTouch(this.gameObject);
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.tag == "Player" && ManagerBase<GameManager>.Instance.CheckTouchObs(this.gameObject))
        {
            ManagerBase<GameManager>.Instance.RemoveTouch(this.gameObject);
        }

    }
    //掉落方向
    private void Roll()
    {
        // The speed shrinks with the remaining steps. With 20 steps left after the decrement, the
        // move is dropDir times deltaTime times 2, falling to 0 on the last step. The spin is
        // dropTime degrees per step.
        this.transform.position += this.transform.TransformVector(dropDir) * Time.deltaTime * (dropTime * 0.01f) * 10;
        this.transform.GetChild(0).Rotate(0, 0, dropTime);
    }

    private void FlyToChara()
    {
        // Moves at 5 units per second toward the character, and is not limited by the ground roll.
        this.transform.position = Vector3.MoveTowards(this.transform.position, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position, Time.deltaTime * 2f * 2.5f);
    }

    private void Huishou()
    {
        ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(this.gameObject);
    }
}
