/*
 * Registers the AutoMapper type maps that convert persistence entities to and from the view models
 * and transfer objects the server uses. The maps are grouped by area: clients and users, products,
 * stock documents, the four segments with their settings, assays, price lists and SQL view rows,
 * then suppliers and customers, location lookups, expenses, shipments, moving furniture and
 * sellers. All maps are declared in one constructor, which AutoMapper runs when the profile is
 * added to its configuration. The built mapper then finds a map by its source and destination
 * types. Most pairs are registered both ways with ReverseMap, while the product sheet, stock
 * balance and stock transaction log maps go only from entity to view model.
 */
using AutoMapper;
using ClientModel.EldalioSection;
using ClientModel.EldalioSection.HandlerSegment.Assay;
using ClientModel.EldalioSection.HandlerSegment.HandlerSettings;
using ClientModel.EldalioSection.HandlerSegment.PriceList;
using ClientModel.EldalioSection.HandlerSegment.SqlView;
using ClientModel.EldalioSection.RSSegment.Assay;
using ClientModel.EldalioSection.RSSegment.PriceList;
using ClientModel.EldalioSection.RSSegment.RSSettings;
using ClientModel.EldalioSection.RSSegment.SqlView;
using ClientModel.EldalioSection.SecuritSegment.Assay;
using ClientModel.EldalioSection.SecuritSegment.PriceList;
using ClientModel.EldalioSection.SecuritSegment.SecuritSettings;
using ClientModel.EldalioSection.SecuritSegment.SqlView;
using ClientModel.EldalioSection.UPVCSegment.Assay;
using ClientModel.EldalioSection.UPVCSegment.PriceList;
using ClientModel.EldalioSection.UPVCSegment.SqlView;
using ClientModel.EldalioSection.UPVCSegment.UPVCSettings;
using ClientModel.ClientSection;
using ClientModel.ClientUserSection;
using ClientModel.CustomerSection;
using ClientModel.ExpenseSection;
using ClientModel.MovingFurnitureSection;
using ClientModel.MovingFurnitureSection.Lookup;
using ClientModel.ProductSection;
using ClientModel.SellerSection;
using ClientModel.ShipmentSection;
using ClientModel.StockTransactionSection;
using ClientModel.StockTransactionSection.Invoice;
using ClientModel.StockTransactionSection.Sales;
using ClientModel.SupplierSection;
using ClientModel.TuningSection;
using Core.Model.ClientSection;
using Core.Security;
using Log.IPInfoSection;
using Model.ExpenseSection;
using Model.MovingFurnitureSection;
using Model.MovingFurnitureSection.Lookup;
using Model.ProductSection;
using Model.SellerSection;
using Model.ShipmentSection;
using Model.StockTransactionSection;
using Model.StockTransactionSection.Invoice;
using Model.StockTransactionSection.Sales;

