namespace DL_RENRONO
{
    // ProvisionalLogin creates one and calls nothing on it.
    public class cls_payment_icici
    {
    }
}
