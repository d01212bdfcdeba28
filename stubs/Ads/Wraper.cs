// Stand-in for the ads wrapper: no ad shows and nothing is fetched; each call writes one line.
using System;
using Android.App;

namespace Com.Fivestar.Wraper
{
    public static class Wraper
    {
        public static void InitAdBudiz(Activity activity, string key)
        {
            Console.WriteLine("Wraper.InitAdBudiz " + key);
        }

        public static void InitAdd1(Activity activity, string unitId)
        {
            Console.WriteLine("Wraper.InitAdd1 " + unitId);
        }

        public static void ShowAdBudiz(Activity activity)
        {
            Console.WriteLine("Wraper.ShowAdBudiz");
        }
    }
}
