/*
 * Shows a mouse-following Light2D, taken from the first child, while the right mouse button is
 * held. On the frame the button goes down, the light's strength and reach are set from the current
 * totalScopeID. Update reads the input, and FixedUpdate enables the light and moves it to
 * GameManager's mousePos.
 */
using UnityEngine;
using UnityEngine.Rendering.Universal;

public class MouseNightVision : MonoBehaviour
{
    Light2D nightVision;
    bool isOpen = false;
    private void Awake()
    {
        nightVision = transform.GetChild(0).GetComponent<Light2D>();
    }
    void Update()
    {
        // isOpen simply mirrors the held button each frame.
        if (Input.GetMouseButton(1))
        {
            isOpen = true;
        }
        else
        {
            isOpen = false;
        }

        if (Input.GetMouseButtonDown(1))
        {
            // The light's settings change only on the press frame, so switching scope while the
            // button is held has no effect until the next press.
            switch (ManagerBase<CurrentDataHub>.Instance.totalScopeID)
            {
                case 2271:
                case 2272:
                case 2273:
                case 2274:
                    nightVision.intensity = 0.6f;
                    nightVision.pointLightOuterRadius = 3;
                    break;
                case 2269:
                case 2270:
                    nightVision.intensity = 0.4f;
                    nightVision.pointLightOuterRadius = 4;
                    break;
                case 2267:
                case 2268:
                    nightVision.intensity = 0.6f;
                    nightVision.pointLightOuterRadius = 6;
                    break;
                // Scope IDs not listed here set intensity and radius to 0. The light is still
                // enabled while the button is held, but it gives no light.
                default:
                    nightVision.intensity = 0;
                    nightVision.pointLightOuterRadius = 0;
                    break;
            }
        }

    }

    void FixedUpdate()
    {
        if (isOpen)
        {
            if (!nightVision.enabled)
            {
                nightVision.enabled = true;
            }
            // The light moves only at the physics rate.
            transform.GetChild(0).transform.position = ManagerBase<GameManager>.Instance.mousePos;
        }
        else
        {
            if (nightVision.enabled)
            {
                nightVision.enabled = false;
            }
        }
    }

    /// <summary>
    /// If the button is still held, the next Update sets isOpen back to true, but the light stays
    /// at zero until the button is pressed again.
    /// </summary>
    public void CloseAll()
    {
        nightVision.intensity = 0;
        nightVision.pointLightOuterRadius = 0;
        isOpen = false;
    }
}
