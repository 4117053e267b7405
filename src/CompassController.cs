using UnityEngine;

public class CompassController : MonoBehaviour
{
	// Update is called once per frame
	void Update ()
    {
        // Turns against the root object's yaw, with a fixed 50 degree offset.
        transform.localRotation = Quaternion.Euler(0f, 360f - transform.root.rotation.eulerAngles.y - 50f, 0f);
    }
}
