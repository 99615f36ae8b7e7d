// Stands in for the publisher's billing service (seldenixInapp, the store bridge of
// seldenixInapp_Manager). It prints what it is asked and answers unpaid: a purchase fails, a restore
// finds nothing, every item's count is 0. Only a test's own call (Own) makes an item owned, and
// Hold(true), also a test's call, makes the store take requests without ever answering.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dalberix {
	public class seldenixInapp_Item {
		public int m_Count;

		public int GetCount() {
			return m_Count;
		}
	}

	public class seldenixInapp {
		static seldenixInapp s_Instance;

		bool m_bReady;
		bool m_bHold;
		Dictionary<string, seldenixInapp_Item> m_Items = new Dictionary<string, seldenixInapp_Item>();
		Action<eSeldenixInapp_Billing_State> m_OnReady;
		Action<seldenixInapp_Item, eSeldenixInapp_Error> m_OnPurchase;
		Action<eSeldenixInapp_Error> m_OnRestore;

		public static seldenixInapp GetInstance() {
			if ( s_Instance == null ) { s_Instance = new seldenixInapp(); }
			return s_Instance;
		}

		public void RegisterCallback_onReadyForPurchase(Action<eSeldenixInapp_Billing_State> cb) { m_OnReady += cb; }
		public void UnregisterCallback_onReadyForPurchase(Action<eSeldenixInapp_Billing_State> cb) { m_OnReady -= cb; }
		public void RegisterCallback_onPurchaseCompleted(Action<seldenixInapp_Item, eSeldenixInapp_Error> cb) { m_OnPurchase += cb; }
		public void UnregisterCallback_onPurchaseCompleted(Action<seldenixInapp_Item, eSeldenixInapp_Error> cb) { m_OnPurchase -= cb; }
		public void RegisterCallback_onRestoreCompleted(Action<eSeldenixInapp_Error> cb) { m_OnRestore += cb; }
		public void UnregisterCallback_onRestoreCompleted(Action<eSeldenixInapp_Error> cb) { m_OnRestore -= cb; }

		public bool IsReady() {
			return m_bReady;
		}

		public seldenixInapp_Item GetItem(string itemName) {
			seldenixInapp_Item item;
			if ( ! m_Items.TryGetValue(itemName, out item) ) {
				item = new seldenixInapp_Item();
				m_Items[itemName] = item;
			}
			return item;
		}

		public void StartInapp() {
			Engine.Print("store", "start");
			m_bReady = true;
			if ( ! m_bHold && m_OnReady != null ) { m_OnReady(eSeldenixInapp_Billing_State.READY); }
		}

		public void Purchase(string itemName) {
			Engine.Print("store", "purchase " + itemName);
			seldenixInapp_Item item = GetItem(itemName);
			eSeldenixInapp_Error error = item.GetCount() > 0 ? eSeldenixInapp_Error.CHOCOINAPP_NO_ERROR : eSeldenixInapp_Error.CHOCOINAPP_PURCHASE_FAILED;
			if ( ! m_bHold && m_OnPurchase != null ) { m_OnPurchase(item, error); }
		}

		public void RestorePurchases() {
			Engine.Print("store", "restore");
			eSeldenixInapp_Error error = eSeldenixInapp_Error.CHOCOINAPP_NOTHING_TO_RESTORE;
			foreach ( seldenixInapp_Item item in m_Items.Values ) {
				if ( item.GetCount() > 0 ) { error = eSeldenixInapp_Error.CHOCOINAPP_NO_ERROR; }
			}
			if ( ! m_bHold && m_OnRestore != null ) { m_OnRestore(error); }
		}

		public void Own(string itemName) {
			Engine.Print("store", "own " + itemName);
			GetItem(itemName).m_Count = 1;
		}

		public void Hold(bool bHold) {
			Engine.Print("store", "hold " + bHold);
			m_bHold = bHold;
		}
	}
}
