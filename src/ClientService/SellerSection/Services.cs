/*
 * Declares the seller service on top of BaseBusinessService, which supplies its CRUD; its Search
 * pages the client's sellers whose name contains the term, or every seller when the term is null
 * or empty.
 */
using AutoMapper;
using ClientModel.SellerSection;
using Core.Model;
using Model;
using Model.SellerSection;

namespace ClientService.SellerSection
{
    public interface ISellerService : IBaseBusinessService<Seller, SellerViewModel>
    {
        Task<SearchResponseViewModel> Search(SellerSearchModel model, int clientId, string clientUserId);
        Task<List<SellerViewModel>> SearchByTrem(string term, string includeIds, int clientId, string clientUserId);
    }

    public class SellerService : BaseBusinessService<Seller, SellerViewModel>, ISellerService
    {
        public SellerService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }

        /// <summary>
        /// The term is matched against Name only.
        /// </summary>
        public Task<SearchResponseViewModel> Search(SellerSearchModel model, int clientId, string clientUserId) =>
            Page<SellerViewModel>(Query(clientId).Where(x => string.IsNullOrEmpty(model.Term) || x.Name.Contains(model.Term)), model);
    }
}
