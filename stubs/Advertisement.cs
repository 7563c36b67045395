// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): an ad service, not rebuilt. Show
// fetches no ad; it prints what it would show.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Show() => Engine.Print("ad: unity ad");
    }
}
