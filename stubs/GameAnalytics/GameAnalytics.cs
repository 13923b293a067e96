// Stand-in for the GameAnalytics SDK: prints each event on one line.
using System;

namespace GameAnalyticsSDK
{
    public enum GAResourceFlowType { Undefined, Source, Sink }
    public enum GAProgressionStatus { Undefined, Start, Complete, Fail }

    public static class GameAnalytics
    {
        /// <summary>
        /// Events are only printed here, while the real SDK queues them and sends them to its
        /// servers.
        /// </summary>
        public static void NewDesignEvent(string eventName, float eventValue)
        {
            Console.WriteLine("GameAnalytics design " + eventName + " " + eventValue);
        }

        public static void NewResourceEvent(GAResourceFlowType flowType, string currency, float amount, string itemType, string itemId)
        {
            Console.WriteLine("GameAnalytics resource " + flowType + " " + currency + " " + amount + " " + itemType + " " + itemId);
        }
    }
}

namespace GameAnalyticsSDK.Events
{
    public static class GA_Progression
    {
        public static void NewEvent(GAProgressionStatus status, string progression01, string progression02, string progression03)
        {
            Console.WriteLine("GameAnalytics progression " + status + " " + progression01 + ":" + progression02 + ":" + progression03);
        }

        public static void NewEvent(GAProgressionStatus status, string progression01, string progression02, string progression03, int score)
        {
            Console.WriteLine("GameAnalytics progression " + status + " " + progression01 + ":" + progression02 + ":" + progression03 + " " + score);
        }
    }
}
