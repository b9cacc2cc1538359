using UnityEngine;

/// <summary>
/// Only the presence of this component is checked elsewhere; its methods do nothing.
/// </summary>
public class Hide : MonoBehaviour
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
