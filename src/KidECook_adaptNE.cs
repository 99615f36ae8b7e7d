/*
 * Each frame, moves this object to the world position under the screen's top-right corner, keeping
 * its own z depth.
 */
using UnityEngine;

public class KidECook_adaptNE : MonoBehaviour
{

    private Camera m_ViewCamera;
    private void ResetPosition()
    {
        Vector3 CurrentScreenPosition;
        CurrentScreenPosition.x = Screen.width;
        CurrentScreenPosition.y = Screen.height;
        // A screen z of 0 means zero distance from the camera, and the result's z is replaced
        // next.
        CurrentScreenPosition.z = 0.0f;

        Vector3 CurrentWorldPos = m_ViewCamera.ScreenToWorldPoint(CurrentScreenPosition);
        CurrentWorldPos.z = gameObject.transform.position.z;

        gameObject.transform.position = CurrentWorldPos;

    }
    private void Awake()
    {
        m_ViewCamera = GameObject.Find("Main Camera").GetComponent<Camera>();
      
        ResetPosition();
        
    }

	
	private void Update()
    {
        ResetPosition();
      
    }
}
