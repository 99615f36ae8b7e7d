/*
 * Subscription states; NOT_YET_PURCHASED is 0, so a default value reads as never bought.
 */
namespace Dalberix
{
	public enum eSeldenixInappSubscriptionStatus
	{
		NOT_YET_PURCHASED,
		VALID,
		EXPIRED,
		CANCELLED,
		ERROR
	}
}
