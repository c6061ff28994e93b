/*
 * Pairs client-section service interfaces with their classes. Only the money-transaction category
 * service declares behaviour, which it inherits from `BaseBusinessService`; the other pairs
 * declare no members.
 */
using AutoMapper;
using ClientModel.ClientSection;
using Model;
using Model.ClientSection;

namespace ClientService.ClientSection
{
    public interface IClientBranchService { }

    public class ClientBranchService : IClientBranchService { }

    public interface IClientService { }

    public class ClientService : IClientService { }

    public interface IClientStockService { }

    public class ClientStockService : IClientStockService { }

    public interface IClientLockerService { }

    public class ClientLockerService : IClientLockerService { }

    public interface IClientMoneyTransactionService { }

    public class ClientMoneyTransactionService : IClientMoneyTransactionService { }

    public interface IClientBankService { }

    public class ClientBankService : IClientBankService { }

    public interface IDailyJournalService { }

    public class DailyJournalService : IDailyJournalService { }

    public interface IClientMoneyTransferService { }

    public class ClientMoneyTransferService : IClientMoneyTransferService { }

    /// <summary>
    /// Inherits `GetAll`, `GetByCode`, `GetById`, `Insert`, `Edit` and `Delete`, each taking the
    /// client id and user id.
    /// </summary>
    public interface IClientMoneyTransactionCategoryService : IBaseBusinessService<ClientMoneyTransactionCategory, ClientMoneyTransactionCategoryViewModel> { }

    /// <summary>
    /// Insert gives the new category the client's highest `Code` plus one. Edit keeps the stored
    /// `Code` whatever the model sends.
    /// </summary>
    public class ClientMoneyTransactionCategoryService : BaseBusinessService<ClientMoneyTransactionCategory, ClientMoneyTransactionCategoryViewModel>, IClientMoneyTransactionCategoryService
    {
        /// <summary>
        /// Passes the context and mapper to the base class, which uses them for every query and
        /// mapping.
        /// </summary>
        public ClientMoneyTransactionCategoryService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }
}
