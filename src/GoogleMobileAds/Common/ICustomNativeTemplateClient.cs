using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    // Represents a ICustomNativeTemplateClient which moves native calls to being
    // platform specific.
    public interface ICustomNativeTemplateClient
    {
        // Retrieves the ID for the template of the current ad.
        string GetTemplateId();

        // Retrieves the specified asset cast as a byte stream.
        byte[] GetImageByteArray(string key);

        // Retrieves all string and image keys.
        List<string> GetAvailableAssetNames();

        // Retrieves the specified asset cast as a string.
        string GetText(string key);

        // Performs a click on the native ad.
        void PerformClick(string assetName);

        // Records an impression for the native ad.
        void RecordImpression();
    }
}
