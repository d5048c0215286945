// Stand-in for the app store through which the shop's products are bought. A purchase always answers unpaid;
// only a test's own call to SetPaidForTest may make it answer paid.
using System;

namespace Store
{
    public static class AppStore
    {
        static bool paid;
        public static void SetPaidForTest(bool value) => paid = value;

        public static void Purchase(string product, Action<string> onPaid, Action onFailed)
        {
            UnityEngine.Debug.Log("Store: " + product + (paid ? " paid" : " not paid"));
            if (paid) onPaid(product); else onFailed();
        }
    }
}
