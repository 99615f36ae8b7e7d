/*
 * Pins this object to the middle of the screen's right edge every frame by converting that screen
 * point through the scene camera, while keeping the object's own z depth.
 */
using UnityEngine;

public class KidECook_adaptE : MonoBehaviour
{

    private Camera m_ViewCamera;
    private void ResetPosition()
    {
        Vector3 CurrentScreenPosition;
        CurrentScreenPosition.x = Screen.width;
        // This is integer division, so a height of 1081 gives y = 540.
        CurrentScreenPosition.y = Screen.height / 2;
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
