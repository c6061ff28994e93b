/*
 * Securit price list shapes: a named list with unit prices and product prices in two lists, and a
 * Name search filter over BaseSearchModel.
 */
using Core.Model;

namespace ClientModel.EldalioSection.SecuritSegment.PriceList
{
    public class SecuritPriceListViewModel : BaseViewModel
    {
        public string Name { get; set; }
        public List<SecuritPriceListItemViewModel> Items { get; set; }
        public List<SecuritProductPriceListItemViewModel> ProductItems { get; set; }
    }

    public class SecuritPriceListItemViewModel
    {
        public int SecuritUnitId { get; set; }
        public decimal Price { get; set; }
    }

    public class SecuritProductPriceListItemViewModel
    {
        /// <summary>
        /// Both ids are nullable, matching the assay's product line, so a row may price an
        /// accessory or a product.
        /// </summary>
        public int? AccessoriesStairsId { get; set; }
        public int? ProductId { get; set; }
        public decimal Price { get; set; }
    }

    public class SecuritPriceListSearchModel : BaseSearchModel
    {
        public string Name { get; set; }
    }
}
