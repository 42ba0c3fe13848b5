/*
 * Spins its object about the negative z axis at speed degrees per second.
 */
using UnityEngine;

public class SelfRotate : MonoBehaviour {
    public float speed = 300;

    // Update is called once per frame
    void Update () {
        transform.Rotate(-Vector3.forward, speed * Time.deltaTime);
    }
}
