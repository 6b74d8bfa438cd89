/*
 * Event data carrying the text message of an ad error.
 */
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public class AdErrorEventArgs : EventArgs
    {
        public string Message { get; set; }
    }
}
