/*
 * Component base class offering an empty, overridable AwakeInEditorMode hook.
 */
using UnityEngine;

namespace Dalberix
{
    public class seldenixAwakeInEditorMode : MonoBehaviour
    {
        public virtual void AwakeInEditorMode ()
        {
        }
    }
};
