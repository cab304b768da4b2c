namespace GoogleMobileAds.Api {
  // Defines the position on the screen where the BannerView will be located.
  public enum AdPosition {
    /// <summary>
    /// These positions are numbered implicitly from 0 in the listed order. Inserting or reordering
    /// members shifts every later value.
    /// </summary>
    Top,
    Bottom,
    TopLeft,
    TopRight,
    BottomLeft,
    BottomRight
  };

  // Represents the gender of a user.
  public enum Gender {
    /// <summary>
    /// Unknown is 0, so an unset or default Gender reads as Unknown.
    /// </summary>
    Unknown,
    Male,
    Female
  }

  // Represents a user resolution of a purchase.
  public enum PurchaseResolutionType {
    /// <summary>
    /// Failure is listed first, so a default-initialized resolution means Failure. Success,
    /// Cancelled and InvalidProduct follow as 1, 2 and 3.
    /// </summary>
    Failure,
    Success,
    Cancelled,
    InvalidProduct
  }

  // Represents a custom in-App purchase.
  public interface ICustomInAppPurchase {
    // The product Id of the product currently being purchased.
    string ProductId { get; }

    // Represents the client's resolution of this purchase.  This should be called
    // prior to invoking FinishPurchase on the IPurchaseResult instance passed
    // to your IInAppPurchaseProcessor.
    void RecordResolution(PurchaseResolutionType resolution);
  }

  // Represents an in-app purchase result.
  public interface IInAppPurchaseResult {
    // The product Id of the product currently being purchased.
    string ProductId { get; }

    // Completes the flow calling your IInAppPurchaseProcessor.
    // This should be called regardless of the purchase outcome.
    void FinishPurchase();
  }

  // Implement this to handle in-app purchases with the default google play billing library.
  public interface IDefaultInAppPurchaseProcessor {
    // Invoked when an in-app purchase completes.
    void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

    // Is invoked when when an in-app purchase is attempted to validate the product.
    bool IsValidPurchase(string sku);

    // Should return the public key android uses to validate its purchases with google play.
    string AndroidPublicKey { get; }
  }

  // Implement this to handle custom in-app purchases.
  public interface ICustomInAppPurchaseProcessor {
    // Invoked when a custom in-app purchase is attempted.
    void ProcessInAppPurchase(ICustomInAppPurchase purchase);
  }
}
