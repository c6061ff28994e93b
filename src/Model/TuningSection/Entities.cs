/*
 * Shared system lookups chained by parent id: a State names its Country, a Town its State and a
 * Township its Town.
 */
namespace Model.TuningSection
{
    public class Country : BaseLookup { }

    public class HeardAboutUs : BaseLookup { }

    public class State : BaseLookup
    {
        public int CountryId { get; set; }
    }

    public class Town : BaseLookup
    {
        public int StateId { get; set; }
    }

    public class Township : BaseLookup
    {
        public int TownId { get; set; }
    }

    public class IPInfo { }
}
