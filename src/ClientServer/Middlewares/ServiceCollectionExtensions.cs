/*
 * Registers the business services and helpers of every module with the ASP.NET Core dependency
 * injection container. The startup code calls the extension method once while building the app.
 * Each line maps an interface to its concrete class with a scoped lifetime, so one instance is
 * shared within a request scope and thrown away when that scope ends. Every interface appears only
 * once, so the order of the lines does not change what gets resolved. Instances are created lazily
 * when a controller or another service first asks for them.
 */
using ClientService.AdditionalCostSection;
using ClientService.EldalioSection;
using ClientService.EldalioSection.HandlerSegment;
using ClientService.EldalioSection.HandlerSegment.HandlerSettings;
using ClientService.EldalioSection.RSSegment;
using ClientService.EldalioSection.RSSegment.RSSettings;
using ClientService.EldalioSection.SecuritSegment;
using ClientService.EldalioSection.SecuritSegment.SecuritSettings;
using ClientService.EldalioSection.UPVCSegment;
using ClientService.EldalioSection.UPVCSegment.UPVCSettings;
using ClientService.ClientSection;
using ClientService.ClientUserSection;
using ClientService.CustomerSection;
using ClientService.CustomerSection.Helper;
using ClientService.ExpenseSection;
using ClientService.MovingFurnitureSection;
using ClientService.MovingFurnitureSection.Lookup;
using ClientService.ProductSection;
using ClientService.ProductSection.Helper;
using ClientService.SellerSection;
using ClientService.SellerSection.Helper;
using ClientService.ShipmentCostSection;
using ClientService.StockTransactionSection;
using ClientService.StockTransactionSection.Helper;
using ClientService.SupplierSection;
using ClientService.SupplierSection.Helper;
using ClientService.TuningSection;

namespace ClientServer.Middlewares
{

    /// <summary>
    /// The class is static and holds only extension methods, which the using directives can reach
    /// through IServiceCollection.
    /// </summary>
    public static class ServiceCollectionExtensions
    {

