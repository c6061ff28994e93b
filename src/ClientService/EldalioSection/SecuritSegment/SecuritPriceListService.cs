/*
 * Serves Securit price lists through the shared base with a paged name search. Query loads each
 * list with its Items, priced by unit, and its ProductItems, priced by accessory and product;
 * Securit assays price against these two collections. Search starts from base.Query because its
 * rows keep only Id, Code and Name.
 */
using AutoMapper;
using ClientModel.EldalioSection.SecuritSegment.PriceList;
using ClientModel.EldalioSection.SecuritSegment.SqlView;
using Core.Model;
using Microsoft.EntityFrameworkCore;
using Model;
using Model.EldalioSection.SecuritSegment.PriceList;
using Model.EldalioSection.SecuritSegment.SqlView;

namespace ClientService.EldalioSection.SecuritSegment
{
    public interface ISecuritPriceListService : IBaseBusinessService<SecuritPriceList, SecuritPriceListViewModel>
    {
        /// <summary>
        /// A null Name skips the name filter. SearchByTrem has no body here and is supplied by the
        /// base class.
        /// </summary>
        Task<SearchResponseViewModel> Search(SecuritPriceListSearchModel model, int clientId, string clientUserId);
        Task<List<SecuritPriceListViewModel>> SearchByTrem(string term, string includeIds, int clientId, string clientUserId);
    }

    public class SecuritPriceListService : BaseBusinessService<SecuritPriceList, SecuritPriceListViewModel>, ISecuritPriceListService
    {
        public SecuritPriceListService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }

        protected override IQueryable<SecuritPriceList> Query(int clientId) => base.Query(clientId).Include(x => x.Items).Include(x => x.ProductItems);

        /// <summary>SV_SecuritPriceList rows whose name holds the model's.</summary>
        public Task<SearchResponseViewModel> Search(SecuritPriceListSearchModel model, int clientId, string clientUserId) =>
            Page<SV_SecuritPriceList, SV_SecuritPriceListViewModel>(base.Query(clientId).Where(x => model.Name == null || x.Name.Contains(model.Name)),
                x => new SV_SecuritPriceList { Id = x.Id, Code = x.Code, Name = x.Name }, model);
    }
}
