using AutoMapper;
using ClientModel.CustomerSection;
using Model;
using Model.CustomerSection;

namespace ClientService.CustomerSection
{
    public interface ICustomerService { }

    public class CustomerService : ICustomerService { }

    public interface ICustomerMoneyTransactionService { }

    public class CustomerMoneyTransactionService : ICustomerMoneyTransactionService { }

    public interface ICustomerBankCheckService : IBaseBusinessService<CustomerBankCheck, CustomerBankCheckViewModel> { }

    public class CustomerBankCheckService : BaseBusinessService<CustomerBankCheck, CustomerBankCheckViewModel>, ICustomerBankCheckService
    {
        public CustomerBankCheckService(ApplicationDbContext db, IMapper mapper) : base(db, mapper) { }
    }
}
