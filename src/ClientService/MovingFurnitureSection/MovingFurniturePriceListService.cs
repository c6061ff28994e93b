/*
 * Serves moving furniture price rows and finds them through their furniture type. Search and
 * SearchByTrem both compose TypesNamed into their query to match a term against FurnitureType
 * names. SearchByTrem also brings back any row whose id the caller lists, and Search can filter on
 * one FurnitureTypeId as well.
 */
using AutoMapper;
using ClientModel.MovingFurnitureSection;
using Core.Model;
using Microsoft.EntityFrameworkCore;
using Model;
using Model.MovingFurnitureSection;
using Model.MovingFurnitureSection.Lookup;

namespace ClientService.MovingFurnitureSection
{
    public interface IMovingFurniturePriceListService : IBaseBusinessService<MovingFurniturePriceList, MovingFurniturePriceListViewModel>
    {
        Task<SearchResponseViewModel> Search(MovingFurniturePriceListSearchModel model, int clientId, string clientUserId);
        Task<List<MovingFurniturePriceListViewModel>> SearchByTrem(string term, string includeIds, int clientId, string clientUserId);
    }

    /// <summary>A price list row has no name of its own: a term is looked for in its furniture type's name.</summary>
    public class MovingFurniturePriceListService : BaseBusinessService<MovingFurniturePriceList, MovingFurniturePriceListViewModel>, IMovingFurniturePriceListService
    {
        public MovingFurniturePriceListService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }

        /// <summary>
        /// Returns a query rather than a list, so the Contains calls below become a subquery inside
        /// the same database call.
        /// </summary>
        private IQueryable<int> TypesNamed(string term) => db.Set<FurnitureType>().Where(x => x.Name.Contains(term)).Select(x => x.Id);

        public Task<SearchResponseViewModel> Search(MovingFurniturePriceListSearchModel model, int clientId, string clientUserId) =>
            Page<MovingFurniturePriceListViewModel>(Query(clientId).Where(x => (model.FurnitureTypeId == null || x.FurnitureTypeId == model.FurnitureTypeId)
                && (string.IsNullOrEmpty(model.Term) || TypesNamed(model.Term).Contains(x.FurnitureTypeId))), model);

        public override async Task<List<MovingFurniturePriceListViewModel>> SearchByTrem(string term, string includeIds, int clientId, string clientUserId)
        {
            // An input of "1,,5" gives 1 and 5, and null gives no ids. A non-numeric entry makes
            // int.Parse throw a FormatException.
            var ids = (includeIds ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
            // An empty term matches only the listed ids, and the results are ordered by Code.
            var list = await Query(clientId).Where(x => (!string.IsNullOrEmpty(term) && TypesNamed(term).Contains(x.FurnitureTypeId)) || ids.Contains(x.Id))
                .OrderBy(x => x.Code).ToListAsync();
            return mapper.Map<List<MovingFurniturePriceListViewModel>>(list);
        }
    }
}
