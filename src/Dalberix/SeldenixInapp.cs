/*
 * Enums for in-app purchase handling: error codes, billing startup state and product kinds.
 */
namespace Dalberix
{
	/// <summary>
	/// CHOCOINAPP_NO_ERROR is 0, so a default-initialised value of this type reads as no error.
	/// </summary>
	public enum eSeldenixInapp_Error
	{
		CHOCOINAPP_NO_ERROR,
		CHOCOINAPP_BILLER_NOT_READY,
		CHOCOINAPP_BILLING_UNAVAILABLE,
		CHOCOINAPP_NO_PRODUCTS,
		CHOCOINAPP_NO_PRODUCT_DATA,
		CHOCOINAPP_UNKNOWN_PRODUCTID,
		CHOCOINAPP_INVALID_RECEIPT,
		CHOCOINAPP_INITIALISE_FAILED_WITH_CRITICAL_ERROR,
		CHOCOINAPP_NO_PRODUCTS_DEFINED,
		CHOCOINAPP_ATTEMPTING_TO_PURCHASE_ALREADY_OWNED_NON_CONSUMABLE,
		CHOCOINAPP_MISSING_PRODUCT,
		CHOCOINAPP_SIGNATURE_INVALID,
		CHOCOINAPP_PAYMENT_DECLINED,
		CHOCOINAPP_ITEM_UNAVAILABLE,
		CHOCOINAPP_UNKNOWN_ERROR,
		CHOCOINAPP_MISMATCH_ITEMID,
		CHOCOINAPP_INVALID_TOKEN,
		CHOCOINAPP_PURCHASE_CANCELLED,
		CHOCOINAPP_PURCHASE_FAILED,
		CHOCOINAPP_NOTHING_TO_RESTORE,
		CHOCOINAPP_EXPIRED_RECEIPT
	}
	/// <summary>
	/// READY aliases SUCCESS, so both names compare equal, a switch cannot list them as separate
	/// cases, and ToString may print either name.
	/// </summary>
	public enum eSeldenixInapp_Billing_State
	{
		SUCCESS,
		SUCCESS_WITH_ERRORS,
		CRITICAL_ERROR,
		/// <summary>
		/// The store has started and takes purchases: the same value as SUCCESS.
		/// </summary>
		READY = SUCCESS
	}
	/// <summary>
	/// Values 0 to 2 in order, so Consumable is the default for an uninitialised field.
	/// </summary>
	public enum eSeldenixInapp_Type
	{
		Consumable,
		NonConsumable,
		Subscription
	}
}
