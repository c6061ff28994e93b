/*
 * Location and referral lookups: countries, states, towns and townships chain by CountryId,
 * StateId and TownId, and a heard-about-us list stands alone. None derive from BaseViewModel, so
 * they have no Code.
 */
namespace ClientModel.TuningSection
{
    public class CountryViewModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class HeardAboutUsViewModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class StateViewModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int CountryId { get; set; }
    }

    public class TownViewModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int StateId { get; set; }
    }

    public class TownshipViewModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int TownId { get; set; }
    }
}
