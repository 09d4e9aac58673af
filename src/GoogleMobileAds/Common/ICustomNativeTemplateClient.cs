using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    // Represents the client interface for Custom Native Template Ad.
    public interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Asset keys are names. GetAvailableAssetNames lists valid keys for GetText and
        /// GetImageByteArray.
        /// </summary>
        string GetTemplateId();

        byte[] GetImageByteArray(string key);

        List<string> GetAvailableAssetNames();

        string GetText(string key);

        void PerformClick(string assetName);

        void RecordImpression();
    }
}
