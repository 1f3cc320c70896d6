/*
 * Each frame, tilts this object about z according to where maysay sits relative to the object's
 * starting position. The tilt grows as maysay gets closer, and the angle is clamped to 25 degrees
 * either way.
 */
using UnityEngine;

public class tocbay : MonoBehaviour {
    public Transform maysay;
    private Vector3 origin;
    void Awake() {
        origin = transform.position;
        Debug.Log(Vector3.Angle(-Vector3.up, new Vector3(-1, 1, 0)));
    }
    void Update () {

        Vector3 offset = origin - maysay.position - Vector3.up;
        float k = offset.magnitude;
        // The lean term has length 0.4/k, so closer means more lean. With offset (1,0,0), k is 1,
        // target_dir is (0.4,-1,0), and the rotation toward (0.4,-2,0) is about +11.3 degrees.
        Vector3 target_dir = -Vector3.up + 0.4f / k * (offset / k);
        transform.rotation = Quaternion.FromToRotation(-Vector3.up,target_dir - Vector3.up);
        Vector3 rot = transform.rotation.eulerAngles;
        // eulerAngles gives z between 0 and 360, so values above 180 are moved to negatives before
        // clamping.
        if (rot.z > 180f) rot.z -= 360f;
        rot.z = Mathf.Clamp(rot.z, -25f, 25f);
        transform.rotation = Quaternion.Euler(rot);
    }
}
