/*
 * Runs one deployed drone whose behavior is chosen by myID. For ids other than 3160, the player
 * steers it while CurrentDataHub.isUAVControl is on. Mouse clicks use its payload, and its energy
 * drains once per step. When energy runs out or it is recalled, it turns back into a dropped item.
 * Id 3160 is never steered: it speeds up on its own, sends out UAVSearch probes that report an
 * enemy through GetTarget, homes in on it and explodes on contact. Update reads input into flags
 * and FixedUpdate applies movement, timers and energy.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Tilemaps;

//无人机控制器
public class UAVControl : MonoBehaviour
{
    /// <summary>
    /// 3158 blows out FX and marks the map, 3159 explodes on a double click, 3160 homes in
    /// automatically; ResetData sets speedMax only for 3157 to 3160.
    /// </summary>
    public int myID;//无人机编号
    private bool isActivate;//已激活判定
    private GameObject uavObj;//无人机UAV
    private GameObject target;//对目标
    private int searchCountDown;//对目标搜索倒计时
    /// <summary>
    /// Written in Update and read in FixedUpdate, both to decide whether to accelerate and to slow
    /// down diagonal movement.
    /// </summary>
    private bool pushW;
    private bool pushS;
    private bool pushA;
    private bool pushD;
    /// <summary>
    /// Set once the payload has fired. It blocks further left-click actions, and for 3158 it
    /// doubles the energy drain.
    /// </summary>
    private bool isOver;
    /// <summary>
    /// Counted in FixedUpdate steps. The first click opens a 25-step window, and a second click
    /// inside that window fires Boom.
    /// </summary>
    private int doubleClick;//快速连点武器
    public int energy;//能量值
    public float speed;//当前速度     
    public float speedMax;//最大速度

    private void Awake()
    {
        uavObj = transform.GetChild(0).gameObject;
    }

    // Update is called once per frame
    void Update()
    {
        //监听方向键
        if (myID != 3160 && ManagerBase<CurrentDataHub>.Instance.isUAVControl)
        {
            #region WSAD移动
            // While control is off these flags keep their last values, but FixedUpdate only reads
            // them inside its controlled branch.
            if (Input.GetKey(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("UP")) || Input.GetKey(KeyCode.UpArrow))
            {
                pushW = true;
            }
            else
            {
                pushW = false;
            }
            if (Input.GetKey(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("DOWN")) || Input.GetKey(KeyCode.DownArrow))
            {
                pushS = true;
            }
            else
            {
                pushS = false;
            }
            if (Input.GetKey(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("LEFT")) || Input.GetKey(KeyCode.LeftArrow))
            {
                pushA = true;
            }
            else
            {
                pushA = false;
            }
            if (Input.GetKey(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("RIGHT")) || Input.GetKey(KeyCode.RightArrow))
            {
                pushD = true;
            }
            else
            {
                pushD = false;
            }
            #endregion
        }

        //对应ID动作
        if (myID != 3160 && Input.GetKeyDown(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("CREC")) && ManagerBase<CurrentDataHub>.Instance.isUAVControl)
        {
            Huishou();
        }
        if (Input.GetMouseButtonDown(0))
        {
            if (myID == 3158 && ManagerBase<CurrentDataHub>.Instance.isUAVControl && isOver == false)
            {
                Blowing();
            }
            if (myID == 3159 && ManagerBase<CurrentDataHub>.Instance.isUAVControl && isOver == false)
            {
                // Example: a click at step 0 sets 25; another click before it counts down to 0
                // triggers Boom. A click after the window closes just opens a new window.
                if (doubleClick <= 0)
                {
                    doubleClick = 25;
                }
                else
                {
                    Boom();
                }
            }
        }

        // Right click with 3158 toggles a map mark. It places one at the drone when signPos is
        // zero, and otherwise clears the existing mark.
        if (Input.GetMouseButtonDown(1) && myID == 3158 && ManagerBase<CurrentDataHub>.Instance.isUAVControl)
        {
            if (ManagerBase<TerrainManager>.Instance.signPos == Vector3.zero)
            {
                ManagerBase<MiniMapNew>.Instance.SignPos(transform.position);
            }
            else
            {
                ManagerBase<MiniMapNew>.Instance.ClearSignPos();
            }
        }
    }

    private void FixedUpdate()
    {
        //能量消耗
        if (energy > 0 && myID != 3160)
        {
            // One energy per step, so 3160 never drains this way.
            energy--;
        }
        if (myID == 3158 && isOver == true)
        {
            // After Blowing, 3158 loses two per step in total, so 300 remaining energy lasts 150
            // steps.
            energy--;
        }

        if (energy <= 0)
        {
            // Called on every step while energy is at or below 0; for 3160 it does nothing.
            EneOver();
        }

        if (doubleClick > 0)
        {
            doubleClick--;
        }

        //激活动画
        if (isActivate == false)
        {
            // Rise animation: the child lifts 0.1 per step from 0 to 1.2, taking about twelve
            // steps.
            if (uavObj.transform.localPosition.y < 1.2f)
            {
                uavObj.transform.localPosition += new Vector3(0, 0.1f, 0);
            }
            else
            {
                isActivate = true;
            }
        }

        //诱雷车位移
        if (myID == 3160 && ManagerBase<TerrainManager>.Instance.GetCombatState() == false)
        {
            // The homing drone is removed as soon as combat ends, whether or not it has a target.
            Break();
        }

        if (ManagerBase<CurrentDataHub>.Instance.isUAVControl && myID != 3160)
        {
            // Move runs once per held key, so two keys move the drone on both axes and opposite
            // keys cancel out.
            if (Input.GetKey(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("LEFT")) || Input.GetKey(KeyCode.LeftArrow))
            {
                Move(1);
            }

            if (Input.GetKey(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("RIGHT")) || Input.GetKey(KeyCode.RightArrow))
            {
                Move(2);
            }

            if (Input.GetKey(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("UP")) || Input.GetKey(KeyCode.UpArrow))
            {
                Move(3);
            }

            if (Input.GetKey(ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("DOWN")) || Input.GetKey(KeyCode.DownArrow))
            {
                Move(4);
            }

            if (pushA || pushD || pushW || pushS)
            {
                if (speed < speedMax && myID != 3160)
                {
                    // Acceleration is 0.05 per step plus 0.01 per level of skill 80120, so level 2
                    // gives 0.07. The check comes before the add, so speed can pass speedMax by
                    // one increment.
                    speed += 0.05f;
                    if (ManagerBase<CurrentDataHub>.Instance.CheckSkill(80120) > 0)
                    {
                        speed += 0.01f * ManagerBase<CurrentDataHub>.Instance.CheckSkill(80120);
                    }
                }
            }
            else
            {
                if (speed > 0 && myID != 3160)
                {
                    // Slows by 0.3 per step, clamped at 0; from 3.5 it stops in 12 steps.
                    speed -= 0.3f;

                    if (speed < 0)
                    {
                        speed = 0;
                    }
                }
            }
        }
        else
        {
            if (myID != 3160)
            {
                // Losing control stops a steered drone at once.
                speed = 0;
            }
        }

        if (myID == 3160)
        {
            if (speed < 2)
            {
                // 3160 speeds up by 0.05 per step until it reaches at least 2, which takes about
                // 40 steps from rest.
                speed += 0.05f;
            }
        }

        if (searchCountDown > 0)
        {
            searchCountDown--;
        }

        if (myID == 3160)
        {
            // First drop a dead or inactive target. Then start a search only if none is running,
            // then move.
            CheckTarget();
            if (target == null && searchCountDown <= 0)
            {
                FindTarget();
            }
            AutoMove();
        }

        // Keeps the drone's own sound in step with the game-volume setting every step.
        transform.GetComponent<AudioSource>().volume = ManagerBase<GameManager>.Instance.volume_Audio;
    }

    //人物移动化
    private void Move(int direction)
    {
        // Direction codes: 1 left, 2 right, 3 up, 4 down.
        switch (direction)
        {
            case 1:
                HorizontalMove(0);
                break;
            case 2:
                HorizontalMove(1);
                break;
            case 3:
                VerticalMove(0);
                break;
            case 4:
                VerticalMove(1);
                break;
            default:
                ManagerBase<DebugController>.Instance.WriteDebugContent(1, "Error: CharaMoveControlError by CharacterController.Move");
                break;
        }
    }

    private void HorizontalMove(int leftOrRight)
    {

        switch (leftOrRight)//0左 1右
        {
            case 0:
                // With a perpendicular key held, each axis moves at 2 times speed instead of 3. At
                // speed 1 that is 3 units per second straight, but about 2.83 combined on a
                // diagonal.
                if (pushW || pushS)
                {
                    float x;
                    x = 1;
                    transform.position -= Vector3.right * speed * x * 2 * Time.deltaTime;
                }
                else
                {
                    float x;
                    x = 1;
                    transform.position -= Vector3.right * speed * x * 3 * Time.deltaTime;
                }
                break;
            case 1:
                if (pushW || pushS)
                {
                    float x;
                    x = 1;
                    transform.position += Vector3.right * speed * x * 2 * Time.deltaTime;
                }
                else
                {
                    float x;
                    x = 1;
                    transform.position += Vector3.right * speed * x * 3 * Time.deltaTime;
                }
                break;
        }
    }

    private void VerticalMove(int upOrDown)
    {
        switch (upOrDown)//0上 1下
        {
            case 0:
                // Same diagonal rule as HorizontalMove, with A or D as the perpendicular keys.
                if (pushA || pushD)
                {
                    float x;
                    x = 1;
                    transform.position += Vector3.up * speed * x * 2 * Time.deltaTime;
                }
                else
                {
                    float x;
                    x = 1;
                    transform.position += Vector3.up * speed * x * 3 * Time.deltaTime;
                }
                break;
            case 1:
                if (pushA || pushD)
                {
                    float x;
                    x = 1;
                    transform.position -= Vector3.up * speed * x * 2 * Time.deltaTime;
                }
                else
                {
                    float x;
                    x = 1;
                    transform.position -= Vector3.up * speed * x * 3 * Time.deltaTime;
                }
                break;
        }
    }

    private void CheckTarget()
    {
        if (target != null)
        {
            // Only objects that have CharaState are checked for being alive; any target is checked
            // for being active.
            if (target.GetComponent<CharaState>())
            {
                if (target.GetComponent<CharaState>().IsAlive() == false)
                {
                    target = null;
                }
            }
            if (target != null)
            {
                if (target.gameObject.activeSelf == false)
                {
                    target = null;
                }
            }
            // Searches again at once, ignoring the cooldown. FindTarget then resets the cooldown
            // to 100, so FixedUpdate does not start a second probe on the same step.
            if (target == null)
            {
                FindTarget();
            }
        }
    }

    //寻找最近的
    private void FindTarget()
    {
        // The 100-step cooldown limits the FixedUpdate path to one probe per 100 steps. The probe
        // grows from the drone's position and reports back through GetTarget.
        searchCountDown = 100;
        GameObject newSearch = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_uavSearch);
        newSearch.transform.position = transform.position;
        newSearch.transform.GetComponent<UAVSearch>().ResetData(gameObject);
    }

    /// <summary>
    /// Called by UAVSearch when its probe touches a suitable enemy.
    /// </summary>
    public void GetTarget(GameObject obj)
    {
        target = obj;
    }

    private void AutoMove()
    {
        if (target != null)
        {
            // Moves at speed times 2.5 units per second. Distance is measured in 2D, so a
            // difference in z does not prevent the explosion.
            transform.position = Vector3.MoveTowards(transform.position, target.transform.position, Time.deltaTime * speed * 2.5f);
            if (isOver == false && Vector2.Distance((Vector2)transform.position, (Vector2)target.transform.position) < 0.1f)
            {
                BeeBoom();
            }
        }
    }

    /// <summary>
    /// Resets a pooled drone for reuse, so myID must already be set. Energy comes from the item's
    /// durability, and an id not listed keeps its previous speedMax.
    /// </summary>
    public void ResetData(CurrentItemData dt)
    {
        uavObj.transform.localPosition = Vector3.zero;
        isActivate = false;

        ManagerBase<AudioManager>.Instance.PlayGameSound(9290).transform.position = transform.position;//无人机启动
        pushW = false;
        pushS = false;
        pushA = false;
        pushD = false;
        isOver = false;
        speed = 0;
        target = null;

        switch (myID)
        {
            case 3157:
                speedMax = 1.5f;
                break;
            case 3158:
                speedMax = 3.5f;
                break;
            case 3159:
                speedMax = 1.5f;
                break;
            case 3160:
                speedMax = 2.5f;
                break;
        }

        energy = dt.nowDurability;
    }

    //触发激活
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Touching a building mask wakes its group through SummonTouch; 3160 never does this.
        if (collision.tag == "BuildingMask" && myID != 3160)
        {
            if (collision.transform.parent.GetComponent<BuildingGroupControl>())
            {
                collision.transform.parent.GetComponent<BuildingGroupControl>().SummonTouch();
            }
        }
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.tag == "BuildingMask" && myID != 3160 && collision.gameObject.transform.GetComponent<Tilemap>().color.a > 0.0f)
        {
            // Lowers the tilemap alpha by 0.6 per step while it is above 0, so a fully opaque mask
            // is hidden after two steps.
            collision.gameObject.transform.GetComponent<Tilemap>().color -= new Color(0, 0, 0, 0.6f);
        }
    }

    private void Blowing()
    {
        // The drone stays alive after Blowing, still steerable and now draining double energy.
        isOver = true;
        GameObject newFX = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabsDic_FX[8094]);
        newFX.transform.GetComponent<FXControl>().ResetData(gameObject, 0, 0, 0, 0, 0, 99999, false, transform.position, Vector3.up, 0);
        ManagerBase<AudioManager>.Instance.PlayGameSound(9290).transform.position = transform.position;//无人机启动
    }

    private void Boom()
    {
        isOver = true;
        // Uses larger parameters than BeeBoom (300 against 200, 150 against 60). Break then
        // removes the drone without dropping an item.
        ManagerBase<FXManager>.Instance.CreateNewFX(8017, null, 0, 300, 0, 0, myID, 1, false, transform.position, Vector3.up, 0);
        ManagerBase<FXManager>.Instance.CreateNewFX(8015, null, 0, 0, 0, 0, myID, 0.57f, false, transform.position, Vector3.up, 0);
        ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).GetComponent<SoundArea>().BeStart(0, gameObject, 150, transform.position);
        // Unity's integer Random.Range excludes its maximum, so only 9064 or 9065 is played.
        ManagerBase<AudioManager>.Instance.PlayGameSound(UnityEngine.Random.Range(9064, 9066)).transform.position = transform.position;//随机采矿
        Break();
        doubleClick = 0;
    }

    private void BeeBoom()
    {
        isOver = true;
        ManagerBase<FXManager>.Instance.CreateNewFX(8016, null, 0, 200, 0, 0, myID, 1, false, transform.position, Vector3.up, 0);
        ManagerBase<FXManager>.Instance.CreateNewFX(8014, null, 0, 0, 0, 0, myID, 0.57f, false, transform.position, Vector3.up, 0);
        ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).GetComponent<SoundArea>().BeStart(0, gameObject, 60, transform.position);
        ManagerBase<AudioManager>.Instance.PlayGameSound(UnityEngine.Random.Range(9064, 9066)).transform.position = transform.position;//随机采矿
        Break();
    }

    /// <summary>
    /// Energy is zero or less when this runs from FixedUpdate, and that value is written into the
    /// dropped item's durability.
    /// </summary>
    public void EneOver()
    {
        if (myID != 3160)
        {
            ManagerBase<CurrentDataHub>.Instance.ClearUAV();
            if (ManagerBase<CurrentDataHub>.Instance.isUAVControl)
            {
                ManagerBase<CurrentDataHub>.Instance.SwitchUAVControl(false);
            }
            ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(23));
            CurrentItemData newIt = ManagerBase<CurrentDataHub>.Instance.CreateNewItem(myID, 1);
            newIt.nowDurability = energy;
            GameObject newItem = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
            newItem.GetComponent<DropItem>().ResetData(newIt);
            newItem.transform.position = transform.position;
            ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(gameObject);
        }
    }

    /// <summary>
    /// Recall: gives back the drone as a dropped item that keeps its remaining energy, with message
    /// 24 instead of 23.
    /// </summary>
    public void Huishou()
    {
        if (myID != 3160)
        {
            if (ManagerBase<CurrentDataHub>.Instance.isUAVControl)
            {
                ManagerBase<CurrentDataHub>.Instance.SwitchUAVControl(false);
            }
            ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(24));
            ManagerBase<CurrentDataHub>.Instance.ClearUAV();
            CurrentItemData newIt = ManagerBase<CurrentDataHub>.Instance.CreateNewItem(myID, 1);
            newIt.nowDurability = energy;
            GameObject newItem = ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_DropItem);
            newItem.GetComponent<DropItem>().ResetData(newIt);
            newItem.transform.position = transform.position;
            ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(gameObject);
        }
    }

    /// <summary>
    /// Ends the drone without dropping an item. For 3160 it only recycles, without a message or a
    /// change to control.
    /// </summary>
    public void Break()
    {
        if (myID != 3160)
        {
            if (ManagerBase<CurrentDataHub>.Instance.isUAVControl)
            {
                ManagerBase<CurrentDataHub>.Instance.SwitchUAVControl(false);
            }
            ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(25));
            ManagerBase<CurrentDataHub>.Instance.ClearUAV();
        }
        ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(gameObject);
    }
}
