/*
 * Reply holding only a success flag for a code send.
 */
namespace Assets.Code.Core.Haapi.model.shop.Payment.Hk
{
    public class CodeSendResult
    {
        public bool success;
    }
}
