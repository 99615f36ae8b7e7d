/*
 * Each frame, moves this object to the world position under the screen's bottom-left corner, which
 * is the screen origin (0, 0), keeping its own z depth.
 */
using UnityEngine;

public class KidECook_adaptSW : MonoBehaviour
{

    private Camera m_ViewCamera;
    private void ResetPosition()
    {
        Vector3 CurrentScreenPosition;
        CurrentScreenPosition.x = 0.0f;
        CurrentScreenPosition.y = 0.0f;
        CurrentScreenPosition.z = 0.0f;

        Vector3 CurrentWorldPos = m_ViewCamera.ScreenToWorldPoint(CurrentScreenPosition);
        CurrentWorldPos.z = gameObject.transform.position.z;

        gameObject.transform.position = CurrentWorldPos;

    }
    private void Awake()
    {
        // A "Main Camera" object with a Camera must exist before ResetPosition runs.
        m_ViewCamera = GameObject.Find("Main Camera").GetComponent<Camera>();
      
        ResetPosition();
        
    }

	
	private void Update()
    {
        ResetPosition();
      
    }
}
