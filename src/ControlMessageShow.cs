/*
 * Toggles a help panel with F1 and fills its labels with system texts each time it opens, while a
 * title label is re-read from TextManager every physics step. Awake takes its references by child
 * position, so the children must keep their order: child 0 is the title, child 1 is shown and
 * hidden together with the panel, and child 2 is the panel itself. Show writes into the panel's
 * children by index, so the panel's children must also stay in step with the text IDs.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlMessageShow : ManagerBase<ControlMessageShow> {
    Text title_TXT;
    GameObject control;

    protected override void Awake() {
        base.Awake();

        title_TXT = transform.GetChild(0).GetComponent<Text>();
        control = transform.GetChild(2).gameObject;
    }

    void Update() {
        // Child 1 is set from the panel's new state after the flip, so the two stay in sync even
        // if they started out of step.
        if(Input.GetKeyDown(KeyCode.F1)) {
            control.SetActive(!control.activeSelf);
            transform.GetChild(1).gameObject.SetActive(control.activeSelf);
            // Texts are written only when the panel opens, so they show whatever TextManager
            // returns at that moment and stay fixed while it is open.
            if(control.activeSelf == true) {
                Show();
            }
        }
    }

    void FixedUpdate() {
        // Assigned on every fixed step rather than once in Awake, so the title follows later
        // changes in TextManager output without an explicit refresh.
        title_TXT.text = TextManager.Instance.GetTextBySystem(188);
    }

    /// <summary>
    /// Needs at least 22 children, each with a Text. Children 0–19 take IDs 167–186 in order, then
    /// 20 and 21 take 190 and 194. A missing child or Text stops the assignments at that point.
    /// </summary>
    void Show() {
        control.transform.GetChild(0).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(167);
        control.transform.GetChild(1).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(168);
        control.transform.GetChild(2).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(169);
        control.transform.GetChild(3).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(170);
        control.transform.GetChild(4).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(171);
        control.transform.GetChild(5).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(172);
        control.transform.GetChild(6).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(173);
        control.transform.GetChild(7).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(174);
        control.transform.GetChild(8).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(175);
        control.transform.GetChild(9).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(176);
        control.transform.GetChild(10).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(177);
        control.transform.GetChild(11).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(178);
        control.transform.GetChild(12).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(179);
        control.transform.GetChild(13).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(180);
        control.transform.GetChild(14).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(181);
        control.transform.GetChild(15).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(182);
        control.transform.GetChild(16).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(183);
        control.transform.GetChild(17).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(184);
        control.transform.GetChild(18).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(185);
        control.transform.GetChild(19).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(186);
        control.transform.GetChild(20).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(190);
        control.transform.GetChild(21).GetComponent<Text>().text = TextManager.Instance.GetTextBySystem(194);
    }
}
