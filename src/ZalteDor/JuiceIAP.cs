/*
 * Wraps Unity IAP for the game: Awake registers the products from Config and starts store
 * initialization, whose outcome arrives later in OnInitialized or OnInitializeFailed. Purchases
 * requested before the store is ready are queued and replayed once it is, and results go out to
 * each registered IPurchaseCallback. After initialization, non-consumable products that carry a
 * receipt are reported to Neuron.Purchased.
 */
namespace ZalteDor {
  using UnityEngine;
  using UnityEngine.Purchasing;
  
  using System.Collections.Generic;

  public sealed class JuiceIAP : Essential<JuiceIAP>, IStoreListener {

    #region Private Static Variables
    
    /// <summary>
    /// Assigned only in OnInitialized, so it is null until the store is ready.
    /// </summary>
    private static IStoreController storeController;
    private static IExtensionProvider storeExtensionProvider;
    
    private static readonly HashSet<IPurchaseCallback> purchaseCallbacks = new HashSet<IPurchaseCallback>();
    private static readonly HashSet<ProductDescription> pendingPurchases = new HashSet<ProductDescription>();
    private static bool initialized;
    private static bool restoringPurchases;
    #endregion

    #region MonoBehaviour
    
    protected override void Awake() {
      base.Awake();

      var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
      Config.AddAllProducts(builder);
      UnityPurchasing.Initialize(this, builder);
    }
    
    #endregion
    
    #region Public Static Methods
    
    public static void RegisterPurchaseCallback(IPurchaseCallback purchaseCallback) {
      purchaseCallbacks.Add(purchaseCallback);
    }
    
    public void OnInitialized(IStoreController controller, IExtensionProvider extensions) {
      storeController = controller;
      storeExtensionProvider = extensions;
      // Set before the queue is replayed, so BuyProduct buys directly instead of adding back into
      // the set being enumerated, which would throw.
      initialized = true;
      if(pendingPurchases.Count > 0) {
        foreach(var productDescription in pendingPurchases) BuyProduct(productDescription);
      }
      pendingPurchases.Clear();
      foreach(var cb in purchaseCallbacks) {
        cb.OnInitializeSuccess();
      }
      if(storeController == null || storeController.products == null) return;
      foreach(var product in storeController.products.all) {
        // Only non-consumables with a receipt are reported, and the report repeats on every
        // successful initialization.
        if(product.definition.type == ProductType.Consumable) continue;
        if(!product.hasReceipt) continue;
        Neuron.Purchased(product.definition.id, true);
      }
    }
    
    public void OnInitializeFailed(InitializationFailureReason reason) {
      // initialized stays false on failure, so purchases queued so far remain queued.
      foreach(var cb in purchaseCallbacks) {
        cb.OnInitializeFailure(reason);
      }
    }


    public static void BuyProduct(ProductDescription productDescription) {
      if(!initialized) {
        // The purchase waits until initialization succeeds; the HashSet keeps an equal description
        // from being queued twice.
        pendingPurchases.Add(productDescription);
        return;
      }
      
      var product = storeController.products.WithID(productDescription.ID);
      
      if (product == null) { 
        // An unknown ID only logs a warning, and no callback is told about it.
        Debug.LogWarning("No product with ID " + productDescription.ID);
        return;
      }
      
      if (product.availableToPurchase) {
        storeController.InitiatePurchase(product);
      } else {
        foreach(var cb in purchaseCallbacks) {
          cb.OnPurchaseFailure(product.definition.id, PurchaseFailureReason.ProductUnavailable);
        }
      }
    }
    
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs purchase) {
      bool validPurchase = true;
      if(validPurchase) {
        foreach(var cb in purchaseCallbacks) {
          cb.OnPurchaseComplete(purchase.purchasedProduct.definition.id);
        }
      } else {
        foreach(var cb in purchaseCallbacks) {
          cb.OnPurchaseFailure(purchase.purchasedProduct.definition.id, PurchaseFailureReason.SignatureInvalid);
        }
      }
      
      // Complete tells Unity IAP the transaction is finished, so it is not delivered again on a
      // later launch.
      return PurchaseProcessingResult.Complete;
    }
    
    public void OnPurchaseFailed(Product product, PurchaseFailureReason reason) {
      foreach(var cb in purchaseCallbacks) {
        cb.OnPurchaseFailure(product.definition.id, reason);
      }
    }
    
    public static void RestorePurchases() {
      // Restoring runs only on iOS devices, only after initialization, and never twice at once;
      // the flag is cleared when the store reports back, whatever the result.
      if(Application.platform != RuntimePlatform.IPhonePlayer || !initialized || storeExtensionProvider == null || restoringPurchases) {
        return;
      }
      var apple = storeExtensionProvider.GetExtension<IAppleExtensions>();
      
      restoringPurchases = true;
      apple.RestoreTransactions((result) => {
        restoringPurchases = false;
      });
    }


    public static string GetLocalizedProductPrice(ProductDescription productDescription) {
      if(storeController == null) return null;
      var product = storeController.products.WithID(productDescription.ID);
      if(product == null) return null;
      var localizedPrice = product.metadata.localizedPriceString;
      // Returns null before initialization or for an unknown ID; if the store gives an empty
      // price, it falls back to a dollar sign before priceInUSD, for example "$2" for 2.
      return string.IsNullOrEmpty(localizedPrice) ? string.Format("${0}", productDescription.priceInUSD) : localizedPrice;
    }
    #endregion
    
    #region Private Methods
    #endregion
  }
}
