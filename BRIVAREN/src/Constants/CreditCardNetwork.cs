namespace BRIVAREN.Constants
{
    /// <summary>
    /// Unknown is last, so its implicit value is 4 and not 0. A default-initialized value reads as
    /// Visa.
    /// </summary>
    public enum CreditCardNetwork
    {
        Visa,
        MasterCard,
        Jcb,
        AmericanExpress,
        Unknown,
        JMB,

        // Other names of the networks above.
        VISA = Visa,
        MASTER = MasterCard,
        JCB = Jcb,
        AMEX = AmericanExpress,
    };
}
