/*
 * Sets the shared isTouchWall flag by casting short 2D rays from just above the character and
 * checking whether the first collider hit is tagged "Building". CheckTouch picks ray angles from
 * the pushA, pushD, pushW and pushS flags, while CheckTouchEnemey casts one ray toward closeTgt.
 * Both methods overwrite the same flag, so whichever runs last decides its value.
 */
using UnityEngine;

public partial class CharaControl : MonoBehaviour
{
    /// <summary>
    /// Any ray that hits sets the flag, and none clears it again. Example: with pushA and pushW
    /// set, three rays are cast, at 90, 0 and 45, and a Building hit on any one makes isTouchWall
    /// true.
    /// </summary>
    public void CheckTouch()
    {
        // Cleared first so that the flag reflects only this call's rays. With no flag set, no ray
        // is cast and the result is false.
        isTouchWall = false;

        if (pushA)
        {
            // Each ray starts 0.3 units above the position, reaches 0.5 units and sees only the
            // "Wall" and "Obs" layers.
            RaycastHit2D hit = Physics2D.Raycast((Vector2)(transform.position + new Vector3(0, 0.3f, 0)),
                (Vector2)ManagerBase<ToolManager>.Instance.RotateVec(Vector3.up, 90)
                , 0.5f, LayerMask.GetMask("Wall", "Obs"));
            if (hit)
            {
                // Raycast reports only the nearest collider, so a collider without the "Building"
                // tag in front hides a Building behind it.
                if (hit.transform.CompareTag("Building"))
                {
                    isTouchWall = true;
                }
            }
        }
        if (pushD)
        {
            RaycastHit2D hit = Physics2D.Raycast((Vector2)(transform.position + new Vector3(0, 0.3f, 0)),
                (Vector2)ManagerBase<ToolManager>.Instance.RotateVec(Vector3.up, 270)
                , 0.5f, LayerMask.GetMask("Wall", "Obs"));
            if (hit)
            {
                if (hit.transform.CompareTag("Building"))
                {
                    isTouchWall = true;
                }
            }
        }
        if (pushW)
        {
            RaycastHit2D hit = Physics2D.Raycast((Vector2)(transform.position + new Vector3(0, 0.3f, 0)),
                (Vector2)ManagerBase<ToolManager>.Instance.RotateVec(Vector3.up, 0)
                , 0.5f, LayerMask.GetMask("Wall", "Obs"));
            if (hit)
            {
                if (hit.transform.CompareTag("Building"))
                {
                    isTouchWall = true;
                }
            }
        }
        if (pushS)
        {
            RaycastHit2D hit = Physics2D.Raycast((Vector2)(transform.position + new Vector3(0, 0.3f, 0)),
                (Vector2)ManagerBase<ToolManager>.Instance.RotateVec(Vector3.up, 180)
                , 0.5f, LayerMask.GetMask("Wall", "Obs"));
            if (hit)
            {
                if (hit.transform.CompareTag("Building"))
                {
                    isTouchWall = true;
                }
            }
        }
        // Diagonal rays are added only when both flags are set, on top of the two straight rays
        // already cast.
        if (pushA && pushW)
        {
            RaycastHit2D hit = Physics2D.Raycast((Vector2)(transform.position + new Vector3(0, 0.3f, 0)),
                (Vector2)ManagerBase<ToolManager>.Instance.RotateVec(Vector3.up, 45)
                , 0.5f, LayerMask.GetMask("Wall", "Obs"));
            if (hit)
            {
                if (hit.transform.CompareTag("Building"))
                {
                    isTouchWall = true;
                }
            }
        }
        if (pushA && pushS)
        {
            RaycastHit2D hit = Physics2D.Raycast((Vector2)(transform.position + new Vector3(0, 0.3f, 0)),
                (Vector2)ManagerBase<ToolManager>.Instance.RotateVec(Vector3.up, 135)
                , 0.5f, LayerMask.GetMask("Wall", "Obs"));
            if (hit)
            {
                if (hit.transform.CompareTag("Building"))
                {
                    isTouchWall = true;
                }
            }
        }
        if (pushD && pushW)
        {
            RaycastHit2D hit = Physics2D.Raycast((Vector2)(transform.position + new Vector3(0, 0.3f, 0)),
                (Vector2)ManagerBase<ToolManager>.Instance.RotateVec(Vector3.up, 315)
                , 0.5f, LayerMask.GetMask("Wall", "Obs"));
            if (hit)
            {
                if (hit.transform.CompareTag("Building"))
                {
                    isTouchWall = true;
                }
            }
        }
        if (pushD && pushS)
        {
            RaycastHit2D hit = Physics2D.Raycast((Vector2)(transform.position + new Vector3(0, 0.3f, 0)),
                (Vector2)ManagerBase<ToolManager>.Instance.RotateVec(Vector3.up, 225)
                , 0.5f, LayerMask.GetMask("Wall", "Obs"));
            if (hit)
            {
                if (hit.transform.CompareTag("Building"))
                {
                    isTouchWall = true;
                }
            }
        }


    }

    public void CheckTouchEnemey()
    {
        isTouchWall = false;
        // If closeTgt is null, no ray is cast and the flag stays false.
        if (closeTgt != null)
        {
            // The direction is the offset to the target plus 0.3 up, normalized, so the ray aims
            // only roughly at the target.
            RaycastHit2D hit = Physics2D.Raycast((Vector2)(transform.position + new Vector3(0, 0.3f, 0)),
                (closeTgt.transform.position - transform.position + new Vector3(0, 0.3f, 0)).normalized
                , 0.5f, LayerMask.GetMask("Wall", "Obs"));
            if (hit)
            {
                if (hit.transform.CompareTag("Building"))
                {
                    isTouchWall = true;
                }
            }
        }
    }

}
