/*
 * Resizes a dialog box RectTransform to fit its Text. The box height becomes the text's
 * preferredHeight plus padding above and below, and the text rect is then sized to the padded
 * inner width. This runs once in Start and again each time UpdateText is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScaleTest : MonoBehaviour
{
    private Text myTXT;
    
    [SerializeField] private RectTransform textRectTransform;
    [SerializeField] private RectTransform dialogBoxRectTransform;
    /// <summary>
    /// Applied on each side: a preferredHeight of 40 with padding 10 gives a box height of 60 and a
    /// text width equal to the box width minus 20.
    /// </summary>
    [SerializeField] private float padding = 10f;

    void Start()
    {
        AdjustDialogBoxHeight();
    }

    public void UpdateText()
    {
        AdjustDialogBoxHeight();
    }
    /// <summary>
    /// The height is measured before the text width is narrowed, so it is computed at whatever
    /// width the text rect had when the call started.
    /// </summary>
    private void AdjustDialogBoxHeight()
    {
        // 计算文本的preferredHeight
        float textHeight = CalculateTextPreferredHeight(textRectTransform);

        // 根据上下边距计算对话框的高度
        float dialogBoxHeight = textHeight + padding * 2;

        // 更新对话框的高度
        Vector2 dialogBoxSizeDelta = dialogBoxRectTransform.sizeDelta;
        Vector2 newSizeDelta = new Vector2(dialogBoxSizeDelta.x, dialogBoxHeight);
        dialogBoxRectTransform.sizeDelta = newSizeDelta;

        // 将文本大小更新为内边距区域大小
        textRectTransform.sizeDelta = new Vector2(dialogBoxRectTransform.rect.width - padding * 2, textHeight);
    }

    private float CalculateTextPreferredHeight(RectTransform rectTransform)
    {
        // 使用Text组件的preferredHeight属性
        Text textComponent = rectTransform.GetComponent<Text>();
        // Needs a Text component on textRectTransform; its preferredHeight depends on the font,
        // the content and the current width.
        return textComponent.preferredHeight;
    }
}
