/*
 * Each frame, moves this object to the midpoint of the screen's left edge in world space, keeping
 * its own z depth.
 */
using UnityEngine;

public class KidECook_adaptW : MonoBehaviour
{

    private Camera m_ViewCamera;
    private void ResetPosition()
    {
        Vector3 CurrentScreenPosition;
        CurrentScreenPosition.x = 0.0f;
        // This is integer division, so a height of 1080 gives 540 and 1081 also gives 540.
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
