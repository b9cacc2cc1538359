/*
 * While U is held, turns on this circle trigger and pulls every DropItem-tagged object inside it
 * toward this position at about 150 units per second. Releasing U turns the trigger off.
 */
using UnityEngine;

public class GetArea : MonoBehaviour
{
    private CircleCollider2D cld;
    void Awake()
    {
        cld = transform.GetComponent<CircleCollider2D>();
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKey(KeyCode.U))
        {
            // The collider is only written when its state differs from the key state.
            if(!cld.enabled)
            {
                cld.enabled = true;
            }
        }
        else
        {
            if(cld.enabled)
            {
                cld.enabled = false;
            }
        }
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.tag == "DropItem")
        {
            collision.transform.position = Vector3.MoveTowards(collision.transform.position, this.transform.position, Time.deltaTime * 100 * 1.5f);
        }
    }
}
