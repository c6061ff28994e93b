/*
 * Moves a customer's bank check between states. A Received check is transferred to a supplier as a
 * supplier money transaction, or collected into a bank account, and each cancel returns it to
 * Received. Every move goes through `Move`, which loads the check only if it is in the expected
 * state for the client, applies a change, stamps the state and the modify fields, and saves once.
 * `Search` pages filtered checks, and `BankCollection` writes a report of the collected ones.
 */
using AutoMapper;
using ClientModel.CustomerSection;
using ClientModel.SupplierSection;
using ClientService.SupplierSection;
using Core.Model;
using Microsoft.EntityFrameworkCore;
using Model;
using Model.CustomerSection;
using Model.SupplierSection;
using static Model.CustomerSection.CustomerBankCheckState;

namespace ClientService.CustomerSection
{
    public interface ICustomerBankCheckService : IBaseBusinessService<CustomerBankCheck, CustomerBankCheckViewModel>
    {
        Task<SearchResponseViewModel> Search(CustomerBankCheckSearchModel model, int clientId, string clientUserId);
        /// <summary>
        /// Gives null when the supplier is not the client's or the check is not Received.
        /// </summary>
        Task<CustomerBankCheckViewModel> TransferBankCheckToSupplier(TransferMoneyToSupplierViewModel model, int clientId, string clientUserId);
        Task<CustomerBankCheckViewModel> CancelTransferBankCheckToSupplier(int id, int clientId, string clientUserId);
        Task<CustomerBankCheckViewModel> CustomerBankCheckCollection(CustomerBankCheckCollectionViewModel model, int clientId, string clientUserId);
        Task<CustomerBankCheckViewModel> CancelCustomerBankCheckCollection(int id, int clientId, string clientUserId);
        Task<string> BankCollection(int clientId, string clientUserId);
    }

    /// <summary>A received check is transferred to a supplier or collected, and undone back to received.</summary>
    public class CustomerBankCheckService(ApplicationDbContext context, IMapper mapper, ISupplierMoneyTransactionService transactions)
        : BaseBusinessService<CustomerBankCheck, CustomerBankCheckViewModel>(context, mapper), ICustomerBankCheckService
    {
        /// <summary>
        /// Each filter is skipped when its model field is null. The due-date bounds are inclusive
        /// at both ends.
        /// </summary>
        public Task<SearchResponseViewModel> Search(CustomerBankCheckSearchModel model, int clientId, string clientUserId) =>
            Page<CustomerBankCheckViewModel>(Query(clientId).Where(x => (model.CustomerId == null || x.CustomerId == model.CustomerId)
                && (model.State == null || x.State == model.State)
                && (model.FromDueDate == null || x.DueDate >= model.FromDueDate) && (model.ToDueDate == null || x.DueDate <= model.ToDueDate)), model);

        /// <summary>Null when there is no such check in the state from.</summary>
        private async Task<CustomerBankCheckViewModel> Move(int id, CustomerBankCheckState from, CustomerBankCheckState to, int clientId, string clientUserId, Func<CustomerBankCheck, Task> change)
        {
            // Matching the id and the state together keeps moves one-way. For example, cancelling
            // the transfer of a Collected check finds nothing and gives null.
            var check = await Query(clientId).FirstOrDefaultAsync(x => x.Id == id && x.State == from);
            if (check == null)
                return null;
            // The change runs before the new state is stamped, and before the single save. Its
            // edits to the check are therefore persisted together with the state.
            await change(check);
            (check.State, check.ModifyUserId, check.ModifyDate) = (to, clientUserId, DateTime.UtcNow);
            // One save writes the change's edits, the new state and the modify stamps.
            await db.SaveChangesAsync();
            return mapper.Map<CustomerBankCheckViewModel>(check);
        }

        /// <summary>Pays the supplier with the check: a supplier money transaction of its amount.</summary>
        public async Task<CustomerBankCheckViewModel> TransferBankCheckToSupplier(TransferMoneyToSupplierViewModel model, int clientId, string clientUserId) =>
            await db.Set<Supplier>().AnyAsync(x => x.ClientId == clientId && x.Id == model.SupplierId)
                ? await Move(model.CustomerBankCheckId, Received, Transferred, clientId, clientUserId, async c => c.SupplierMoneyTransactionId = (await transactions.Insert(
                    new SupplierMoneyTransactionViewModel { SupplierId = model.SupplierId, Date = model.Date, Amount = c.Amount }, clientId, clientUserId)).Id)
                : null;

        /// <summary>
        /// Undoes a transfer by deleting the supplier transaction that the transfer created.
        /// </summary>
        public Task<CustomerBankCheckViewModel> CancelTransferBankCheckToSupplier(int id, int clientId, string clientUserId) =>
            Move(id, Transferred, Received, clientId, clientUserId, async c =>
            {
                // A missing link is passed as 0. The check returns to Received whatever `Delete`
                // returns.
                await transactions.Delete(c.SupplierMoneyTransactionId ?? 0, clientId, clientUserId);
                c.SupplierMoneyTransactionId = null;
            });

        /// <summary>
        /// `Task.FromResult` wraps the tuple assignment so that this synchronous change fits the
        /// `Func&lt;CustomerBankCheck, Task&gt;` shape.
        /// </summary>
        public Task<CustomerBankCheckViewModel> CustomerBankCheckCollection(CustomerBankCheckCollectionViewModel model, int clientId, string clientUserId) =>
            Move(model.CustomerBankCheckId, Received, Collected, clientId, clientUserId, c => Task.FromResult((c.BankAccount, c.CollectionDate) = (model.BankAccount, model.Date)));

        /// <summary>
        /// Clears the account and the date, so a check back in Received carries no collection data.
        /// </summary>
        public Task<CustomerBankCheckViewModel> CancelCustomerBankCheckCollection(int id, int clientId, string clientUserId) =>
            Move(id, Collected, Received, clientId, clientUserId, c => Task.FromResult((c.BankAccount, c.CollectionDate) = (null, null)));

        /// <summary>The report of the collected checks.</summary>
        public async Task<string> BankCollection(int clientId, string clientUserId)
        {
            // The customer's name comes from a subquery, so a check whose customer is missing
            // still appears, with a null name. Rows are ordered oldest collection first.
            var checks = await Query(clientId).Where(x => x.State == Collected).OrderBy(x => x.CollectionDate).Select(c => new object[]
                { c.Number, db.Set<Customer>().Where(x => x.Id == c.CustomerId).Select(x => x.Name).FirstOrDefault(), c.Bank, c.DueDate, c.BankAccount, c.CollectionDate, c.Amount }).ToListAsync();
            // Amount is column 6 of each row, hence the cast of `c[6]`. For example, checks of 100
            // and 250 give a total of 350.
            return ReportHelper.Write(clientId, "BankCollection", "Collected customers' checks", new[] { ("Date", (object)DateOnly.FromDateTime(DateTime.Today)) },
                new[] { "Number", "Customer", "Bank", "Due date", "Account", "Collected", "Amount" }, checks,
                new[] { ("Total", (object)checks.Sum(c => (decimal)c[6])) });
        }
    }
}
