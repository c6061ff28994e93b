namespace ClientModel.MovingFurnitureSection
{
    public class MovingFurnitureViewModel : BaseViewModel { }

    public class MovingFurniturePriceListViewModel : BaseViewModel { }
}
