/*
 * Each frame, moves this object to the top-centre screen point in world space, keeping its own z.
 */
using UnityEngine;

public class KidECook_adaptN : MonoBehaviour
{

    private Camera m_ViewCamera;
    private void ResetPosition()
    {
        Vector3 CurrentScreenPosition;
        CurrentScreenPosition.x = Screen.width / 2;
        CurrentScreenPosition.y = Screen.height;
        CurrentScreenPosition.z = 0.0f;

        Vector3 CurrentWorldPos = m_ViewCamera.ScreenToWorldPoint(CurrentScreenPosition);
        CurrentWorldPos.z = gameObject.transform.position.z;

        gameObject.transform.position = CurrentWorldPos;

    }
    private void Awake()
    {
        // Throws if no object named "Main Camera" with a Camera exists, since Find then returns
        // null.
        m_ViewCamera = GameObject.Find("Main Camera").GetComponent<Camera>();
      
        ResetPosition();
        
    }

	
	private void Update()
    {
        ResetPosition();
      
    }
}
