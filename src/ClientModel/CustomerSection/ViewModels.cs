/*
 * Customer section shapes: a customer's Name, Email and Mobile, a customer bank check with its
 * state and dates, a search over such checks, and two request models. Each request model names a
 * check by CustomerBankCheckId and a date, plus either a SupplierId or a BankAccount.
 */
using Core.Model;
using Model.CustomerSection;

namespace ClientModel.CustomerSection
{
    public class CustomerViewModel : BaseViewModel
    {
        public string Name { get; set; }
        public string Email { get; set; }
        public string Mobile { get; set; }
    }

    public class CustomerMoneyTransactionViewModel { }

    public class CustomerBankCheckViewModel : BaseViewModel
    {
        public int CustomerId { get; set; }
        public string Number { get; set; }
        public string Bank { get; set; }
        public decimal Amount { get; set; }
        public DateOnly DueDate { get; set; }
        /// <summary>
        /// CustomerBankCheckState is imported from Model.CustomerSection, so this model uses the
        /// same enum type as that namespace.
        /// </summary>
        public CustomerBankCheckState State { get; set; }
        public string BankAccount { get; set; }
        /// <summary>
        /// Nullable, as are SupplierMoneyTransactionId and the search filters, so each can stay
        /// unset.
        /// </summary>
        public DateOnly? CollectionDate { get; set; }
        public int? SupplierMoneyTransactionId { get; set; }
    }

    public class CustomerBankCheckSearchModel : BaseSearchModel
    {
        public int? CustomerId { get; set; }
        public CustomerBankCheckState? State { get; set; }
        public DateOnly? FromDueDate { get; set; }
        public DateOnly? ToDueDate { get; set; }
    }

    public class TransferMoneyToSupplierViewModel
    {
        public int CustomerBankCheckId { get; set; }
        public int SupplierId { get; set; }
        public DateOnly Date { get; set; }
    }

    public class CustomerBankCheckCollectionViewModel
    {
        public int CustomerBankCheckId { get; set; }
        public string BankAccount { get; set; }
        public DateOnly Date { get; set; }
    }
}
