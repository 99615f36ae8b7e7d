/*
 * Each frame, moves this object to the world position under the screen's bottom-right corner,
 * keeping its own z depth.
 */
using UnityEngine;

public class KidECook_adaptSE : MonoBehaviour
{

    private Camera m_ViewCamera;
    private void ResetPosition()
    {
        Vector3 CurrentScreenPosition;
        CurrentScreenPosition.x = Screen.width;
        CurrentScreenPosition.y = 0.0f;
        CurrentScreenPosition.z = 0.0f;

        Vector3 CurrentWorldPos = m_ViewCamera.ScreenToWorldPoint(CurrentScreenPosition);
        // The object's z is restored so that only its screen-edge x and y change.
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
