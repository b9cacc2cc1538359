using UnityEngine;

/// <summary>
/// Empty component with no fields or behaviour.
/// </summary>
public class WeaponData : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
