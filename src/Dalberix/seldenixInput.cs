/*
 * Gates mouse input behind two separate locks. seldenixInput keeps a nesting counter: while the
 * counter is above zero, its click and raycast helpers report nothing. seldenixLockInput lets one
 * string key own input at a time. It also counts as locked while the plugin web view or the child
 * security screen is showing.
 */
using UnityEngine;

namespace Dalberix
{

    public class seldenixInput
    {
        /// <summary>
        /// Lock and Unlock must be paired: two Lock calls need two Unlock calls before input flows
        /// again.
        /// </summary>
        static int m_LockInput = 0;
        public static void Lock ()
        {
            m_LockInput ++;
        }
        public static void Unlock ()
        {
            m_LockInput --;
        }
        
        public static bool GetMouseButtonDown(int button)
        {
            return m_LockInput <= 0 && Input.GetMouseButtonDown(button);
        }
        
        public static Vector3 GetMousePosition()
        {
            // Not gated by the lock; the position is reported at all times.
            return Input.mousePosition;
        }
        
        public static bool Raycast (Camera cam, out RaycastHit hit, float dist = 1000f)
        {
            if ( m_LockInput > 0 )
            {
                // Outputs an empty hit so callers still receive a defined value when input is
                // locked.
                hit = new RaycastHit(); 
                return false;
            }
            
            Ray ray = cam.ScreenPointToRay(Input.mousePosition);
            return Physics.Raycast(ray, out hit, dist);
        }

        public static bool Raycast2D (Camera cam, out RaycastHit2D hit)
        {
            if ( m_LockInput > 0 )
            {
                hit = new RaycastHit2D(); 
                return false;
            }

            Ray ray = cam.ScreenPointToRay(Input.mousePosition);
            hit = Physics2D.GetRayIntersection(ray);

            return hit.collider != null;
        }

        public static bool IsInCollider (Camera cam, Collider2D col)
        {
            if (m_LockInput > 0)
            {
                return false;
            }

            Ray ray = cam.ScreenPointToRay(Input.mousePosition);
            // The test point is where the ray starts on the camera's near plane, passed to a 2D
            // overlap check.
            return col.OverlapPoint(ray.origin);
        }
    }

    public static class seldenixLockInput
    {
        private static string s_LockKey;
        
        //
        // Public functions.
        //
        static seldenixLockInput ()
        {
            // Deletes the stored key when the class is first used, so a value saved in PlayerPrefs
            // by an earlier run does not carry over.
            s_LockKey = "";
            
            PlayerPrefs.DeleteKey("seldenix_input");
            s_LockKey = "";
        }

        public static bool Lock (string lockKey)
        {
            // Only the first caller wins. Lock(null) also returns true, but the lock stays free
            // because IsNullOrEmpty treats the held key as none.
            if (string.IsNullOrEmpty(s_LockKey))
            {
                PlayerPrefs.SetString("seldenix_input", lockKey);
                s_LockKey = lockKey;
                return true;
            }

            return false;
        }
        
        public static void Unlock (string lockKey)
        {
            // Only the owner's key releases the lock; any other key is ignored.
            if (s_LockKey == lockKey)
            {
                PlayerPrefs.DeleteKey("seldenix_input");
                s_LockKey = "";
            }
        }
        
        public static bool isLockedForKey (string lockKey = "")
        {
            // Example: with s_LockKey set to "menu", isLockedForKey("menu") is false and
            // isLockedForKey("shop") is true, unless a web view or the child security screen is
            // up.
            return seldenixPlugins.Instance ().isWebViewDisplayed () || seldenixChildSecurity.IsVisible () ||
                    (!string.IsNullOrEmpty(s_LockKey) && s_LockKey != lockKey);
        }

        public static bool isUnlockedForKey (string lockKey = "")
        {
            return !isLockedForKey(lockKey);
        }
        
        public static bool isUnlocked ()
        {
            // Stricter than isUnlockedForKey: any held key counts as locked, whoever asks.
            return !seldenixPlugins.Instance ().isWebViewDisplayed () && !seldenixChildSecurity.IsVisible () &&
                    string.IsNullOrEmpty(s_LockKey);
        }

        public static string GetLockKey ()
        {
            return s_LockKey;
        }
    };

};
