/*
 * Runs one in-app purchase or restore at a time over the seldenixInapp billing singleton and keeps
 * a wait popup up until the store answers. Purchase and Restore both go through InitOperation,
 * which stores the item and the caller's callback and starts the ShowPopupWait coroutine. If
 * billing is not ready yet, the request is parked in m_PendingOperation and replayed from the
 * ready callback. Billing callbacks only record the outcome through ShowPopupEnd. The coroutine
 * notices that outcome, closes the wait popup and moves on to the result popup, or shows a failure
 * popup after 60 seconds with no answer. OperationFinished clears the busy flag and calls the
 * caller's callback.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Dalberix
{
    public partial class seldenixInapp_Manager : MonoBehaviour
    {
        enum ePENDING_OPERATION
        {
            NONE, PURCHASE, RESTORE
        }

        /// <summary>
        /// Caller's callback for the current operation; it is carried through the pending replay
        /// and the restore-then-purchase fallback, and it is not cleared after it runs.
        /// </summary>
        Action<bool> m_OperationFinishedCB = null;
        /// <summary>
        /// True while ShowPopupWait is in its wait loop; LaunchWait also checks it so that only one
        /// wait coroutine runs at a time.
        /// </summary>
        bool m_bWaiting = false;
        /// <summary>
        /// Set by ShowPopupEnd once billing has given a result; the wait loop polls it every frame.
        /// </summary>
        bool m_bOperationFinished = false;
        /// <summary>
        /// True from LaunchWait until OperationFinished or Reset; exposed through isBusy.
        /// </summary>
        bool m_bBusy = false;
        /// <summary>
        /// Seconds spent in the wait loop, compared against the 60 second limit; LaunchWait and
        /// OnApplicationPause set it back to zero.
        /// </summary>
        float m_Timer = 0f;
        /// <summary>
        /// Billing callbacks are registered on the first operation rather than in Awake.
        /// </summary>
        bool m_bRegistered = false;
        /// <summary>
        /// Whether the user pressed YES in the popup handled by onPopupPurchaseBuyClosed; cleared
        /// whenever an outcome is recorded.
        /// </summary>
        bool m_bAskedToBuy = false;
        /// <summary>
        /// Operation to replay once billing reports its state; set only when billing was not ready
        /// at request time.
        /// </summary>
        ePENDING_OPERATION m_PendingOperation = ePENDING_OPERATION.NONE;
        /// <summary>
        /// Item of the current operation; null for a restore that targets no specific item.
        /// </summary>
        string m_PurchasingItem = null;
        eSeldenixInapp_Error m_Error = eSeldenixInapp_Error.CHOCOINAPP_NO_ERROR;
        /// <summary>
        /// Text key for the result popup; while it is null, ShowPopupWait starts no result popup.
        /// </summary>
        string m_PopupSuccessKey = null;

        static seldenixInapp_Manager s_Instance = null;
        /// <summary>
        /// Lazily resolves the singleton: an instance already in the scene is reused, and otherwise
        /// a new GameObject carrying the component is created.
        /// </summary>
        public static seldenixInapp_Manager GetInstance ()
        {
            if (s_Instance == null)
            {
                s_Instance = GameObject.FindObjectOfType<seldenixInapp_Manager>();
                if (s_Instance == null)
                {
                    GameObject go = new GameObject("seldenixInapp_Manager");
                    s_Instance = go.AddComponent<seldenixInapp_Manager>();
                }
            }
            return s_Instance;
        }

        void Awake ()
        {
            // Keeps the manager and its running coroutines alive across scene loads.
            GameObject.DontDestroyOnLoad (this.gameObject);
        }
        
        //
        // Private functions.
        //
        void Register()
        {
            // The flag is set before registering, so InitOperation registers only once per
            // instance.
            this.m_bRegistered = true;

            seldenixInapp.GetInstance().RegisterCallback_onReadyForPurchase(Inapp_OnReadyToPurchase);
            seldenixInapp.GetInstance().RegisterCallback_onPurchaseCompleted(Inapp_OnPurchaseFinished);
            seldenixInapp.GetInstance().RegisterCallback_onRestoreCompleted(Inapp_OnRestoreFinished);
        }

        void OnDestroy ()
        {
            this.m_bRegistered = false;

            // Removes the same three handlers so the billing singleton keeps no callbacks into a
            // destroyed component.
            seldenixInapp.GetInstance().UnregisterCallback_onReadyForPurchase(Inapp_OnReadyToPurchase);
            seldenixInapp.GetInstance().UnregisterCallback_onPurchaseCompleted(Inapp_OnPurchaseFinished);
            seldenixInapp.GetInstance().UnregisterCallback_onRestoreCompleted(Inapp_OnRestoreFinished);
        }

        void OnApplicationPause(bool bPause)
        {
            // Restarts the 60 second timeout count on both pause and resume.
            this.m_Timer = 0f;
        }
        
        //
        // Public functions.
        //
        public bool isBusy()
        {
            return this.m_bBusy;
        }

        public bool isReady ()
        {
            return true;
        }

        public seldenixInapp_Item GetItem (string itemName)
        {
            return seldenixInapp.GetInstance ().GetItem(itemName);
        }

        public bool isAskedToBuy()
        {
            return this.m_bAskedToBuy;
        }

        //
        // Private functions.
        //
        private eSeldenixInapp_Error CheckPurchase (string itemName)
        {
            // Ownership is judged by the item's count: a count of 3 gives NO_ERROR, a count of 0
            // gives PURCHASE_FAILED, and an unknown item name gives NOTHING_TO_RESTORE.
            seldenixInapp_Item item = seldenixInapp.GetInstance ().GetItem(itemName);
            if (item != null)
            {
                if (item.GetCount() > 0)
                {
                    return eSeldenixInapp_Error.CHOCOINAPP_NO_ERROR;
                }

                return eSeldenixInapp_Error.CHOCOINAPP_PURCHASE_FAILED;
            }
            else
            {
                return eSeldenixInapp_Error.CHOCOINAPP_NOTHING_TO_RESTORE;
            }
        }
        
        /// <summary>
        /// Returns the manager to idle: stops the wait and any result coroutine, closes the wait
        /// popup only if one was up, and drops the caller's callback without invoking it.
        /// </summary>
        public void Reset ()
        {
            this.m_PendingOperation = ePENDING_OPERATION.NONE;
            this.m_PendingOperation = ePENDING_OPERATION.NONE;
            
            StopAllCoroutines();
            
            if (this.m_bWaiting && seldenixPopupManager.GetInstance() != null)
            {
                seldenixPopupManager.GetInstance().ForceClose(false);
            }
            
            this.m_bWaiting = false;
            
            this.m_bBusy = false;
            this.m_Timer = 0;
            this.m_OperationFinishedCB = null;
            this.m_PurchasingItem = null;
            this.m_bOperationFinished = true;
            this.m_PopupSuccessKey = null;
            this.m_Error = eSeldenixInapp_Error.CHOCOINAPP_NO_ERROR;
        }
        
        /// <summary>
        /// Shared start of Purchase and Restore. It also runs again when an operation is replayed;
        /// m_bWaiting is then already true, so LaunchWait only resets the timer instead of starting
        /// a second coroutine.
        /// </summary>
        private void InitOperation (string itemName, Action<bool> onFinished)
        {
            if (!this.m_bRegistered)
            {
                Register();
            }
            
            // Cleared before LaunchWait, which returns early while it is true.
            this.m_bOperationFinished = false;
            this.m_PurchasingItem = itemName;
            this.m_OperationFinishedCB = onFinished;
            this.m_PopupSuccessKey = null;
            this.m_Error = eSeldenixInapp_Error.CHOCOINAPP_NO_ERROR;
            
            LaunchWait();
        }
        
        public void Purchase (Action<bool> purchaseFinished, string itemName)
        {
            InitOperation(itemName, purchaseFinished);

            // When billing is not ready, the request waits for Inapp_OnReadyToPurchase. A READY
            // state replays this call with the stored item and callback.
            if(seldenixInapp.GetInstance().IsReady() == true )
            {
                seldenixInapp.GetInstance().Purchase(itemName);
            }
            else
            {
                this.m_PendingOperation = ePENDING_OPERATION.PURCHASE;
                seldenixInapp.GetInstance().StartInapp();
            }
        }

        public void Restore (Action<bool> restoreFinished, string itemName = null)
        {
            // With a null itemName every purchase is restored. With a name,
            // Inapp_OnRestoreFinished buys the item if the restore did not provide it.
            InitOperation(itemName, restoreFinished);

            if(seldenixInapp.GetInstance().IsReady() == true )
            {
                seldenixInapp.GetInstance().RestorePurchases();
            }
            else
            {
                this.m_PendingOperation = ePENDING_OPERATION.RESTORE;
                seldenixInapp.GetInstance().StartInapp();
            }
        }

        void Inapp_OnReadyToPurchase (eSeldenixInapp_Billing_State state)
        {
            if (this.m_PendingOperation != ePENDING_OPERATION.NONE)
            {
                // Any billing state other than READY ends the operation with BILLER_NOT_READY.
                if (state != eSeldenixInapp_Billing_State.READY)
                {
                    // Purchase service not available
                    ShowPopupEnd(string.Empty, eSeldenixInapp_Error.CHOCOINAPP_BILLER_NOT_READY);
                }
                else
                {
                    switch (this.m_PendingOperation)
                    {
                        case ePENDING_OPERATION.PURCHASE:
                            // The replay re-enters InitOperation, and because billing is ready
                            // now, the request goes straight to the store.
                            this.Purchase(this.m_OperationFinishedCB, this.m_PurchasingItem);
                            break;
                            
                        case ePENDING_OPERATION.RESTORE:
                            this.Restore(this.m_OperationFinishedCB, this.m_PurchasingItem);
                            break;
                    }
                    
                    this.m_PendingOperation = ePENDING_OPERATION.NONE;
                }
            }
            else
            {
                // With nothing pending, clearing the flag ends the wait loop; no success key was
                // recorded, so no result popup follows.
                this.m_bWaiting = false;
            }
        }
        
        void Inapp_OnPurchaseFinished (seldenixInapp_Item item, eSeldenixInapp_Error _error)
        {
            // A reported success is checked against the item's count. The item argument is not
            // consulted here; the stored item name is used instead.
            if (_error == eSeldenixInapp_Error.CHOCOINAPP_NO_ERROR)
            {
                _error = CheckPurchase(this.m_PurchasingItem);
            }
            
            string POPUP_SUCC_PURCHASE = "INAPP_MSG_SUCCES_BUY";
            ShowPopupEnd(POPUP_SUCC_PURCHASE, _error);
        }

        void Inapp_OnRestoreFinished (eSeldenixInapp_Error _error)
        {
            if (_error == eSeldenixInapp_Error.CHOCOINAPP_NO_ERROR || _error == eSeldenixInapp_Error.CHOCOINAPP_NOTHING_TO_RESTORE)
            {
                // A restore aimed at one item falls back to buying it when its count is still 0.
                // The operation then stays open and takes its result from
                // Inapp_OnPurchaseFinished. If the item is owned, a NOTHING_TO_RESTORE report
                // becomes NO_ERROR.
                if (this.m_PurchasingItem != null)
                {
                    _error = CheckPurchase(this.m_PurchasingItem);
                    if (_error == eSeldenixInapp_Error.CHOCOINAPP_PURCHASE_FAILED)
                    {
                        this.Purchase(this.m_OperationFinishedCB, this.m_PurchasingItem);
                        return;
                    }
                }
            }
            
            string POPUP_SUCC_RESTORE = "INAPP_MSG_SUCCES_RESTORE";
            ShowPopupEnd(POPUP_SUCC_RESTORE, _error);
        }
        
        /// <summary>
        /// Only records the outcome. The wait coroutine sees m_bOperationFinished, leaves its loop
        /// and uses these fields for what it shows next.
        /// </summary>
        void ShowPopupEnd (string popupSuccessKey, eSeldenixInapp_Error error)
        {
            this.m_bWaiting = false;
            this.m_bOperationFinished = true;
            this.m_PopupSuccessKey = popupSuccessKey;
            this.m_Error = error;
            this.m_bAskedToBuy = false;
        }
		
        bool onPopupPurchaseClosed (eSELDENIX_POPUP_BUTTON _button)
        {
            OperationFinished(false);

            return true;
        }

        bool onPopupPurchaseBuyClosed (eSELDENIX_POPUP_BUTTON _button)
        {
            // Remembers whether YES was pressed; callers read it through isAskedToBuy.
            this.m_bAskedToBuy = _button == eSELDENIX_POPUP_BUTTON.YES;

            this.OperationFinished(false);

            return true;
        }
        
        private void LaunchWait ()
        {
            // Guards against running LaunchWait again after an outcome has already been recorded.
            if (this.m_bOperationFinished)
            {
                return;
            }
            
            this.m_bBusy = true;
            this.m_Timer = 0f;
                
            // A repeated call while waiting only restarts the timer, which extends the timeout
            // rather than stacking coroutines.
            if (this.m_bWaiting)
            {
                return;
            }
            
            this.m_bWaiting = true;
            StartCoroutine (ShowPopupWait());
        }
        
        IEnumerator ShowPopupWait ()
        {
            if (!this.m_bWaiting || this.m_bOperationFinished)
            {
                yield break;
            }
            
            if (seldenixPopupManager.GetInstance() != null)
            {
                // Any open popup is closed first, and the wait popup is shown only once it is
                // gone; the wait popup then stays up for at least one second.
                seldenixPopupManager.GetInstance().ForceClose(false);
                while (seldenixPopupManager.GetInstance().IsOpen())
                {
                    yield return null;
                }

                seldenixPopupManager.GetInstance().ShowPopup (eSELDENIX_POPUP.POPUP_WAIT, null, null, null, null, null);
                
                while (!seldenixPopupManager.GetInstance().IsOpen())
                {
                    yield return null;
                }

                yield return new WaitForSeconds(1f);
            }

            // Timeout in seconds: at about 60 frames per second, roughly 3600 frames pass before
            // the failure popup appears.
            float timeOut = 60f;
            while (this.m_bWaiting)
            {
                if (this.m_bOperationFinished)
                {
                    this.m_bWaiting = false;
                    break;
                }

                this.m_Timer += Time.deltaTime;
                if (this.m_Timer > timeOut)
                {
                    break;
                }
                
                yield return null;
            }
			
            if (seldenixPopupManager.GetInstance() != null)
            {
                seldenixPopupManager.GetInstance().ForceClose(false);
                while (seldenixPopupManager.GetInstance().IsOpen())
                {
                    yield return null;
                }
                
                // Still waiting at this point means the loop hit the timeout; onPopupFail then
                // ends the operation as failed.
                if (this.m_bWaiting)
                {
                    // if time is up and there's no error received, it could mean that :
                    // an error popup is visible and user didn't dismiss it
                    // or the google play tab never received feedback.

                    string textKey = "INAPP_MSG_STORE_FAILED";

                    seldenixPopupManager.GetInstance().ShowPopup(eSELDENIX_POPUP.POPUP_OK, new seldenixI18N_String(seldenixI18N.kCommonPrefix, textKey, -1), this.onPopupFail, null, null, null);
                }
                else
                {
                    if (this.m_PopupSuccessKey != null)
                    {
                        // Passes the recorded key and error on to coShowPopupEnd.
                        StartCoroutine(coShowPopupEnd(this.m_PopupSuccessKey, this.m_Error));
                    }
                }
            }
            else
            {
                // Without a popup manager, the operation ends as failed as soon as the loop exits.
                OperationFinished(false);
            }
            
            this.m_bWaiting = false;
        }
		
        bool onPopupFail (eSELDENIX_POPUP_BUTTON _button)
        {
            OperationFinished(false);
            return true;
        }
		
        void OperationFinished (bool bSuccess)
        {
            // Closes any open popup, clears busy, then reports bSuccess to the caller's callback
            // if one was given.
            if (seldenixPopupManager.GetInstance() != null)
            {
                seldenixPopupManager.GetInstance().ForceClose(true);
            }
            this.m_bBusy = false;

            if (this.m_OperationFinishedCB != null)
            {
                this.m_OperationFinishedCB(bSuccess);
            }
        }
    }

};
