/*
 * Gives each tuning lookup (countries, heard-about-us sources, states, towns and townships) a
 * service built on the shared system lookup base class, constructed from the database context and
 * the AutoMapper mapper, which it passes straight to the base. The state, town and township
 * services add a GetAll by parent id that calls the base GetAll with the name of the parent key
 * property and that id, so a caller walks country, state, town and township one level at a time.
 */
using AutoMapper;
using ClientModel.TuningSection;
using Model;
using Model.TuningSection;

namespace ClientService.TuningSection
{
    public interface ICountryService : IBaseSystemLookupService<Country, CountryViewModel> { }

    public class CountryService : BaseSystemLookupService<Country, CountryViewModel>, ICountryService
    {
        public CountryService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    public interface IHeardAboutUsService : IBaseSystemLookupService<HeardAboutUs, HeardAboutUsViewModel> { }

    public class HeardAboutUsService : BaseSystemLookupService<HeardAboutUs, HeardAboutUsViewModel>, IHeardAboutUsService
    {
        public HeardAboutUsService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    public interface IStateService : IBaseSystemLookupService<State, StateViewModel>
    {
        /// <summary>
        /// The id is the parent country's Id.
        /// </summary>
        Task<List<StateViewModel>> GetAll(int id, int clientId, string clientUserId);
    }

    public class StateService : BaseSystemLookupService<State, StateViewModel>, IStateService
    {
        public StateService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }

        /// <summary>
        /// The string names State's CountryId property, so it has to change with that property.
        /// </summary>
        public Task<List<StateViewModel>> GetAll(int id, int clientId, string clientUserId) => GetAll("CountryId", id);
    }

    public interface ITownService : IBaseSystemLookupService<Town, TownViewModel>
    {
        Task<List<TownViewModel>> GetAll(int id, int clientId, string clientUserId);
    }

    public class TownService : BaseSystemLookupService<Town, TownViewModel>, ITownService
    {
        public TownService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }

        /// <summary>
        /// Same step one level down: the id is a state's Id, passed with the name of Town.StateId.
        /// </summary>
        public Task<List<TownViewModel>> GetAll(int id, int clientId, string clientUserId) => GetAll("StateId", id);
    }

    public interface ITownshipService : IBaseSystemLookupService<Township, TownshipViewModel>
    {
        Task<List<TownshipViewModel>> GetAll(int id, int clientId, string clientUserId);
    }

    public class TownshipService : BaseSystemLookupService<Township, TownshipViewModel>, ITownshipService
    {
        public TownshipService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }

        /// <summary>
        /// Last level: the id is a town's Id, passed with the name of Township.TownId.
        /// </summary>
        public Task<List<TownshipViewModel>> GetAll(int id, int clientId, string clientUserId) => GetAll("TownId", id);
    }
}
