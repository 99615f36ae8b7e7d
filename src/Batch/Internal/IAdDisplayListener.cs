/*
 * Declares an internal listener whose five parameterless methods report ad display outcomes: none
 * shown, shown, closed, cancelled or clicked.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Batch;
using System.Runtime.CompilerServices;
using Batch.Internal;
#pragma warning disable 618

namespace Batch.Internal {
    internal interface IAdDisplayListener
    {
        void FireNoAdDisplayed();
        void FireAdDisplayed();
        void FireAdClosed();
        void FireAdCancelled();
        void FireAdClicked();
    }
}
