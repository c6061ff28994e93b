/*
 * Supplier shapes: supplier companies, suppliers optionally under one, money transactions flagged
 * by IsReceived, bank checks, a statistics row, and three search models.
 */
using Core.Model;

namespace ClientModel.SupplierSection
{
    public class SupplierCompanyViewModel : BaseViewModel
    {
        public string Name { get; set; }
    }

    public class SupplierMoneyTransactionViewModel : BaseViewModel
    {
        public int SupplierId { get; set; }
        public DateOnly Date { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// One record type covers both kinds of transaction; IsReceived tells them apart.
        /// </summary>
        public bool IsReceived { get; set; }
    }

    public class SupplierViewModel : BaseViewModel
    {
        public string Name { get; set; }
        /// <summary>
        /// Nullable, so a supplier need not belong to a company.
        /// </summary>
        public int? SupplierCompanyId { get; set; }
    }

    public class SupplierBankCheckViewModel : BaseViewModel
    {
        public int SupplierId { get; set; }
        public string Number { get; set; }
        public string Bank { get; set; }
        public decimal Amount { get; set; }
        public DateOnly DueDate { get; set; }
    }

    /// <summary>
    /// A per-supplier summary row; all its figures are plain decimal properties, so nothing here
    /// derives Balance from the others.
    /// </summary>
    public class SupplierStatisticsViewModel
    {
        public int SupplierId { get; set; }
        public string SupplierName { get; set; }
        public decimal Purchases { get; set; }
        public decimal ReturnedPurchases { get; set; }
        public decimal Paid { get; set; }
        public decimal Received { get; set; }
        public decimal ChecksGiven { get; set; }
        public decimal Balance { get; set; }
    }

    public class SupplierSearchModel : BaseSearchModel
    {
        public string Term { get; set; }
        public int? SupplierCompanyId { get; set; }
    }

    /// <summary>
    /// Each filter is nullable and can stay unset; the check search uses due dates in place of
    /// dates.
    /// </summary>
    public class SupplierMoneyTransactionsSearchModel : BaseSearchModel
    {
        public int? SupplierId { get; set; }
        public DateOnly? FromDate { get; set; }
        public DateOnly? ToDate { get; set; }
    }

    public class SupplierBankCheckSearchModel : BaseSearchModel
    {
        public int? SupplierId { get; set; }
        public DateOnly? FromDueDate { get; set; }
        public DateOnly? ToDueDate { get; set; }
    }
}
