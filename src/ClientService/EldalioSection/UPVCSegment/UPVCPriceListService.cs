/*
 * Serves UPVC price lists through the shared base with a paged name search. Query loads each list
 * with its Items, the unit prices that UPVC assays are priced from. Search starts from base.Query
 * and counts Items inside the projection instead of loading them.
 */
using AutoMapper;
using ClientModel.EldalioSection.UPVCSegment.PriceList;
using ClientModel.EldalioSection.UPVCSegment.SqlView;
using Core.Model;
using Microsoft.EntityFrameworkCore;
using Model;
using Model.EldalioSection.UPVCSegment.PriceList;
using Model.EldalioSection.UPVCSegment.SqlView;

namespace ClientService.EldalioSection.UPVCSegment
{
    public interface IUPVCPriceListService : IBaseBusinessService<UPVCPriceList, UPVCPriceListViewModel>
    {
        /// <summary>
        /// A null Name skips the name filter. SearchByTrem has no body here and is the base
        /// class's.
        /// </summary>
        Task<SearchResponseViewModel> Search(UPVCPriceListSearchModel model, int clientId, string clientUserId);
        Task<List<UPVCPriceListViewModel>> SearchByTrem(string term, string includeIds, int clientId, string clientUserId);
    }

    public class UPVCPriceListService : BaseBusinessService<UPVCPriceList, UPVCPriceListViewModel>, IUPVCPriceListService
    {
        public UPVCPriceListService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }

        protected override IQueryable<UPVCPriceList> Query(int clientId) => base.Query(clientId).Include(x => x.Items);

        /// <summary>SV_UPVCPriceList rows (a list and how many units it prices) whose name holds the model's, newest first.</summary>
        public Task<SearchResponseViewModel> Search(UPVCPriceListSearchModel model, int clientId, string clientUserId) =>
            Page<SV_UPVCPriceList, SV_UPVCPriceListViewModel>(base.Query(clientId).Where(x => model.Name == null || x.Name.Contains(model.Name)),
                x => new SV_UPVCPriceList { Id = x.Id, Code = x.Code, Name = x.Name, ItemCount = x.Items.Count }, model);
    }
}
