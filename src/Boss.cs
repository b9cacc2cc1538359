/*
 * Declares a Unity component whose Awake callback, run once when the component loads, has an empty
 * body.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Boss : MonoBehaviour
{
    private void Awake()
    {
    }
}
