/*
 * Seller model with a Name, and a seller search filtered by Term.
 */
using Core.Model;

namespace ClientModel.SellerSection
{
    public class SellerViewModel : BaseViewModel
    {
        public string Name { get; set; }
    }

    public class SellerSearchModel : BaseSearchModel
    {
        public string Term { get; set; }
    }
}
