/*
 * Each frame, moves this object to the world position under the bottom-centre of the screen,
 * keeping its own z depth.
 */
using UnityEngine;

public class KidECook_adaptS : MonoBehaviour
{

    private Camera m_ViewCamera;
    private void ResetPosition()
    {
        Vector3 CurrentScreenPosition;
        CurrentScreenPosition.x = Screen.width / 2;
        CurrentScreenPosition.y = 0.0f;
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

	
	/// <summary>
	/// This runs every frame so the anchor follows resolution, orientation and camera changes.
	/// </summary>
	private void Update()
    {
        ResetPosition();
      
    }
}
