using AutoMapper;
using ClientModel.SupplierSection;
using Model;
using Model.SupplierSection;

namespace ClientService.SupplierSection
{
    public interface ISupplierCompanyService : IBaseBusinessService<SupplierCompany, SupplierCompanyViewModel> { }

    public class SupplierCompanyService : BaseBusinessService<SupplierCompany, SupplierCompanyViewModel>, ISupplierCompanyService
    {
        public SupplierCompanyService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    public interface ISupplierBankCheckService : IBaseBusinessService<SupplierBankCheck, SupplierBankCheckViewModel> { }

    public class SupplierBankCheckService : BaseBusinessService<SupplierBankCheck, SupplierBankCheckViewModel>, ISupplierBankCheckService
    {
        public SupplierBankCheckService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    public interface ISupplierService : IBaseBusinessService<Supplier, SupplierViewModel> { }

    public class SupplierService : BaseBusinessService<Supplier, SupplierViewModel>, ISupplierService
    {
        public SupplierService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }

    public interface ISupplierMoneyTransactionService : IBaseBusinessService<SupplierMoneyTransaction, SupplierMoneyTransactionViewModel> { }

    public class SupplierMoneyTransactionService : BaseBusinessService<SupplierMoneyTransaction, SupplierMoneyTransactionViewModel>, ISupplierMoneyTransactionService
    {
        public SupplierMoneyTransactionService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }
}
