using UnityEngine;

/// <summary>
/// Walks a platform passenger forward while enabled; PlayUI enables it when the doors open.
/// </summary>
public class PMoveForward : MonoBehaviour {

    private const float WalkingSpeed = 1.4f;

    void Update () {
        transform.Translate(Vector3.forward * WalkingSpeed * Time.deltaTime);
    }
}
