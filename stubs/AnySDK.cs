// Stand-in for the AnySDK ad SDK, an ad service that is not rebuilt here. init does nothing;
// showAds prints that an ad is shown and answers the listener on later frames. It fakes no
// payment, login or network.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace anysdk
{
    public enum AdsType
    {
        AD_TYPE_INTERSTITIAL,
        AD_TYPE_REWARDEDVIDEO,
    }

    public class AnySDK
    {
        static readonly AnySDK instance = new AnySDK();

        public static AnySDK getInstance() { return instance; }

        public void init(string appKey, string appSecret, string privateKey, string oauthLoginServer)
        {
        }
    }

    public class AnySDKAds
    {
        static readonly AnySDKAds instance = new AnySDKAds();
        MonoBehaviour listener;
        string listenerMethod;

        public static AnySDKAds getInstance() { return instance; }

        public void setListener(MonoBehaviour target, string method)
        {
            listener = target;
            listenerMethod = method;
        }

        public void preloadAds(AdsType type, int index)
        {
        }

        /// <summary>
        /// Answers on the following frames, never inside this call: shown (code 1), the reward for
        /// a rewarded video (code 8), then dismissed (code 2).
        /// </summary>
        public void showAds(AdsType type, int index)
        {
            Debug.Log("Ad shown: " + type);
            Answer(1, "ads shown");
            if (type == AdsType.AD_TYPE_REWARDEDVIDEO) Answer(8, "reward");
            Answer(2, "ads dismissed");
        }

        void Answer(int code, string message)
        {
            Engine.nextFrames.Enqueue(() =>
                Engine.FindMethod(listener.GetType(), listenerMethod, typeof(string)).Invoke(listener, new object[] { "code=" + code + "&msg=" + message }));
        }
    }

    public static class AnySDKUtil
    {
        /// <summary>Reads "key=value&amp;key=value".</summary>
        public static Dictionary<string, string> stringToDictionary(string message)
        {
            return message.Split('&').Select(pair => pair.Split(new[] { '=' }, 2))
                .ToDictionary(pair => pair[0], pair => pair.Length > 1 ? pair[1] : "");
        }
    }
}
