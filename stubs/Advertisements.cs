// Stand-in for the ad SDK (UnityEngine.Advertisements), an ad service that is not on this machine
// and is not rebuilt. It holds only the call AdController makes, and notes what it does.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static class Banner
        {
            public static void Hide()
            {
                Debug.Log("Ad banner hidden");
            }
        }
    }
}
