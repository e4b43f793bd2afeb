/*
 * An empty component that DetailsRenderer looks up on the current camera.
 */
using UnityEngine;

public class CameraMovement : MonoBehaviour
{
}
