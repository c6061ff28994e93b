/*
 * Handler price list shapes: a named list with unit prices and product prices in two lists, and a
 * search model that adds a Name filter to BaseSearchModel from Core.Model.
 */
using Core.Model;

namespace ClientModel.EldalioSection.HandlerSegment.PriceList
{
    public class HandlerPriceListViewModel : BaseViewModel
    {
        public string Name { get; set; }
        public List<HandlerPriceListItemViewModel> Items { get; set; }
        public List<HandlerProductPriceListItemViewModel> ProductItems { get; set; }
    }

    /// <summary>
    /// The row types carry no Id, unlike the list itself.
    /// </summary>
    public class HandlerPriceListItemViewModel
    {
        public int HandlerUnitId { get; set; }
        public decimal Price { get; set; }
    }

    public class HandlerProductPriceListItemViewModel
    {
        public int ProductId { get; set; }
        public decimal Price { get; set; }
    }

    public class HandlerPriceListSearchModel : BaseSearchModel
    {
        public string Name { get; set; }
    }
}
