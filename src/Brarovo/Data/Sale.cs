using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>
    /// One sale: litres of a fuel, or goods when Petrol is null.
    /// </summary>
    public class Sale
    {
        public Product Petrol { get; set; }

        public decimal? PetrolAmount { get; set; }

        public decimal? Price { get; set; }

        public List<PaymentType> PaymentTypes { get; set; }
    }
}
