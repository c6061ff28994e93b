/*
 * A client's sellers, referenced by SellerId on sales bills.
 */
namespace Model.SellerSection
{
    public class Seller : BaseEntity
    {
        public string Name { get; set; }
    }
}
