namespace Model.MovingFurnitureSection
{
    public class MovingFurniture : BaseEntity { }

    public class MovingFurniturePriceList : BaseEntity { }
}
