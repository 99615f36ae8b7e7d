/*
 * Public enums and callback delegate types for an SDK surface. They cover notification flag sets
 * for each platform, ad errors, redemption failure reasons and error detail kinds. The handler
 * signatures receive a placement, a code, an Offer, a failure reason, a CodeErrorInfo or a list of
 * Feature values.
 */
using System;
using System.Collections.Generic;
using Batch.Internal;

namespace Batch
{
    /// <summary>
    /// Bit values, so types combine with |, e.g. Sound | Vibrate = 3; None (0) is the empty set.
    /// </summary>
    [Flags]
    public enum AndroidNotificationType
    {
        None = 0,
        Sound = 1,
        Vibrate = 2,
        Lights = 4,
        Alert = 8
    }
    public enum AdsError
    {
        NETWORK_ERROR,
        NO_AD_AVAILABLE,
        UNKNOWN_PLACEMENT,
        UNEXPECTED_ERROR
    }
    /// <summary>
    /// No explicit values: members number 0 to 5 in declaration order, so inserting or reordering
    /// changes the number of every later member.
    /// </summary>
    public enum FailReason
    {
        NETWORK_ERROR,
        INVALID_API_KEY,
        DEACTIVATED_API_KEY,
        INVALID_CODE,
        UNEXPECTED_ERROR,
        MISMATCH_CONDITIONS
    }
    public enum CodeErrorInfoType
    {
        OFFER_PAUSED,
        OFFER_ALREADY_ACQUIRED,
        ALREADY_CONSUMED,
        OFFER_CAPPED,
        OFFER_EXPIRED,
        UNKNOWN_CODE,
        MISSING_CONDITIONS,
        OFFER_UNSUPPORTED,
        OFFER_NOT_STARTED,
        USER_NOT_TARGETED,
        SERVER_ERROR,
    }

    /// <summary>
    /// Sound is 2 here while AndroidNotificationType.Sound is 1, so a value cast from one flag type
    /// to the other means something else.
    /// </summary>
    [Flags]
    public enum IOSNotificationType
    {
        None = 0,
        Badge = 1 << 0,
        Sound = 1 << 1,
        Alert = 1 << 2
    }
    public delegate void FailedToLoadInterstitialHandler(string placement);
    /// <summary>
    /// Marked obsolete, and it takes the same single placement string as
    /// FailedToLoadInterstitialHandler.
    /// </summary>
    [Obsolete("Use FailedToLoadInterstitialForPlacementHandler")]
    public delegate void FailedToLoadAdForPlacementHandler(string placement);

    public delegate void InterstitialReadyHandler(string placement);

    [Obsolete("Use InterstitialReadyHandler")]
    public delegate void AdAvailableForPlacementHandler(string placement);

    public delegate void RedeemURLCodeFoundHandler(string code);
    public delegate void RedeemURLSuccessHandler(string code, Offer offer);
    /// <summary>
    /// Failure handlers get the coarse FailReason plus a CodeErrorInfo value for the same code.
    /// </summary>
    public delegate void RedeemURLFailedHandler(string code, FailReason reason, CodeErrorInfo infos);
    public delegate void RedeemCodeSuccessHandler(string code, Offer offer);
    public delegate void RedeemCodeFailedHandler(string code, FailReason reason, CodeErrorInfo infos);
    public delegate void RestoreFailedHandler(FailReason reason);
    public delegate void RestoreSuccessHandler(List<Feature> features);
    public delegate void RedeemAutomaticOfferHandler(Offer offer);
}
