/*
 * Push notification flags, one bit each, so BADGE | SOUND = 9.
 */
using System;

namespace Dalberix
{
	[Flags]
	public enum eSeldenixPush_NotificationFlags
	{
		NONE = 0,
		BADGE = 1,
		ALERT = 2,
		LIGHTS = 4,
		SOUND = 8,
		VIBRATE = 16
	}
}
