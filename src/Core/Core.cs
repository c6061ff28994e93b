namespace Core.Enum.Table
{
    /// <summary>
    /// The rights an action can ask for; a user holds one as the claim "Permission" valued
    /// "{Controller}.{PermissionType}".
    /// </summary>
    public enum PermissionTypeEnum
    {
        Read, ReadByCode, ReadById, Create, Insert, Add, Update, Edit, Delete, View, Search, ShowDetails,
        Report, Print, ExportReport, ExportBalanceReport, A5InvoicePrint, ReceiptInvoicePrint,
        AccountingDetailFormReport, RebuildLog, RebuildStockLog, RebuildStockBalance, GetLastBarCode,
        GetProductByBarcode, RemoveLock, UploadFile, UploadSellingCommission, LightEdit, FeedbackMessage,
        SendPDFToClient, SendFileToClient, SendFileToParamedical, ViewBalance, UpdateBalanceManuall,
        CustomerBankCheckCollection, CancelCustomerBankCheckCollection, CustomerBankCheckTransfer,
        CancelCustomerBankCheckTransfer
    }
}

namespace Core.Interface
{
    public interface IUserOperationInterface
    {
        string CreateUserId { get; set; }
        DateTime CreateDate { get; set; }
        string ModifyUserId { get; set; }
        DateTime? ModifyDate { get; set; }
    }

    public interface IClientInterface
    {
        int ClientId { get; set; }
    }
}

namespace Core.Model
{
    /// <summary>One page of a search and the count of all records it found.</summary>
    public class SearchResponseViewModel
    {
        public int Total { get; set; }
        public object List { get; set; }
    }

    public class BaseSearchModel
    {
        public int PageIndex { get; set; }
        public int PageSize { get; set; } = 20;
    }
}

namespace Core.Model.ClientSection
{
    public class ClientBankViewModel { }
}

namespace Core.Security
{
    public class RefreshTokenDto { }
}