        /// <summary>
        /// The method returns the same collection it was given, so the caller can chain further
        /// registrations onto the call.
        /// </summary>
        public static IServiceCollection AddDIService(this IServiceCollection services)
        {
            #region Client Module

            services.AddScoped<IClientBranchService, ClientBranchService>();
            // The class is written with its full namespace because a bare ClientService would
            // resolve to the root ClientService namespace, not to this class.
            services.AddScoped<IClientService, ClientService.ClientSection.ClientService>();
            services.AddScoped<IClientStockService, ClientStockService>();
            services.AddScoped<IClientLockerService, ClientLockerService>();
            services.AddScoped<IClientMoneyTransactionService, ClientMoneyTransactionService>();
            services.AddScoped<IClientBankService, ClientBankService>();
            services.AddScoped<IDailyJournalService, DailyJournalService>();
            services.AddScoped<IClientMoneyTransferService, ClientMoneyTransferService>();
            services.AddScoped<IClientMoneyTransactionCategoryService, ClientMoneyTransactionCategoryService>();

            #endregion


            #region Client User

            // If some other registration added IAuthenticateService or IClientUserService again, a
            // single-instance resolve would get whichever was registered last.
            services.AddScoped<IAuthenticateService, AuthenticateService>();
            services.AddScoped<IClientUserService, ClientUserService>();

            #endregion


            #region Product

            // Helpers are registered alongside the services that may consume them; because
            // resolution is lazy, a helper can appear before or after its consumers.
            services.AddScoped<IProductHelper, ProductHelper>();
            services.AddScoped<IProductCategoryService, ProductCategoryService>();
            services.AddScoped<IProductService, ProductService>();
            services.AddScoped<IManufacturerService, ManufacturerService>();
            services.AddScoped<IUnitService, UnitService>();
            services.AddScoped<IProductPriceTypeService, ProductPriceTypeService>();
            services.AddScoped<IProductPriceService, ProductPriceService>();


            #endregion

            #region StockTransaction


            // These statistics and log helpers share the request scope with the transaction
            // services below, so all of them receive the same scoped instances within one request.
            services.AddScoped<IStockTransactionStatisticsHelper, StockTransactionStatisticsHelper>();
            services.AddScoped<IStockTransactionLogHelper, StockTransactionLogHelper>();

            services.AddScoped<IOrderRequestService, OrderRequestService>();
            services.AddScoped<IPurchaseInvoiceService, PurchaseInvoiceService>();
            services.AddScoped<IStockDocumentClassificationService, StockDocumentClassificationService>();
            services.AddScoped<IStockIncomingService, StockIncomingService>();
            services.AddScoped<IStockOutcomingService, StockOutcomingService>();
            services.AddScoped<IStockTransferService, StockTransferService>();
            services.AddScoped<IReturnedPurchaseInvoiceService, ReturnedPurchaseInvoiceService>();
            services.AddScoped<ISalesBillService, SalesBillService>();
            services.AddScoped<IReturnedSalesBillService, ReturnedSalesBillService>();


            #endregion
            #region Aloemtal

            // The Aloemtal region is the outer one and wraps the UPVC, Securit, RS and Handler
            // regions, as well as the assay status service at its end.
            services.AddScoped<IAlometalAssayReportHelper, AlometalAssayReportHelper>();



            #region UPVC

            //Settings
            services.AddScoped<IUPVCGlassTypeService, UPVCGlassTypeService>();
            services.AddScoped<IUPVCUnitService, UPVCUnitService>();
            services.AddScoped<IAsbisarTypeService, AsbisarTypeService>();
            services.AddScoped<IUPVCUnitColorService, UPVCUnitColorService>();
            services.AddScoped<IUPVCUnitTypeService, UPVCUnitTypeService>();
            services.AddScoped<ISilkTypeService, SilkTypeService>();

            // Assay, image and price list services sit below their settings services within the
            // region, but the container resolves them in any order.
            services.AddScoped<IUPVCAssayService, UPVCAssayService>();
            services.AddScoped<IUPVCAssayItemImageService, UPVCAssayItemImageService>();
            services.AddScoped<IUPVCPriceListService, UPVCPriceListService>();


            #endregion  
            #region Securit

            //Settings
            services.AddScoped<ISecuritColorService, SecuritColorService>();
            services.AddScoped<ISecuritGlassTypeService, SecuritGlassTypeService>();
            services.AddScoped<ISecuritUnitTypeService, SecuritUnitTypeService>();
            services.AddScoped<ISecuritUnitService, SecuritUnitService>();
            services.AddScoped<IAccessoriesStairsService, AccessoriesStairsService>();




            // The Securit segment follows the same pattern as UPVC, with settings services first
            // and then its assay and price list services.
            services.AddScoped<ISecuritAssayService, SecuritAssayService>();
            services.AddScoped<ISecuritPriceListService, SecuritPriceListService>();


            #endregion  

            #region RS

            //Settings
            services.AddScoped<IRSMotorTypeService, RSMotorTypeService>();
            services.AddScoped<IRSRemoteTypeService, RSRemoteTypeService>();
            services.AddScoped<IRSUnitService, RSUnitService>();
            services.AddScoped<IRSUnitTypeService, RSUnitTypeService>();
            services.AddScoped<IRSUploadTypeService, RSUploadTypeService>();

            // Any singleton that took one of these scoped services in its constructor would hold
            // it past its scope, so consumers should themselves be scoped or transient.
            services.AddScoped<IRSAssayService, RSAssayService>();
            services.AddScoped<IRSPriceListService, RSPriceListService>();


            #endregion

            #region Handler

            //Settings
            services.AddScoped<IHandlerUnitService, HandlerUnitService>();


            // The Handler segment has only one settings service, HandlerUnitService, before its
            // assay and price list pair.
            services.AddScoped<IHandlerAssayService, HandlerAssayService>();
            services.AddScoped<IHandlerPriceListService, HandlerPriceListService>();


            #endregion

            // The assay status service is registered once at the Aloemtal level rather than in
            // each segment, so every segment that asks for it shares the single per-scope
            // instance.
            services.AddScoped<IAssayStatusService, AssayStatusService>();
            #endregion

            #region Supplier

            // Supplier statistics helper and supplier services are registered together so that a
            // consumer of either can be built within the same request scope.
            services.AddScoped<ISuppliersStatisticsHelper, SuppliersStatisticsHelper>();
            services.AddScoped<ISupplierCompanyService, SupplierCompanyService>();
            services.AddScoped<ISupplierBankCheckService, SupplierBankCheckService>();
            services.AddScoped<ISupplierService, SupplierService>();
            services.AddScoped<ISupplierMoneyTransactionService, SupplierMoneyTransactionService>();
            #endregion

            #region Customer


            // Three customer helpers precede the customer services, and each is still a separate
            // scoped registration that the container can inject anywhere.
            services.AddScoped<ICustomerMoneyTransactionInsertHelper, CustomerMoneyTransactionInsertHelper>();
            services.AddScoped<ICustomerStatisticsHelper, CustomerStatisticsHelper>();
            services.AddScoped<ICustomerTransactionLogHelper, CustomerTransactionLogHelper>();
            services.AddScoped<ICustomerService, CustomerService>();
            services.AddScoped<ICustomerMoneyTransactionService, CustomerMoneyTransactionService>();
            services.AddScoped<ICustomerBankCheckService, CustomerBankCheckService>();


            #endregion

            #region Seller

            services.AddScoped<ISellerHelper, SellerHelper>();
            services.AddScoped<ISellerService, SellerService>();

            #endregion


            #region Tuning

            // The Tuning region registers the location lookups, from country down to township,
            // plus the heard-about-us list.
            services.AddScoped<ICountryService, CountryService>();
            services.AddScoped<IHeardAboutUsService, HeardAboutUsService>();
            services.AddScoped<IStateService, StateService>();
            services.AddScoped<ITownService, TownService>();
            services.AddScoped<ITownshipService, TownshipService>();

            #endregion

            #region Expense
            services.AddScoped<IExpenseService, ExpenseService>();
            services.AddScoped<IExpenseCategoryService, ExpenseCategoryService>();


            #endregion

            #region ShipmentCost
            // The ShipmentCost and AdditionalCost regions each register a single service.
            services.AddScoped<IShipmentCostService, ShipmentCostService>();

            #endregion
            #region AdditionalCost
            services.AddScoped<IAdditionalCostService, AdditionalCostService>();

            #endregion
            #region MovingFurniture
            // The moving furniture module registers six services, including its machine, worker
            // and status lookups.
            services.AddScoped<IMovingFurnitureService, MovingFurnitureService>();
            services.AddScoped<IMovingFurniturePriceListService, MovingFurniturePriceListService>();
            services.AddScoped<IFurnitureTypeService, FurnitureTypeService>();
            services.AddScoped<IMachineService, MachineService>();
            services.AddScoped<IWorkerService, WorkerService>();
            services.AddScoped<IMovingFurnitureStatusService, MovingFurnitureStatusService>();

            #endregion
            // The caller gets back the same IServiceCollection instance, now holding all the
            // scoped registrations above.
            return services;
        }


    }

}
