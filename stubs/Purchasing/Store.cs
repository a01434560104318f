// Stand-in for the app store's billing (UnityEngine.Purchasing): it answers unpaid. Every purchase
// fails as the buyer cancelling it, and a restore finds nothing. Only a test's own call to
// CompleteNextPurchase makes the next purchase go through; no setting or start does.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum PurchaseFailureReason
    {
        UserCancelled
    }

    public interface IStoreListener
    {
        void OnPurchaseSucceeded(string productId);
        void OnPurchaseFailed(string productId, PurchaseFailureReason reason);
    }

    public static class Store
    {
        private static bool completeNext;

        /// <summary>For tests: the next purchase completes.</summary>
        public static void CompleteNextPurchase()
        {
            completeNext = true;
        }

        public static void InitiatePurchase(string productId, IStoreListener listener)
        {
            bool paid = completeNext;
            completeNext = false;
            Console.WriteLine("[store] purchase " + productId + (paid ? ": completed" : ": cancelled"));
            if (paid)
                listener.OnPurchaseSucceeded(productId);
            else
                listener.OnPurchaseFailed(productId, PurchaseFailureReason.UserCancelled);
        }

        /// <summary>The products bought before on this account: none.</summary>
        public static void RestoreTransactions(Action<List<string>> done)
        {
            Console.WriteLine("[store] restore: nothing to restore");
            done(new List<string>());
        }
    }
}
