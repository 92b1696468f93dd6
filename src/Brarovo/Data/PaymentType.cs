/*
 * A way of paying for a sale, given by its name.
 */
namespace Brarovo.Data
{
    public class PaymentType
    {
        public string NameLocal { get; set; }
    }
}
