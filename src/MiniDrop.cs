/*
 * Checks each 2D trigger contact for the Player tag.
 */
using UnityEngine;
using UnityEngine.UI;

public class MiniDrop : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
      
        }
    }
}
