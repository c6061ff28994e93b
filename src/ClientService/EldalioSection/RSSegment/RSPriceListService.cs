/*
 * Serves RS price rows through the shared base with a paged name search. Each search row carries
 * its unit's name, read by a subquery on RSUnit through RSUnitId. When no unit matches,
 * FirstOrDefault leaves RSUnitName null. SearchByTrem has no body here and comes from the base
 * class.
 */
using AutoMapper;
using ClientModel.EldalioSection.RSSegment.PriceList;
using ClientModel.EldalioSection.RSSegment.SqlView;
using Core.Model;
using Model;
using Model.EldalioSection.RSSegment.PriceList;
using Model.EldalioSection.RSSegment.RSSettings;
using Model.EldalioSection.RSSegment.SqlView;

namespace ClientService.EldalioSection.RSSegment
{
    public interface IRSPriceListService : IBaseBusinessService<RSPriceList, RSPriceListViewModel>
    {
        /// <summary>
        /// A null Name skips the name filter. Search reads from Query, which this class leaves as
        /// the base defines it.
        /// </summary>
        Task<SearchResponseViewModel> Search(RSPriceListSearchModel model, int clientId, string clientUserId);
        Task<List<RSPriceListViewModel>> SearchByTrem(string term, string includeIds, int clientId, string clientUserId);
    }

    public class RSPriceListService : BaseBusinessService<RSPriceList, RSPriceListViewModel>, IRSPriceListService
    {
        public RSPriceListService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }

        /// <summary>SV_RSPriceList rows (a price row with its unit's name) whose name holds the model's.</summary>
        public Task<SearchResponseViewModel> Search(RSPriceListSearchModel model, int clientId, string clientUserId) =>
            Page<SV_RSPriceList, SV_RSPriceListViewModel>(Query(clientId).Where(x => model.Name == null || x.Name.Contains(model.Name)),
                x => new SV_RSPriceList { Id = x.Id, Code = x.Code, Name = x.Name, RSUnitId = x.RSUnitId, Price = x.Price,
                    RSUnitName = db.Set<RSUnit>().Where(u => u.Id == x.RSUnitId).Select(u => u.Name).FirstOrDefault() }, model);
    }
}
