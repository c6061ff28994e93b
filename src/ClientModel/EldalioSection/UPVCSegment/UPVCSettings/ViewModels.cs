/*
 * UPVC lookups for unit, glass type, unit color, unit type, SilkType and AsbisarType. Each has
 * BaseViewModel's Id and Code plus a Name.
 */
namespace ClientModel.EldalioSection.UPVCSegment.UPVCSettings
{
    public class UPVCUnitViewModel : BaseViewModel
    {
        public string Name { get; set; }
        /// <summary>
        /// ImageFileName and ImageAzurePath are the same pair of image fields the UPVC assay line
        /// carries.
        /// </summary>
        public string ImageFileName { get; set; }
        public string ImageAzurePath { get; set; }
    }

    public class UPVCGlassTypeViewModel : BaseViewModel
    {
        public string Name { get; set; }
    }

    public class UPVCUnitColorViewModel : BaseViewModel
    {
        public string Name { get; set; }
    }

    public class UPVCUnitTypeViewModel : BaseViewModel
    {
        public string Name { get; set; }
    }

    public class SilkTypeViewModel : BaseViewModel
    {
        public string Name { get; set; }
    }

    public class AsbisarTypeViewModel : BaseViewModel
    {
        public string Name { get; set; }
    }
}
