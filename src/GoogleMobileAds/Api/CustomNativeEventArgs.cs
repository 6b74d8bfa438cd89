/*
 * Event data handing a custom native template ad to event subscribers.
 */
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public class CustomNativeEventArgs : EventArgs
    {
        public CustomNativeTemplateAd nativeAd { get; set; }
    }
}
