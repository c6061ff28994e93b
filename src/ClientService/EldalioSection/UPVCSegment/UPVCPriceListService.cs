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
        Task<SearchResponseViewModel> Search(UPVCPriceListSearchModel model, int clientId, string clientUserId);
        Task<List<UPVCPriceListViewModel>> SearchByTrem(string term, string includeIds, int clientId, string clientUserId);
    }

    public class UPVCPriceListService : BaseBusinessService<UPVCPriceList, UPVCPriceListViewModel>, IUPVCPriceListService
    {
        public UPVCPriceListService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }

        protected override IQueryable<UPVCPriceList> Query(int clientId) => base.Query(clientId).Include(x => x.Items);

        /// <summary>SV_UPVCPriceList rows (a list and how many units it prices) whose name holds the model's, newest first.</summary>
        public async Task<SearchResponseViewModel> Search(UPVCPriceListSearchModel model, int clientId, string clientUserId)
        {
            var query = db.Set<UPVCPriceList>().Where(x => x.ClientId == clientId && (model.Name == null || x.Name.Contains(model.Name)));
            var rows = await query.OrderByDescending(x => x.Id).Skip(model.PageIndex * model.PageSize).Take(model.PageSize)
                .Select(x => new SV_UPVCPriceList { Id = x.Id, Code = x.Code, Name = x.Name, ItemCount = x.Items.Count }).ToListAsync();
            return new SearchResponseViewModel { Total = await query.CountAsync(), List = mapper.Map<List<SV_UPVCPriceListViewModel>>(rows) };
        }
    }
}
