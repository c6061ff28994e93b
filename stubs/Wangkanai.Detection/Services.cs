// Stands in for the Wangkanai.Detection package, which cannot be restored: it only declares the
// namespace that StockTransactionReportController's `using` names; nothing of it is used.
namespace Wangkanai.Detection.Services { }
