/*
 * Flashes a CanvasGroup to full opacity on BeOpened, then fades it by 0.02 alpha per physics step,
 * about 50 steps.
 */
using UnityEngine;
using UnityEngine.UI;

public class BeAttackHint : ManagerBase<BeAttackHint> {
    CanvasGroup myImg;

    protected override void Awake() {
        base.Awake();

        myImg = transform.GetComponent<CanvasGroup>();
    }

    void FixedUpdate() {
        if(myImg.alpha > 0) {
            myImg.alpha -= 0.02f;
        }
    }

    public void BeOpened() {
        myImg.alpha = 1;
    }
}
