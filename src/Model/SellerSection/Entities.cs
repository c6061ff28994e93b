namespace Model.SellerSection
{
    public class Seller : BaseEntity { }
}
