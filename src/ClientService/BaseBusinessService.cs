using AutoMapper;
using Core.Model;
using Microsoft.EntityFrameworkCore;
using Model;
using System.Linq.Expressions;

namespace ClientService
{
    public interface IBaseBusinessService<T1, T2>
    {
        Task<List<T2>> GetAll(int clientId, string clientUserId);
        Task<T2> GetByCode(int code, int clientId, string clientUserId);
        Task<T2> GetById(int id, int clientId, string clientUserId);
        Task<T2> Insert(T2 model, int clientId, string clientUserId);
        Task<T2> Edit(T2 model, int clientId, string clientUserId, string fnChilds = null);
        Task<bool> Delete(int id, int clientId, string clientUserId);
    }

    public interface IBaseSystemLookupService<T1, T2>
    {
        Task<List<T2>> GetAll();
    }

    /// <summary>
    /// The record actions every business service shares; each query keeps to the caller's client,
    /// and a record that is missing there gives null (or false).
    /// </summary>
    public class BaseBusinessService<T1, T2> : IBaseBusinessService<T1, T2> where T1 : BaseEntity where T2 : class
    {
        protected readonly ApplicationDbContext db;
        protected readonly IMapper mapper;

        public BaseBusinessService(ApplicationDbContext db, IMapper mapper)
        {
            this.db = db;
            this.mapper = mapper;
        }

        /// <summary>The client's records with what a returned model carries (items, for documents).</summary>
        protected virtual IQueryable<T1> Query(int clientId) => db.Set<T1>().Where(x => x.ClientId == clientId);

        public virtual async Task<List<T2>> GetAll(int clientId, string clientUserId)
        {
            return mapper.Map<List<T2>>(await Query(clientId).OrderBy(x => x.Code).ToListAsync());
        }

        public virtual async Task<T2> GetByCode(int code, int clientId, string clientUserId)
        {
            return mapper.Map<T2>(await Query(clientId).FirstOrDefaultAsync(x => x.Code == code));
        }

        public virtual async Task<T2> GetById(int id, int clientId, string clientUserId)
        {
            return mapper.Map<T2>(await Query(clientId).FirstOrDefaultAsync(x => x.Id == id));
        }

        public virtual async Task<T2> Insert(T2 model, int clientId, string clientUserId)
        {
            var entity = mapper.Map<T1>(model);
            entity.Id = 0;
            entity.ClientId = clientId;
            entity.Code = (await db.Set<T1>().Where(x => x.ClientId == clientId).MaxAsync(x => (int?)x.Code) ?? 0) + 1;
            entity.CreateUserId = clientUserId;
            entity.CreateDate = DateTime.UtcNow;
            db.Add(entity);
            await db.SaveChangesAsync();
            return mapper.Map<T2>(entity);
        }

        /// <summary>
        /// fnChilds names the database function that gives the ids of a tree record's descendants:
        /// a record cannot move under itself or one of them.
        /// </summary>
        public virtual async Task<T2> Edit(T2 model, int clientId, string clientUserId, string fnChilds = null)
        {
            var id = mapper.Map<T1>(model).Id;
            var entity = await Query(clientId).FirstOrDefaultAsync(x => x.Id == id);
            if (entity == null)
                return null;
            var code = entity.Code;
            mapper.Map(model, entity);
            entity.Code = code;
            entity.ModifyUserId = clientUserId;
            entity.ModifyDate = DateTime.UtcNow;
            if (fnChilds != null && db.Entry(entity).Property("ParentId").CurrentValue is int parentId
                && (parentId == id || await db.Database.SqlQueryRaw<int>($"SELECT \"Id\" AS \"Value\" FROM \"{fnChilds}\"({{0}})", id).ContainsAsync(parentId)))
                return null;
            await db.SaveChangesAsync();
            return mapper.Map<T2>(entity);
        }

        public virtual async Task<bool> Delete(int id, int clientId, string clientUserId)
        {
            var entity = await Query(clientId).FirstOrDefaultAsync(x => x.Id == id);
            if (entity == null)
                return false;
            db.Remove(entity);
            await db.SaveChangesAsync();
            return true;
        }

        /// <summary>Records whose name holds the term, and those whose ids are in the comma-separated list.</summary>
        public virtual async Task<List<T2>> SearchByTrem(string term, string includeIds, int clientId, string clientUserId)
        {
            var ids = (includeIds ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
            var list = await Query(clientId).Where(x => (!string.IsNullOrEmpty(term) && EF.Property<string>(x, "Name").Contains(term)) || ids.Contains(x.Id))
                .OrderBy(x => x.Code).ToListAsync();
            return mapper.Map<List<T2>>(list);
        }

        /// <summary>The names of the client's records of a kind, by id.</summary>
        protected Task<Dictionary<int, string>> Names<T>(int clientId) where T : BaseEntity =>
            db.Set<T>().Where(x => x.ClientId == clientId).Select(x => new { x.Id, Name = EF.Property<string>(x, "Name") }).ToDictionaryAsync(x => x.Id, x => x.Name);

        /// <summary>One page of the query, newest first, with the count of all it found.</summary>
        protected Task<SearchResponseViewModel> Page<T>(IQueryable<T1> query, BaseSearchModel model) => Page<T1, T>(query, x => x, model);

        /// <summary>The same page, each record made a search row (an SV_ class) before it is mapped.</summary>
        protected async Task<SearchResponseViewModel> Page<TRow, T>(IQueryable<T1> query, Expression<Func<T1, TRow>> row, BaseSearchModel model)
        {
            return new SearchResponseViewModel
            {
                Total = await query.CountAsync(),
                List = mapper.Map<List<T>>(await query.OrderByDescending(x => x.Id).Skip(model.PageIndex * model.PageSize).Take(model.PageSize).Select(row).ToListAsync())
            };
        }
    }
}

namespace ClientService
{
    /// <summary>System lookups: every row, whoever asks.</summary>
    public class BaseSystemLookupService<T1, T2> : IBaseSystemLookupService<T1, T2> where T1 : BaseLookup
    {
        protected readonly ApplicationDbContext db;
        protected readonly IMapper mapper;

        public BaseSystemLookupService(ApplicationDbContext db, IMapper mapper)
        {
            this.db = db;
            this.mapper = mapper;
        }

        public virtual async Task<List<T2>> GetAll()
        {
            return mapper.Map<List<T2>>(await db.Set<T1>().OrderBy(x => x.Id).ToListAsync());
        }

        /// <summary>The rows under one parent (all rows when the id is 0).</summary>
        protected async Task<List<T2>> GetAll(string parentIdField, int parentId)
        {
            var rows = db.Set<T1>().Where(x => parentId == 0 || EF.Property<int>(x, parentIdField) == parentId);
            return mapper.Map<List<T2>>(await rows.OrderBy(x => x.Id).ToListAsync());
        }
    }
}
