using System;

/// <summary>
/// The game's in-app purchases over the store.
/// </summary>
public class RzIAP : Singleton<RzIAP>
{
    public enum PRODUCT_NAME
    {
        RUBY_2200,
        RUBY_5500,
        RUBY_11000,
        RUBY_22000,
        RUBY_33000,
        LIMITED_STEP1,
        LIMITED_STEP2,
        LIMITED_STEP3,
        LIMITED_STEP4,
        BUFF1,
        BUFF2,
        BUFF3,
        BUFF4,
        BUFF5,
        BUFF6,
        BUFF7
    }

    public void BuyProductID(PRODUCT_NAME productName)
    {
        throw new NotImplementedException("purchases come with the issue \"Shop and services\"");
    }

    public void RestorePurchases()
    {
        throw new NotImplementedException("purchases come with the issue \"Shop and services\"");
    }
}
