/*
 * Gives HandlerUnit rows the operations of BaseBusinessService. The interface adds no member, and
 * the constructor passes the context and mapper straight to the base.
 */
using AutoMapper;
using ClientModel.EldalioSection.HandlerSegment.HandlerSettings;
using Model;
using Model.EldalioSection.HandlerSegment.HandlerSettings;

namespace ClientService.EldalioSection.HandlerSegment.HandlerSettings
{
    public interface IHandlerUnitService : IBaseBusinessService<HandlerUnit, HandlerUnitViewModel> { }

    public class HandlerUnitService : BaseBusinessService<HandlerUnit, HandlerUnitViewModel>, IHandlerUnitService
    {
        public HandlerUnitService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }
}
