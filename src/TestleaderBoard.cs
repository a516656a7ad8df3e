/*
 * Maps each shop button to one Billing_New.purchase call with a fixed product identifier: eight
 * combo packs, six coin packs, and three combos each for the salad-bar and seafood variants. None
 * of these methods checks state or handles a result; whatever the purchase leads to is left to
 * Billing_New.
 */
using UnityEngine;

public class TestleaderBoard : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// Public and parameterless so it can be wired straight to a button event. The identifier is
    /// passed unchanged, so it must match the product defined for the store.
    /// </summary>
    public void InAppPack1()
    {
        Billing_New.purchase("privovan.foodtruck.games.combo1");
    }

    public void InAppPack2()
    {
        Billing_New.purchase("privovan.foodtruck.games.combo2");

    }

    public void InAppPack3()
    {
        Billing_New.purchase("privovan.foodtruck.games.combo3");
    }

    public void InAppPack4()
    {
        Billing_New.purchase("privovan.foodtruck.games.combo4");

    }

    public void InAppPack5()
    {
        Billing_New.purchase("privovan.foodtruck.games.combo5");
    }

    public void InAppPack6()
    {
        Billing_New.purchase("privovan.foodtruck.games.combo6");

    }

    public void InAppPack7()
    {
        Billing_New.purchase("privovan.foodtruck.games.combo7");

    }

    public void InAppPack8()
    {
        Billing_New.purchase("privovan.foodtruck.games.combo8");

    }


    /// <summary>
    /// Coin packs use "pack" identifiers, unlike the combo methods above.
    /// </summary>
    public void inAppCoinBuy1()
    {

        Billing_New.purchase("privovan.foodtruck.games.pack1");
    }

    public void inAppCoinBuy2()
    {

        Billing_New.purchase("privovan.foodtruck.games.pack2");
    }

    public void inAppCoinBuy3()
    {

        Billing_New.purchase("privovan.foodtruck.games.pack3");
    }

    public void inAppCoinBuy4()
    {

        Billing_New.purchase("privovan.foodtruck.games.pack4");
    }

    public void inAppCoinBuy5()
    {

        Billing_New.purchase("privovan.foodtruck.games.pack5");
    }

    public void inAppCoinBuy6()
    {

        Billing_New.purchase("privovan.foodtruck.games.pack6");
    }

    /// <summary>
    /// Salad-bar and seafood combos add a suffix to the identifier, so each has its own product
    /// entry.
    /// </summary>
    public void InAppPack1_saladBar()
    {

        Billing_New.purchase("privovan.foodtruck.games.combo1salad");

    }

    public void InAppPack2_saladBar()
    {

        Billing_New.purchase("privovan.foodtruck.games.combo2salad");
    }

    public void InAppPack3_saladBar()
    {

        Billing_New.purchase("privovan.foodtruck.games.combo3salad");

    }

    public void InAppPack1_seaFood()
    {

        Billing_New.purchase("privovan.foodtruck.games.combo1sea");

    }

    public void InAppPack2_seaFood()
    {

        Billing_New.purchase("privovan.foodtruck.games.combo2sea");

    }

    public void InAppPack3_seaFood()
    {

        Billing_New.purchase("privovan.foodtruck.games.combo3sea");

    }

}
