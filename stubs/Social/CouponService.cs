// Stand-in for the coupon server: it knows no code unless a test's own call adds one, and each
// code is taken once.
using System;
using System.Collections.Generic;

namespace GameServices
{
    public static class CouponService
    {
        private static readonly Dictionary<string, (int itemType, int amount)> codes = new Dictionary<string, (int, int)>();

        public static void AddCode(string code, int itemType, int amount)
        {
            codes[code] = (itemType, amount);
        }

        public static void Redeem(string code, Action<bool, int, int> done)
        {
            bool known = codes.TryGetValue(code, out var reward);
            codes.Remove(code);
            Console.WriteLine("[coupon server] " + code + (known ? ": accepted" : ": unknown"));
            done(known, reward.itemType, reward.amount);
        }
    }
}
