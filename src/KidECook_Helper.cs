/*
 * Static helpers for Unity objects: SetVisible toggles every Renderer on an object and its
 * children, QuaternionFromMatrix derives a rotation from a matrix's upper 3x3 block,
 * ElasticeaseOut computes an elastic ease-out value, and LoadAllResource loads every asset of a
 * type under a Resources path and logs each name.
 */
using UnityEngine;
using System;

public static class KidECook_Helper
{
    public static bool DEBUG = false;
	 public static void  SetVisible( this GameObject go ,  bool bVisible ){
		// Make object and all its children visible.
		Renderer[] rendererComponents = go.GetComponentsInChildren<Renderer>() ;
		foreach ( Renderer component in rendererComponents ) {
			component.enabled = bVisible ;
		}
		
		if( go.GetComponent<Renderer>() != null ){
			go.GetComponent<Renderer>().enabled = bVisible ;
		}
	}
	
    public static Quaternion QuaternionFromMatrix(Matrix4x4 m)
    {
        // Adapted from: http://www.euclideanspace.com/maths/geometry/rotations/conversions/matrixToQuaternion/index.htm
        Quaternion q = new Quaternion();
        // Each component's magnitude comes from a diagonal combination, and Max(0, …) keeps
        // rounding error from passing a negative number to Sqrt. For the identity matrix w =
        // sqrt(4)/2 = 1 and x, y and z are 0.
        q.w = Mathf.Sqrt(Mathf.Max(0, 1 + m[0, 0] + m[1, 1] + m[2, 2])) / 2;
        q.x = Mathf.Sqrt(Mathf.Max(0, 1 + m[0, 0] - m[1, 1] - m[2, 2])) / 2;
        q.y = Mathf.Sqrt(Mathf.Max(0, 1 - m[0, 0] + m[1, 1] - m[2, 2])) / 2;
        q.z = Mathf.Sqrt(Mathf.Max(0, 1 - m[0, 0] - m[1, 1] + m[2, 2])) / 2;
        q.x *= Mathf.Sign(q.x * (m[2, 1] - m[1, 2]));
        q.y *= Mathf.Sign(q.y * (m[0, 2] - m[2, 0]));
        q.z *= Mathf.Sign(q.z * (m[1, 0] - m[0, 1]));
        return q;
    }
	
    public static float ElasticeaseOut(float t, float b, float c, float d, float a, float p)
    {
        if (t == 0)
            return b;

        // t is normalized by d here, so t == d returns the end value b + c.
        if ((t = t / d) == 1)
            return b + c;

        if (p == 0)
            p = d * .3f;

        float s = 0;

        if (a == 0 || a < Mathf.Abs(c))
        {
            a = c;
            s = p / 4;
        }
        else
            s = p / (2 * Mathf.PI) * Mathf.Asin(c / a);

        return a * Mathf.Pow(2, -10 * t) * Mathf.Sin((t * d - s) * (2 * Mathf.PI) / p) + c + b;
    }
	
	  public static T[] LoadAllResource<T>(string path) where T : UnityEngine.Object
    {
        T[] ret = UnityEngine.Resources.LoadAll<T>(path);

        foreach (var item in ret)
        {
            Debug.Log(item.name + " ---");
        }
        return ret;
    }

    public static void DebugTrace(string debugString)
    {

    }
}
