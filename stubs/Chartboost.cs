// Stand-in for the Chartboost ad SDK, an ad service that can't run here: it shows no ad and
// prints what it was asked to show.
namespace Chartboost
{
    public static class CBBinding
    {
        public static void init(string appId, string signature)
        {
        }

        public static void showInterstitial(string location)
        {
            System.Console.WriteLine("Chartboost: interstitial shown");
        }
    }
}