namespace ClientServer.Middlewares
{
    /// <summary>
    /// Deriving from Profile is what lets AutoMapper collect these maps. The class has no fields
    /// and no members besides its constructor.
    /// </summary>
    public class MappingProfile : Profile
    {
        /// <summary>
        /// Declaration order carries no meaning, because AutoMapper builds every map after the
        /// constructor has finished, so a document map may come before or after the map for its
        /// items. Supporting a new entity and view model pair takes one more CreateMap call here.
        /// Without it, mapping that pair fails at runtime with a missing type map error.
        /// </summary>
        public MappingProfile()
        {
            // Members are matched by name, so a property renamed on only one side of a pair is
            // left at its default value instead of failing, unless the configuration is validated.
            CreateMap<Model.ClientSection.Client, ClientViewModel>()
            .ReverseMap();

            CreateMap<Model.ClientSection.ClientMoneyTransaction, ClientMoneyTransactionViewModel>()
           .ReverseMap();

            // The order of the type arguments only sets which side is the source of the forward
            // map. With ReverseMap, the view model maps to the entity and back just as it does for
            // the pairs written entity first.
            CreateMap<ClientBankViewModel, Model.ClientSection.ClientBank>()
           .ReverseMap();

            CreateMap<Model.ClientUserSection.ClientUser, ClientUserViewModel>()
           .ReverseMap();

            // Refresh token rows map both ways to RefreshTokenDto, so a stored token can be read
            // into the DTO and a DTO can be turned back into a row.
            CreateMap<Model.ClientUserSection.ClientUserRefreshToken, RefreshTokenDto>()
         .ReverseMap();

            ///////////////////////////////// product mapping ////////////////////////////
            CreateMap<ProductCategory, ProductCategoryViewModel>()
           .ReverseMap();

            // One source type may have several destinations, and the destination type passed to
            // the mapper picks which map is used. Here Product maps to both ProductViewModel and
            // ProductSheetViewModel.
            CreateMap<Model.ProductSection.Product, ProductViewModel>()
           .ReverseMap();
            // This map goes one way only, so converting a ProductSheetViewModel back into a
            // Product has no map and throws.
            CreateMap<Model.ProductSection.Product, ProductSheetViewModel>();

            CreateMap<Manufacturer, ManufacturerViewModel>()
           .ReverseMap();

            CreateMap<Unit, UnitViewModel>()
           .ReverseMap();

            CreateMap<ProductUnit, ProductUnitViewModel>()
           .ReverseMap();

            // Unlike the pairs around it, neither side here is a view model: a simple product
            // model is mapped to and from the SV_ProductWithVat row type.
            CreateMap<ProductSimpleModel, SV_ProductWithVat>()
           .ReverseMap();

            CreateMap<ProductPriceType, ProductPriceTypeViewModel>()
           .ReverseMap();

            CreateMap<ProductPrice, ProductPriceViewModel>()
           .ReverseMap();

            ///////////////////////////////// stockTransaction mapping ////////////////////////////

            CreateMap<SalesBill, SalesBillViewModel>()
           .ReverseMap();

            // Bills and their items are mapped by separate pairs. When a bill view model carries
            // item view models, AutoMapper converts that collection through this item map, so both
            // maps are needed to map a whole document. The invoice, stock document and order
            // request pairs below follow the same pattern.
            CreateMap<SalesBillItem, SalesBillItemViewModel>()
            .ReverseMap();

            CreateMap<ReturnedSalesBill, ReturnedSalesBillViewModel>()
           .ReverseMap();

            CreateMap<ReturnedSalesBillItem, ReturnedSalesBillItemViewModel>()
            .ReverseMap();

            CreateMap<PurchaseInvoice, PurchaseInvoiceViewModel>()
           .ReverseMap();

            CreateMap<PurchaseInvoiceItem, PurchaseInvoiceItemViewModel>()
             .ReverseMap();


            CreateMap<ReturnedPurchaseInvoice, ReturnedPurchaseInvoiceViewModel>()
           .ReverseMap();

            CreateMap<ReturnedPurchaseInvoiceItem, ReturnedPurchaseInvoiceItemViewModel>()
             .ReverseMap();

            CreateMap<StockIncoming, StockIncomingViewModel>()
           .ReverseMap();
            CreateMap<StockIncomingItem, StockIncomingItemViewModel>()
           .ReverseMap();
            CreateMap<StockOutcoming, StockOutcomingViewModel>()
           .ReverseMap();
            CreateMap<StockOutcomingItem, StockOutcomingItemViewModel>()
           .ReverseMap();
            CreateMap<StockTransfer, StockTransferViewModel>()
           .ReverseMap();
            CreateMap<StockTransferItem, StockTransferItemViewModel>()
           .ReverseMap();
            CreateMap<StockDocumentClassification, StockDocumentClassificationViewModel>()
           .ReverseMap();
            CreateMap<OrderRequest, OrderRequestViewModel>()
           .ReverseMap();
            CreateMap<OrderRequestItem, OrderRequestItemViewModel>()
           .ReverseMap();
            // Balances and the transaction log map only from entity to view model, so they are
            // read-only through this mapper. Mapping a StockBalanceViewModel back to StockBalance
            // would throw.
            CreateMap<StockBalance, StockBalanceViewModel>();
            CreateMap<StockTransactionLog, StockTransactionLogViewModel>();

            ///////////////////////////////// alometl mapping ////////////////////////////
            CreateMap<Model.EldalioSection.UPVCSegment.UPVCSettings.UPVCUnit, UPVCUnitViewModel>()
           .ReverseMap();
            // The segment maps name their entity types by full namespace. That fixes the source
            // type whatever the imported namespaces also hold under the same simple name.
            CreateMap<Model.EldalioSection.UPVCSegment.UPVCSettings.UPVCGlassType, UPVCGlassTypeViewModel>()
           .ReverseMap();
            CreateMap<Model.EldalioSection.UPVCSegment.UPVCSettings.UPVCUnitColor, UPVCUnitColorViewModel>()
           .ReverseMap();
            CreateMap<Model.EldalioSection.UPVCSegment.UPVCSettings.UPVCUnitType, UPVCUnitTypeViewModel>()
           .ReverseMap();
            CreateMap<Model.EldalioSection.UPVCSegment.UPVCSettings.SilkType, SilkTypeViewModel>()
           .ReverseMap();
            CreateMap<Model.EldalioSection.UPVCSegment.UPVCSettings.AsbisarType, AsbisarTypeViewModel>()
          .ReverseMap();
            // The assay header, its items and the item products are three separate pairs. The item
            // product pair below lists the view model first, which changes nothing because
            // ReverseMap adds the other direction.
            CreateMap<Model.EldalioSection.UPVCSegment.Assay.UPVCAssay, UPVCAssayViewModel>()
         .ReverseMap();
            CreateMap<Model.EldalioSection.UPVCSegment.Assay.UPVCAssayItem, UPVCAssayItemViewModel>()
         .ReverseMap();
            CreateMap<UPVCAssayItemProductViewModel, Model.EldalioSection.UPVCSegment.Assay.UPVCAssayItemProduct>()
          .ReverseMap();
            CreateMap<Model.EldalioSection.UPVCSegment.PriceList.UPVCPriceList, UPVCPriceListViewModel>()
           .ReverseMap();
            CreateMap<Model.EldalioSection.UPVCSegment.PriceList.UPVCPriceListItem, UPVCPriceListItemViewModel>()
        .ReverseMap();
            // SQL view row types also get ReverseMap, so a view model can be turned into an SV_
            // row object just as it can into an entity.
            CreateMap<Model.EldalioSection.UPVCSegment.SqlView.SV_UPVCPriceList, SV_UPVCPriceListViewModel>()
      .ReverseMap();

            CreateMap<Model.EldalioSection.SecuritSegment.SecuritSettings.SecuritGlassType, SecuritGlassTypeViewModel>()
           .ReverseMap();
            CreateMap<Model.EldalioSection.SecuritSegment.SecuritSettings.SecuritUnitType, SecuritUnitTypeViewModel>()
           .ReverseMap();
            CreateMap<Model.EldalioSection.SecuritSegment.SecuritSettings.SecuritColor, SecuritColorViewModel>()
           .ReverseMap();
            CreateMap<Model.EldalioSection.SecuritSegment.SecuritSettings.SecuritUnit, SecuritUnitViewModel>()
           .ReverseMap();
            CreateMap<Model.EldalioSection.SecuritSegment.SecuritSettings.AccessoriesStairs, AccessoriesStairsViewModel>()
           .ReverseMap();

            CreateMap<Model.EldalioSection.SecuritSegment.Assay.SecuritAssay, SecuritAssayViewModel>()
         .ReverseMap();
            CreateMap<Model.EldalioSection.SecuritSegment.Assay.SecuritAssayItem, SecuritAssayItemViewModel>()
         .ReverseMap();
            // Beside the item types, this segment has product-level assay and price list item
            // types, and each needs its own pair to be mapped.
            CreateMap<Model.EldalioSection.SecuritSegment.Assay.SecuritProductAssay, SecuritProductAssayViewModel>()
         .ReverseMap();

            CreateMap<Model.EldalioSection.SecuritSegment.PriceList.SecuritPriceList, SecuritPriceListViewModel>()
          .ReverseMap();
            CreateMap<Model.EldalioSection.SecuritSegment.PriceList.SecuritPriceListItem, SecuritPriceListItemViewModel>()
        .ReverseMap();
            CreateMap<Model.EldalioSection.SecuritSegment.PriceList.SecuritProductPriceListItem, SecuritProductPriceListItemViewModel>()
        .ReverseMap();
            CreateMap<Model.EldalioSection.SecuritSegment.SqlView.SV_SecuritPriceList, SV_SecuritPriceListViewModel>()
     .ReverseMap();
            CreateMap<Model.EldalioSection.SecuritSegment.SqlView.SV_SecuritAssay, SV_SecuritAssayViewModel>()
     .ReverseMap();

            CreateMap<Model.EldalioSection.RSSegment.RSSettings.RSMotorType, RSMotorTypeViewModel>()
          .ReverseMap();
            CreateMap<Model.EldalioSection.RSSegment.RSSettings.RSRemoteType, RSRemoteTypeViewModel>()
          .ReverseMap();
            CreateMap<Model.EldalioSection.RSSegment.RSSettings.RSUnitType, RSUnitTypeViewModel>()
          .ReverseMap();
            CreateMap<Model.EldalioSection.RSSegment.RSSettings.RSUnit, RSUnitViewModel>()
          .ReverseMap();
            CreateMap<Model.EldalioSection.RSSegment.RSSettings.RSUploadType, RSUploadTypeViewModel>()
          .ReverseMap();

            CreateMap<Model.EldalioSection.RSSegment.Assay.RSAssay, RSAssayViewModel>()
          .ReverseMap();
            CreateMap<Model.EldalioSection.RSSegment.Assay.RSAssayItem, RSAssayItemViewModel>()
        .ReverseMap();
            CreateMap<Model.EldalioSection.RSSegment.PriceList.RSPriceList, RSPriceListViewModel>()
          .ReverseMap();
            CreateMap<Model.EldalioSection.RSSegment.SqlView.SV_RSPriceList, SV_RSPriceListViewModel>()
      .ReverseMap();
            CreateMap<Model.EldalioSection.RSSegment.SqlView.SV_RSAssay, SV_RSAssayViewModel>()
     .ReverseMap();

            CreateMap<Model.EldalioSection.HandlerSegment.HandlerSettings.HandlerUnit, HandlerUnitViewModel>()
         .ReverseMap();
            CreateMap<Model.EldalioSection.HandlerSegment.SqlView.SV_HandlerPriceList, SV_HandlerPriceListViewModel>()
     .ReverseMap();
            CreateMap<Model.EldalioSection.HandlerSegment.SqlView.SV_HandlerAssay, SV_HandlerAssayViewModel>()
     .ReverseMap();
            CreateMap<Model.EldalioSection.HandlerSegment.PriceList.HandlerPriceList, HandlerPriceListViewModel>()
          .ReverseMap();
            CreateMap<Model.EldalioSection.HandlerSegment.PriceList.HandlerPriceListItem, HandlerPriceListItemViewModel>()
       .ReverseMap();
            CreateMap<Model.EldalioSection.HandlerSegment.PriceList.HandlerProductPriceListItem, HandlerProductPriceListItemViewModel>()
     .ReverseMap();
            CreateMap<Model.EldalioSection.HandlerSegment.Assay.HandlerAssay, HandlerAssayViewModel>()
        .ReverseMap();
            CreateMap<Model.EldalioSection.HandlerSegment.Assay.HandlerAssayItem, HandlerAssayItemViewModel>()
       .ReverseMap();
            CreateMap<Model.EldalioSection.HandlerSegment.Assay.HandlerProductAssay, HandlerProductAssayViewModel>()
       .ReverseMap();

            CreateMap<Model.EldalioSection.AssayStatus, AssayStatusViewModel>()
     .ReverseMap();

            ///////////////////////////////// supplier mapping ////////////////////////////
            CreateMap<Model.SupplierSection.SupplierCompany, SupplierCompanyViewModel>()
           .ReverseMap();

            CreateMap<Model.SupplierSection.SupplierMoneyTransaction, SupplierMoneyTransactionViewModel>()
           .ReverseMap();

            CreateMap<Model.SupplierSection.Supplier, SupplierViewModel>()
           .ReverseMap();

            CreateMap<Model.SupplierSection.SupplierBankCheck, SupplierBankCheckViewModel>()
          .ReverseMap();

            CreateMap<Model.CustomerSection.Customer, CustomerViewModel>()
           .ReverseMap();

            // The same Customer entity also maps to the precalculated Mongo customer document, so
            // a customer can be copied into that document and read back. As with any pair, fields
            // whose names differ between the two types are not carried over.
            CreateMap<Model.CustomerSection.Customer, Mongo.Precalculated.Customer.CustomerMongo>()
           .ReverseMap();

            // Customer money transactions and bank checks are written view model first, and
            // ReverseMap still provides the entity to view model direction.
            CreateMap<CustomerMoneyTransactionViewModel, Model.CustomerSection.CustomerMoneyTransaction>()
           .ReverseMap();

            CreateMap<CustomerBankCheckViewModel, Model.CustomerSection.CustomerBankCheck>()
           .ReverseMap();

            //////////////////////////////// tuning mapping //////////////////////////
            CreateMap<CountryViewModel, Model.TuningSection.Country>()
           .ReverseMap();

            CreateMap<HeardAboutUsViewModel, Model.TuningSection.HeardAboutUs>()
           .ReverseMap();

            CreateMap<StateViewModel, Model.TuningSection.State>()
           .ReverseMap();

            CreateMap<TownViewModel, Model.TuningSection.Town>()
           .ReverseMap();

            CreateMap<TownshipViewModel, Model.TuningSection.Township>()
           .ReverseMap();

            // IPInfoModel from the log namespace pairs with the tuning-section IPInfo entity in
            // both directions.
            CreateMap<IPInfoModel, Model.TuningSection.IPInfo>()
         .ReverseMap();

            //////////////////////////////// expense mapping//////////////////////////
            CreateMap<ExpenseViewModel, Expense>()
           .ReverseMap();

            CreateMap<ExpenseCategoryViewModel, ExpenseCategory>()
           .ReverseMap();

            //////////////////////////////// shipment mapping//////////////////////////
            CreateMap<ShipmentCostViewModel, ShipmentCost>()
           .ReverseMap();

            CreateMap<AdditionalCostViewModel, AdditionalCost>()
         .ReverseMap();

            //////////////////////////////// moving furniture mapping//////////////////////////
            CreateMap<MovingFurnitureViewModel, MovingFurniture>().ReverseMap();
            // Each moving furniture pair is written on one line with ReverseMap, which has the
            // same effect as the two-line form used above.
            CreateMap<MovingFurnitureItemViewModel, MovingFurnitureItem>().ReverseMap();
            CreateMap<MovingFurniturePriceListViewModel, MovingFurniturePriceList>().ReverseMap();
            CreateMap<FurnitureTypeViewModel, FurnitureType>().ReverseMap();
            CreateMap<MachineViewModel, Machine>().ReverseMap();
            CreateMap<WorkerViewModel, Worker>().ReverseMap();
            CreateMap<MovingFurnitureStatusViewModel, MovingFurnitureStatus>().ReverseMap();

            //////////////////////////////// seller mapping//////////////////////////
            CreateMap<SellerViewModel, Seller>()
         .ReverseMap();

            // This client-section map is registered last, under the seller heading. Its position
            // has no effect because maps are built only after the constructor ends.
            CreateMap<Model.ClientSection.ClientMoneyTransactionCategory, ClientMoneyTransactionCategoryViewModel>()
           .ReverseMap();

        }
    }
}
