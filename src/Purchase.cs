using UnityEngine;
using UnityEngine.Purchasing;
using Scripts.StoreAndRetrive;

/// <summary>
/// Buys autos through the store; pro_fuel_ID and pro_version are the keys the pro offers are stored
/// under. A completed purchase is stored as a flag under its product ID; a failed one changes
/// nothing.
/// </summary>
public class Purchase : MonoBehaviour, IStoreListener
{
    public const string pro_fuel_ID = "pro_fuel";
    public const string pro_version = "pro_version";

    private IStoreController store;

    void Start()
    {
        UnityPurchasing.Initialize(this, ConfigurationBuilder.Instance(StandardPurchasingModule.Instance()));
    }

    /// <summary>
    /// The auto's display name is its product ID, the same key AutoSelection reads to tell
    /// whether the auto is unlocked.
    /// </summary>
    public void BuyProductAuto(string autoname)
    {
        store.InitiatePurchase(autoname);
    }

    public void OnInitialized(IStoreController controller)
    {
        store = controller;
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        SetAndGetAutoData.setBoolean(e.purchasedProduct.definition.id, true);
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason reason)
    {
        Debug.Log("Purchase failed: " + product.definition.id + " " + reason);
    }
}
