/*
 * A singleton camera that follows a target while the game is running and zooms with the mouse
 * wheel. When the game is not running, or there is no target, it returns to a fixed local
 * position. RefreshSize raises the zoom as the number of characters grows.
 */
using UnityEngine;

public class MiniCamera : ManagerBase<MiniCamera>
{
    public GameObject tar;
    Camera myCam;
    int tarSize;
    public float followSpeed = 5f;
    /// <summary>
    /// The z of -10 keeps the camera in front of the 2D scene.
    /// </summary>
    Vector3 nonePos = new Vector3(0, 0, -10);
    protected override void Awake()
    {
        base.Awake();
        myCam = transform.GetComponent<Camera>(); 
    }

    // Update is called once per frame
    void Update()
    {
        if(ManagerBase<MiniGameControl>.Instance.isGaming && tar!=null)
        {
            transform.position = tar.transform.position + nonePos;
            // Each wheel tick changes the size by 0.1, kept roughly between 3 and 8.
            if (Input.GetAxis("Mouse ScrollWheel") > 0 && myCam.orthographicSize > 3)
            {
                myCam.orthographicSize -= 0.1f;
            }
            if (Input.GetAxis("Mouse ScrollWheel") < 0 && myCam.orthographicSize < 8)
            {
                myCam.orthographicSize += 0.1f;
            }
        }
        else
        {
            transform.localPosition = nonePos;
        }
    }

    public void RefreshSize()
    {
        // One extra unit per started group of nine characters, e.g. 10 children gives 3 + 2 = 5.
        tarSize = 3 + ToolManager.FloatToInt_ByUp(ManagerBase<MiniGameControl>.Instance.charaList.transform.childCount / 9f);
        // The size is only raised here, never lowered.
        if (myCam.orthographicSize < tarSize)
        {
            myCam.orthographicSize = tarSize;
        }
    }

    public void GetTar(GameObject ta)
    {
        tar = ta;
        // The position is set without the z offset; Update adds it again while the game is
        // running.
        transform.position = ta.transform.position;
    }
    public void ClearTar()
    {
        tar = null;
    }
}
