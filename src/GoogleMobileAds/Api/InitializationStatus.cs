/*
 * Wraps an initialization-status client and forwards each query to it, returning adapter status
 * either for one class name or as a map keyed by name.
 */
using System.Collections.Generic;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public class InitializationStatus
    {
        private IInitializationStatusClient client;

        /// <summary>
        /// Internal, so only code in this assembly can build one around a client.
        /// </summary>
        internal InitializationStatus(IInitializationStatusClient client)
        {
            this.client = client;
        }

        public AdapterStatus getAdapterStatusForClassName(string className)
        {
            return client.getAdapterStatusForClassName(className);
        }

        public Dictionary<string, AdapterStatus> getAdapterStatusMap()
        {
            return client.getAdapterStatusMap();
        }
    }
}
