/*
 * Assigns the camera on the scene object at "Global/Main UI Camera" as this Canvas's worldCamera
 * during Awake, so the Canvas renders through that camera. That object must exist with a Camera
 * component, or the lookup fails.
 */
using UnityEngine;
[RequireComponent(typeof(Canvas))]
public class SetupCanvasCamera : MonoBehaviour
{
    private Camera mMainUICamera;

    void Awake()
    {
        if (mMainUICamera == null)
        {
            mMainUICamera = GameObject.Find("Global/Main UI Camera").GetComponent<Camera>();
        }
        Canvas canvas = GetComponent<Canvas>();
        canvas.worldCamera = mMainUICamera;
    }
}
