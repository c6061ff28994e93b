using AutoMapper;
using ClientModel.SellerSection;
using Model;
using Model.SellerSection;

namespace ClientService.SellerSection
{
    public interface ISellerService : IBaseBusinessService<Seller, SellerViewModel> { }

    public class SellerService : BaseBusinessService<Seller, SellerViewModel>, ISellerService
    {
        public SellerService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }
}
