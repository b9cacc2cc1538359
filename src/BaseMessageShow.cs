/*
 * Shows a text popup from TextManager that follows the mouse over the UI canvas. BeOpened sets the
 * text and shows child 0, BeClosed hides it, and Update moves the object each frame and closes it
 * on Escape or a mouse click.
 */
using UnityEngine;
using UnityEngine.UI;
using Steamworks;

public class BaseMessageShow : ManagerBase<BaseMessageShow>
{

    int myID;
    Text content_TXT;
    protected override void Awake()
    {
        base.Awake();
        // The text sits three levels down, inside the child 0 that BeOpened and BeClosed toggle.
        content_TXT = transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>();
    }
    // Start is called before the first frame update
    void Start()
    {
        // Starts hidden until BeOpened is called.
        BeClosed();
    }

    // Update is called once per frame
    void Update()
    {
        Vector2 nowStart = GameManager.Instance.CanvasUI.GetComponent<RectTransform>().anchoredPosition;
        // Mouse offset from the canvas's anchoredPosition, in screen pixels.
        Vector3 jianqu= Input.mousePosition - new Vector3(nowStart.x, nowStart.y, 0);
        // Pixel to canvas unit ratio; with a 1920-wide canvas on a 960-pixel-wide screen beiLvX is
        // 2, so a 100-pixel offset places the box 200 units across.
        float beiLvX = GameManager.Instance.CanvasUI.GetComponent<RectTransform>().sizeDelta.x / Screen.width;
        float beiLvY = GameManager.Instance.CanvasUI.GetComponent<RectTransform>().sizeDelta.y / Screen.height;
        float Lettx = jianqu.x * beiLvX;
        float Letty = jianqu.y * beiLvY;
        // The pivot picks which corner is pinned to the mouse: left of the origin the box grows to
        // the right, below it the box grows upward, so it always extends toward the origin.
        if (jianqu.x < 0)
        {
            if (jianqu.y < 0)
            {
                transform.GetComponent<RectTransform>().pivot = new Vector2(0, 0);
            }
            else
            {
                transform.GetComponent<RectTransform>().pivot = new Vector2(0, 1);
            }
        }
        else
        {
            if (jianqu.y < 0)
            {
                transform.GetComponent<RectTransform>().pivot = new Vector2(1, 0);
            }
            else
            {
                transform.GetComponent<RectTransform>().pivot = new Vector2(1, 1);
            }
        }
        transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(Lettx, Letty);
        // The left button closes while held, Escape on release.
        if (Input.GetKeyUp(KeyCode.Escape) || Input.GetMouseButton(0))
        {
            BeClosed();
        }
        // The right button closes only when not in battle.
        if (!GameManager.Instance.IsBattle())
        {
            if (Input.GetMouseButton(1))
            {
                BeClosed();
            }
        }
    }
    public void BeOpened(int textID)
    {
        // myID is stored even when it is 0.
        myID = textID;
        transform.GetChild(0).gameObject.SetActive(true);
        // Id 0 is no message, as in EXMessageShow: the box keeps its text.
        if (myID != 0)
        {
            content_TXT.text = TextManager.Instance.GetTextBySystem(myID);
        }
    }
    public void BeClosed()
    {
        transform.GetChild(0).gameObject.SetActive(false);
    }
}
