/*
 * Serves Handler price lists through the shared business-service base and adds a paged name search
 * over SV_HandlerPriceList rows. The Query override makes every load through it bring each list's
 * Items and ProductItems. Search starts from base.Query instead, because its rows keep only Id,
 * Code and Name. SearchByTrem is declared on the interface but has no body here, so the base class
 * supplies it.
 */
using AutoMapper;
using ClientModel.EldalioSection.HandlerSegment.PriceList;
using ClientModel.EldalioSection.HandlerSegment.SqlView;
using Core.Model;
using Microsoft.EntityFrameworkCore;
using Model;
using Model.EldalioSection.HandlerSegment.PriceList;
using Model.EldalioSection.HandlerSegment.SqlView;

namespace ClientService.EldalioSection.HandlerSegment
{
    public interface IHandlerPriceListService : IBaseBusinessService<HandlerPriceList, HandlerPriceListViewModel>
    {
        /// <summary>
        /// A null Name in the model turns the name filter off, and every row of base.Query is
        /// paged.
        /// </summary>
        Task<SearchResponseViewModel> Search(HandlerPriceListSearchModel model, int clientId, string clientUserId);
        Task<List<HandlerPriceListViewModel>> SearchByTrem(string term, string includeIds, int clientId, string clientUserId);
    }

    public class HandlerPriceListService : BaseBusinessService<HandlerPriceList, HandlerPriceListViewModel>, IHandlerPriceListService
    {
        public HandlerPriceListService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }

        protected override IQueryable<HandlerPriceList> Query(int clientId) => base.Query(clientId).Include(x => x.Items).Include(x => x.ProductItems);

        /// <summary>SV_HandlerPriceList rows whose name holds the model's.</summary>
        public Task<SearchResponseViewModel> Search(HandlerPriceListSearchModel model, int clientId, string clientUserId) =>
            Page<SV_HandlerPriceList, SV_HandlerPriceListViewModel>(base.Query(clientId).Where(x => model.Name == null || x.Name.Contains(model.Name)),
                x => new SV_HandlerPriceList { Id = x.Id, Code = x.Code, Name = x.Name }, model);
    }
}
