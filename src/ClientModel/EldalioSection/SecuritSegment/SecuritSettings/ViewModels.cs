/*
 * Securit lookups for glass type, unit type, color, unit and stair accessories, each adding only a
 * Name to BaseViewModel's Id and Code. Securit assay and price list lines refer to them by id.
 */
namespace ClientModel.EldalioSection.SecuritSegment.SecuritSettings
{
    public class SecuritGlassTypeViewModel : BaseViewModel
    {
        public string Name { get; set; }
    }

    public class SecuritUnitTypeViewModel : BaseViewModel
    {
        public string Name { get; set; }
    }

    public class SecuritColorViewModel : BaseViewModel
    {
        public string Name { get; set; }
    }

    public class SecuritUnitViewModel : BaseViewModel
    {
        public string Name { get; set; }
    }

    public class AccessoriesStairsViewModel : BaseViewModel
    {
        public string Name { get; set; }
    }
}
