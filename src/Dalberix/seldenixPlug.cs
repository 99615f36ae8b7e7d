using UnityEngine;

namespace Dalberix
{
    /// <summary>
    /// An empty component with no behaviour.
    /// </summary>
    public class seldenixPlug : MonoBehaviour {

        // Use this for initialization
        void Start () 
        {
        }
        
        // Update is called once per frame
        void Update () 
        {
        }
    };
};
